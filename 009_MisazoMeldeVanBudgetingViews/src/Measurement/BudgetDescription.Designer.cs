using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Controls;
using DevExpress.XtraBars.Docking;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace Misazo.MeldeVan.Budgeting.Views.Measurement;

partial class BudgetDescription
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(BudgetDescription));
        this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
        this.richDescription = new Misazo.MeldeVan.Controls.RichEditControlEx();
        this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
        this.hideContainerBottom = new DevExpress.XtraBars.Docking.AutoHideContainer();
        this.dockNotes = new DevExpress.XtraBars.Docking.DockPanel();
        this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        this.dockSubquantities = new DevExpress.XtraBars.Docking.DockPanel();
        this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
        this.memoChat = new DevExpress.XtraEditors.MemoEdit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
        this.groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
        this.hideContainerBottom.SuspendLayout();
        this.dockNotes.SuspendLayout();
        this.dockPanel1_Container.SuspendLayout();
        this.dockSubquantities.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.memoChat.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // groupControl1
        // 
        this.groupControl1.Controls.Add(this.richDescription);
        resources.ApplyResources(this.groupControl1, "groupControl1");
        this.groupControl1.Name = "groupControl1";
        // 
        // richDescription
        // 
        this.richDescription.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        resources.ApplyResources(this.richDescription, "richDescription");
        this.richDescription.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
        this.richDescription.Modified = true;
        this.richDescription.Name = "richDescription";
        this.richDescription.Options.Behavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
        this.richDescription.Options.Export.Rtf.ExportedDocumentProperties = DevExpress.XtraRichEdit.Export.DocumentPropertyNames.None;
        this.richDescription.Options.Export.Rtf.ExportTheme = false;
        this.richDescription.ReadOnly = true;
        this.richDescription.Title = null;
        // 
        // dockManager1
        // 
        this.dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerBottom});
        this.dockManager1.Form = this;
        this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl",
            "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl",
            "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"});
        // 
        // hideContainerBottom
        // 
        this.hideContainerBottom.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
        this.hideContainerBottom.Controls.Add(this.dockSubquantities);
        this.hideContainerBottom.Controls.Add(this.dockNotes);
        resources.ApplyResources(this.hideContainerBottom, "hideContainerBottom");
        this.hideContainerBottom.Name = "hideContainerBottom";
        // 
        // dockNotes
        // 
        this.dockNotes.Controls.Add(this.dockPanel1_Container);
        this.dockNotes.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
        this.dockNotes.ID = new System.Guid("0cc5c668-eb1a-4715-a2dd-3f919e1c78cd");
        resources.ApplyResources(this.dockNotes, "dockNotes");
        this.dockNotes.Name = "dockNotes";
        this.dockNotes.Options.ShowCloseButton = false;
        this.dockNotes.OriginalSize = new System.Drawing.Size(200, 100);
        this.dockNotes.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
        this.dockNotes.SavedIndex = 0;
        this.dockNotes.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
        // 
        // dockPanel1_Container
        // 
        this.dockPanel1_Container.Controls.Add(this.memoChat);
        resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
        this.dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // dockSubquantities
        // 
        this.dockSubquantities.Controls.Add(this.controlContainer1);
        this.dockSubquantities.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
        this.dockSubquantities.ID = new System.Guid("00f390d1-712a-4d1f-9503-e35e7394c9b0");
        resources.ApplyResources(this.dockSubquantities, "dockSubquantities");
        this.dockSubquantities.Name = "dockSubquantities";
        this.dockSubquantities.Options.ShowCloseButton = false;
        this.dockSubquantities.OriginalSize = new System.Drawing.Size(200, 100);
        this.dockSubquantities.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
        this.dockSubquantities.SavedIndex = 0;
        this.dockSubquantities.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
        // 
        // controlContainer1
        // 
        resources.ApplyResources(this.controlContainer1, "controlContainer1");
        this.controlContainer1.Name = "controlContainer1";
        // 
        // memoChat
        // 
        resources.ApplyResources(this.memoChat, "memoChat");
        this.memoChat.Name = "memoChat";
        this.memoChat.Properties.ReadOnly = true;
        // 
        // BudgetDescription
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.groupControl1);
        this.Controls.Add(this.hideContainerBottom);
        this.Name = "BudgetDescription";
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
        this.groupControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
        this.hideContainerBottom.ResumeLayout(false);
        this.dockNotes.ResumeLayout(false);
        this.dockPanel1_Container.ResumeLayout(false);
        this.dockSubquantities.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.memoChat.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private GroupControl groupControl1;
    private RichEditControlEx richDescription;
    private DockManager dockManager1;
    private DockPanel dockNotes;
    private ControlContainer dockPanel1_Container;
    private AutoHideContainer hideContainerBottom;
    private DockPanel dockSubquantities;
    private ControlContainer controlContainer1;
    private MemoEdit memoChat;
}
