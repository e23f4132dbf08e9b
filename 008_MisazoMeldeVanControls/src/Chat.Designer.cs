#nullable disable

namespace Misazo.MeldeVan.Controls;

partial class Chat
{
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.MemoEdit memoChat;
    private DevExpress.XtraEditors.MemoEdit memoInput;
    private DevExpress.XtraEditors.SimpleButton butAdd;
    private DevExpress.XtraEditors.SimpleButton butClear;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraEditors.PanelControl panelControl1;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(Chat));
        this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        this.memoChat = new DevExpress.XtraEditors.MemoEdit();
        this.memoInput = new DevExpress.XtraEditors.MemoEdit();
        this.butAdd = new DevExpress.XtraEditors.SimpleButton();
        this.butClear = new DevExpress.XtraEditors.SimpleButton();
        this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
        this.splitContainerControl1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
        this.splitContainerControl1.Panel2.SuspendLayout();
        this.splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.memoChat.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.memoInput.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
        this.panelControl1.SuspendLayout();
        this.SuspendLayout();
        // 
        // splitContainerControl1
        // 
        resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
        this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
        this.splitContainerControl1.Horizontal = false;
        this.splitContainerControl1.Name = "splitContainerControl1";
        // 
        // splitContainerControl1.Panel1
        // 
        this.splitContainerControl1.Panel1.Controls.Add(this.memoChat);
        resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
        // 
        // splitContainerControl1.Panel2
        // 
        this.splitContainerControl1.Panel2.Controls.Add(this.memoInput);
        resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
        this.splitContainerControl1.SplitterPosition = 75;
        // 
        // memoChat
        // 
        resources.ApplyResources(this.memoChat, "memoChat");
        this.memoChat.Name = "memoChat";
        this.memoChat.Properties.ReadOnly = true;
        // 
        // memoInput
        // 
        resources.ApplyResources(this.memoInput, "memoInput");
        this.memoInput.Name = "memoInput";
        // 
        // butAdd
        // 
        resources.ApplyResources(this.butAdd, "butAdd");
        this.butAdd.Name = "butAdd";
        this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
        // 
        // butClear
        // 
        resources.ApplyResources(this.butClear, "butClear");
        this.butClear.Name = "butClear";
        this.butClear.Click += new System.EventHandler(this.butClear_Click);
        // 
        // panelControl1
        // 
        this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelControl1.Controls.Add(this.butClear);
        this.panelControl1.Controls.Add(this.butAdd);
        resources.ApplyResources(this.panelControl1, "panelControl1");
        this.panelControl1.Name = "panelControl1";
        // 
        // Chat
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.splitContainerControl1);
        this.Controls.Add(this.panelControl1);
        this.DoubleBuffered = true;
        this.Name = "Chat";
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
        this.splitContainerControl1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
        this.splitContainerControl1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
        this.splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.memoChat.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.memoInput.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
        this.panelControl1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
