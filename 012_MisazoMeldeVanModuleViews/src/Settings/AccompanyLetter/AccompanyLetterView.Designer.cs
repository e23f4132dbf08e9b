using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.Settings.AccompanyLetter;

public partial class AccompanyLetterView
{
    /// <summary>
    /// Designer variable used to keep track of non-visual components.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(
            typeof(AccompanyLetterView)
        );
        this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
        this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
        this.richText1 = new Misazo.MeldeVan.Controls.RichEditControlEx();
        this.bindSrcAccompanyLetter =
            new System.Windows.Forms.BindingSource(this.components);
        this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
        this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
        this.richText2 = new Misazo.MeldeVan.Controls.RichEditControlEx();
        this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(
            this.components
        );
        this.dockDocuments = new DevExpress.XtraBars.Docking.DockPanel();
        this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        (
            (System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)
        ).BeginInit();
        this.splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
        this.groupControl1.SuspendLayout();
        (
            (System.ComponentModel.ISupportInitialize)(this.bindSrcAccompanyLetter)
        ).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
        this.groupControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
        this.dockDocuments.SuspendLayout();
        this.SuspendLayout();
        // 
        // splitContainerControl1
        // 
        resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
        this.splitContainerControl1.Horizontal = false;
        this.splitContainerControl1.Name = "splitContainerControl1";
        // 
        // splitContainerControl1.Panel1
        // 
        this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
        resources.ApplyResources(
            this.splitContainerControl1.Panel1,
            "splitContainerControl1.Panel1"
        );
        // 
        // splitContainerControl1.Panel2
        // 
        this.splitContainerControl1.Panel2.Controls.Add(this.groupControl2);
        resources.ApplyResources(
            this.splitContainerControl1.Panel2,
            "splitContainerControl1.Panel2"
        );
        this.splitContainerControl1.SplitterPosition = 292;
        // 
        // groupControl1
        // 
        this.groupControl1.Controls.Add(this.standaloneBarDockControl2);
        this.groupControl1.Controls.Add(this.richText1);
        resources.ApplyResources(this.groupControl1, "groupControl1");
        this.groupControl1.Name = "groupControl1";
        // 
        // standaloneBarDockControl2
        // 
        resources.ApplyResources(this.standaloneBarDockControl2, "standaloneBarDockControl2");
        this.standaloneBarDockControl2.CausesValidation = false;
        this.standaloneBarDockControl2.Manager = null;
        this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
        // 
        // richText1
        // 
        this.richText1.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        this.richText1.DataBindings.Add(
            new System.Windows.Forms.Binding(
                "RtfText",
                this.bindSrcAccompanyLetter,
                "Letter1",
                true
            )
        );
        resources.ApplyResources(this.richText1, "richText1");
        this.richText1.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
        this.richText1.Modified = true;
        this.richText1.Name = "richText1";
        this.richText1.Options.Export.Rtf.ExportTheme = false;
        this.richText1.Title = null;
        // 
        // bindSrcAccompanyLetter
        // 
        this.bindSrcAccompanyLetter.DataSource =
            typeof(Domain.Entities.AccompanyLetter);
        // 
        // groupControl2
        // 
        this.groupControl2.Controls.Add(this.standaloneBarDockControl1);
        this.groupControl2.Controls.Add(this.richText2);
        resources.ApplyResources(this.groupControl2, "groupControl2");
        this.groupControl2.Name = "groupControl2";
        // 
        // standaloneBarDockControl1
        // 
        resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
        this.standaloneBarDockControl1.CausesValidation = false;
        this.standaloneBarDockControl1.Manager = null;
        this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
        // 
        // richText2
        // 
        this.richText2.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        this.richText2.DataBindings.Add(
            new System.Windows.Forms.Binding(
                "RtfText",
                this.bindSrcAccompanyLetter,
                "Letter2",
                true
            )
        );
        resources.ApplyResources(this.richText2, "richText2");
        this.richText2.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
        this.richText2.Modified = true;
        this.richText2.Name = "richText2";
        this.richText2.Options.Export.Rtf.ExportTheme = false;
        this.richText2.Title = null;
        // 
        // dockManager1
        // 
        this.dockManager1.Form = this;
        this.dockManager1.RootPanels.AddRange(
            new DevExpress.XtraBars.Docking.DockPanel[] { this.dockDocuments }
        );
        this.dockManager1.TopZIndexControls.AddRange(
            new string[]
            {
                "DevExpress.XtraBars.BarDockControl",
                "DevExpress.XtraBars.StandaloneBarDockControl",
                "System.Windows.Forms.StatusBar",
                "System.Windows.Forms.MenuStrip",
                "System.Windows.Forms.StatusStrip",
                "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
                "DevExpress.XtraBars.Ribbon.RibbonControl",
                "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
                "DevExpress.XtraBars.Navigation.TileNavPane",
                "DevExpress.XtraBars.TabFormControl",
            }
        );
        // 
        // dockDocuments
        // 
        this.dockDocuments.Controls.Add(this.dockPanel1_Container);
        this.dockDocuments.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
        this.dockDocuments.ID = new System.Guid(
            "8b5c1f99-9e6f-474c-93b8-dbf4e2ead0ec"
        );
        resources.ApplyResources(this.dockDocuments, "dockDocuments");
        this.dockDocuments.Name = "dockDocuments";
        this.dockDocuments.Options.AllowDockBottom = false;
        this.dockDocuments.Options.AllowDockFill = false;
        this.dockDocuments.Options.AllowDockTop = false;
        this.dockDocuments.Options.AllowFloating = false;
        this.dockDocuments.Options.FloatOnDblClick = false;
        this.dockDocuments.Options.ShowCloseButton = false;
        this.dockDocuments.OriginalSize = new System.Drawing.Size(300, 200);
        // 
        // dockPanel1_Container
        // 
        resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
        this.dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // AccompanyLetterView
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.splitContainerControl1);
        this.Controls.Add(this.dockDocuments);
        this.Name = "AccompanyLetterView";
        (
            (System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)
        ).EndInit();
        this.splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
        this.groupControl1.ResumeLayout(false);
        this.groupControl1.PerformLayout();
        (
            (System.ComponentModel.ISupportInitialize)(this.bindSrcAccompanyLetter)
        ).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
        this.groupControl2.ResumeLayout(false);
        this.groupControl2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
        this.dockDocuments.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
    private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
    private System.Windows.Forms.BindingSource bindSrcAccompanyLetter;
    private Controls.RichEditControlEx richText1;
    private Controls.RichEditControlEx richText2;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraEditors.GroupControl groupControl2;
    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel dockDocuments;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
}
