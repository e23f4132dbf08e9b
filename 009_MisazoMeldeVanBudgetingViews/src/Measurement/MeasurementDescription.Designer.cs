using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Budgeting.Views.Measurement;

partial class MeasurementDescription
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        this.tabControl = new DevExpress.XtraTab.XtraTabControl();
        this.tabDescription = new DevExpress.XtraTab.XtraTabPage();
        this.tabDocuments = new DevExpress.XtraTab.XtraTabPage();
        this.tabPictures = new DevExpress.XtraTab.XtraTabPage();
        this.tabSummary = new DevExpress.XtraTab.XtraTabPage();
        this.richItemDescription = new Misazo.MeldeVan.Controls.RichEditControlEx();
        this.memoSummary = new DevExpress.XtraEditors.MemoEdit();
        this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
        this.hideContainerBottom = new DevExpress.XtraBars.Docking.AutoHideContainer();
        this.dockIntNotes = new DevExpress.XtraBars.Docking.DockPanel();
        this.dockIntNotes_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
        this.tabControl.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.memoSummary.Properties)).BeginInit();
        this.hideContainerBottom.SuspendLayout();
        this.dockIntNotes.SuspendLayout();
        this.SuspendLayout();
        // 
        // tabControl
        // 
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedTabPage = this.tabDescription;
        this.tabControl.TabPages.Add(this.tabDescription);
        this.tabControl.TabPages.Add(this.tabDocuments);
        this.tabControl.TabPages.Add(this.tabPictures);
        this.tabControl.TabPages.Add(this.tabSummary);
        // 
        // tabDescription
        // 
        this.tabDescription.Controls.Add(this.richItemDescription);
        this.tabDescription.Name = "tabDescription";
        this.tabDescription.Text = Properties.Resources.MeasurementItem;
        // 
        // tabDocuments
        // 
        this.tabDocuments.Name = "tabDocuments";
        this.tabDocuments.Text = Properties.Resources.HasAttachmentsNotes;
        // 
        // tabPictures
        // 
        this.tabPictures.Name = "tabPictures";
        this.tabPictures.Text = Properties.Resources.MeasurementOverview;
        // 
        // tabSummary
        // 
        this.tabSummary.Controls.Add(this.memoSummary);
        this.tabSummary.Name = "tabSummary";
        this.tabSummary.Text = Properties.Resources.ShowPostMeasurements;
        // 
        // richItemDescription
        // 
        this.richItemDescription.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        this.richItemDescription.Dock = System.Windows.Forms.DockStyle.Fill;
        this.richItemDescription.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
        this.richItemDescription.Name = "richItemDescription";
        this.richItemDescription.Options.Export.Rtf.ExportedDocumentProperties = DevExpress.XtraRichEdit.Export.DocumentPropertyNames.None;
        this.richItemDescription.Options.Export.Rtf.ExportTheme = false;
        // 
        // memoSummary
        // 
        this.memoSummary.Dock = System.Windows.Forms.DockStyle.Fill;
        this.memoSummary.Name = "memoSummary";
        this.memoSummary.Properties.ReadOnly = true;
        // 
        // dockManager1
        // 
        this.dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerBottom});
        this.dockManager1.Form = this;
        // 
        // hideContainerBottom
        // 
        this.hideContainerBottom.Controls.Add(this.dockIntNotes);
        this.hideContainerBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.hideContainerBottom.Name = "hideContainerBottom";
        // 
        // dockIntNotes
        // 
        this.dockIntNotes.Controls.Add(this.dockIntNotes_Container);
        this.dockIntNotes.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
        this.dockIntNotes.ID = new System.Guid("3d8e6b1f-5a27-4c90-8f41-2b7c9e0d6a54");
        this.dockIntNotes.Name = "dockIntNotes";
        this.dockIntNotes.Options.ShowCloseButton = false;
        this.dockIntNotes.OriginalSize = new System.Drawing.Size(200, 100);
        this.dockIntNotes.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
        this.dockIntNotes.SavedIndex = 0;
        this.dockIntNotes.Text = Properties.Resources.HasAttachmentsNotes;
        this.dockIntNotes.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
        // 
        // dockIntNotes_Container
        // 
        this.dockIntNotes_Container.Name = "dockIntNotes_Container";
        // 
        // MeasurementDescription
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.hideContainerBottom);
        this.Name = "MeasurementDescription";
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
        this.tabControl.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.memoSummary.Properties)).EndInit();
        this.hideContainerBottom.ResumeLayout(false);
        this.dockIntNotes.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    private XtraTabControl tabControl;
    private XtraTabPage tabDescription;
    private XtraTabPage tabDocuments;
    private XtraTabPage tabPictures;
    private XtraTabPage tabSummary;
    private RichEditControlEx richItemDescription;
    private MemoEdit memoSummary;
    private DockManager dockManager1;
    private AutoHideContainer hideContainerBottom;
    private DockPanel dockIntNotes;
    private ControlContainer dockIntNotes_Container;
}
