namespace Misazo.MeldeVan.Module.Views.Settings.SimpleAddition;

partial class SimpleAdditionView
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.BindingSource bindSrcDefaultProjectSettings;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraEditors.GroupControl groupControl2;
    private Misazo.MeldeVan.Controls.RichEditControlEx richText1;
    private Misazo.MeldeVan.Controls.RichEditControlEx richText2;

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
        this.components = new System.ComponentModel.Container();
        this.bindSrcDefaultProjectSettings = new System.Windows.Forms.BindingSource(this.components);
        this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
        this.richText1 = new Misazo.MeldeVan.Controls.RichEditControlEx();
        this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
        this.richText2 = new Misazo.MeldeVan.Controls.RichEditControlEx();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcDefaultProjectSettings)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
        this.splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
        this.groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
        this.groupControl2.SuspendLayout();
        this.SuspendLayout();
        // 
        // bindSrcDefaultProjectSettings
        // 
        this.bindSrcDefaultProjectSettings.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.DefaultProjectSettings);
        // 
        // splitContainerControl1
        // 
        this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainerControl1.Horizontal = false;
        this.splitContainerControl1.Name = "splitContainerControl1";
        this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
        this.splitContainerControl1.Panel2.Controls.Add(this.groupControl2);
        this.splitContainerControl1.SplitterPosition = 292;
        // 
        // groupControl1
        // 
        this.groupControl1.Controls.Add(this.richText1);
        this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupControl1.Name = "groupControl1";
        this.groupControl1.Text = Properties.Resources.Letter1;
        // 
        // richText1
        // 
        this.richText1.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        this.richText1.DataBindings.Add(new System.Windows.Forms.Binding("RtfText", this.bindSrcDefaultProjectSettings, "AdditionLetter1", true));
        this.richText1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.richText1.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
        this.richText1.Name = "richText1";
        this.richText1.Options.Export.Rtf.ExportTheme = false;
        // 
        // groupControl2
        // 
        this.groupControl2.Controls.Add(this.richText2);
        this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupControl2.Name = "groupControl2";
        this.groupControl2.Text = Properties.Resources.Letter2;
        // 
        // richText2
        // 
        this.richText2.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        this.richText2.DataBindings.Add(new System.Windows.Forms.Binding("RtfText", this.bindSrcDefaultProjectSettings, "AdditionLetter2", true));
        this.richText2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.richText2.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
        this.richText2.Name = "richText2";
        this.richText2.Options.Export.Rtf.ExportTheme = false;
        // 
        // SimpleAdditionView
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.splitContainerControl1);
        this.Name = "SimpleAdditionView";
        this.Size = new System.Drawing.Size(700, 600);
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcDefaultProjectSettings)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
        this.splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
        this.groupControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
        this.groupControl2.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
