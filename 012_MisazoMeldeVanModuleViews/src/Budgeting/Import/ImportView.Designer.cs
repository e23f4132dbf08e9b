namespace Misazo.MeldeVan.Module.Views.Budgeting.Import;

partial class ImportView
{
    /// <summary>
    ///     Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    ///     Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        gcSpreadsheet = new DevExpress.XtraEditors.GroupControl();
        spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
        toolTipController1 = new DevExpress.Utils.ToolTipController(components);
        splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
        panelControl1 = new DevExpress.XtraEditors.PanelControl();
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        btnImport = new DevExpress.XtraEditors.SimpleButton();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        gcBudgetsImport = new DevExpress.XtraEditors.GroupControl();
        grdcBudget = new DevExpress.XtraGrid.GridControl();
        bindSrcBudget = new System.Windows.Forms.BindingSource(components);
        grdvBudget = new Misazo.MeldeVan.Controls.GridView();
        dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
        dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
        dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
        splitContainerControl1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
        splitContainerControl1.Panel2.SuspendLayout();
        splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gcSpreadsheet).BeginInit();
        gcSpreadsheet.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel1).BeginInit();
        splitContainerControl2.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel2).BeginInit();
        splitContainerControl2.Panel2.SuspendLayout();
        splitContainerControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
        panelControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gcBudgetsImport).BeginInit();
        gcBudgetsImport.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdcBudget).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcBudget).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdvBudget).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
        dockPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // splitContainerControl1
        // 
        splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        splitContainerControl1.Horizontal = false;
        splitContainerControl1.Name = "splitContainerControl1";
        // 
        // splitContainerControl1.Panel1
        // 
        splitContainerControl1.Panel1.Controls.Add(gcSpreadsheet);
        // 
        // splitContainerControl1.Panel2
        // 
        splitContainerControl1.Panel2.Controls.Add(splitContainerControl2);
        splitContainerControl1.SplitterPosition = 428;
        // 
        // gcSpreadsheet
        // 
        gcSpreadsheet.Controls.Add(spreadsheetControl1);
        gcSpreadsheet.Dock = System.Windows.Forms.DockStyle.Fill;
        gcSpreadsheet.Name = "gcSpreadsheet";
        // 
        // spreadsheetControl1
        // 
        spreadsheetControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        spreadsheetControl1.Name = "spreadsheetControl1";
        spreadsheetControl1.HyperlinkClick += spreadsheetControl1_HyperlinkClick;
        // 
        // toolTipController1
        // 
        toolTipController1.GetActiveObjectInfo += toolTipController1_GetActiveObjectInfo;
        // 
        // splitContainerControl2
        // 
        splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
        splitContainerControl2.Name = "splitContainerControl2";
        // 
        // splitContainerControl2.Panel1
        // 
        splitContainerControl2.Panel1.Controls.Add(panelControl1);
        // 
        // splitContainerControl2.Panel2
        // 
        splitContainerControl2.Panel2.Controls.Add(gcBudgetsImport);
        splitContainerControl2.SplitterPosition = 128;
        // 
        // panelControl1
        // 
        panelControl1.Controls.Add(layoutControl1);
        panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        panelControl1.Name = "panelControl1";
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(btnImport);
        layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = layoutControlGroup1;
        // 
        // btnImport
        // 
        btnImport.Name = "btnImport";
        btnImport.StyleController = layoutControl1;
        btnImport.Text = Properties.Resources.Import;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, emptySpaceItem1 });
        layoutControlGroup1.Name = "Root";
        layoutControlGroup1.Size = new System.Drawing.Size(124, 404);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = btnImport;
        layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new System.Drawing.Size(104, 26);
        layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem1.TextVisible = false;
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.Location = new System.Drawing.Point(0, 26);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new System.Drawing.Size(104, 358);
        emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
        // 
        // gcBudgetsImport
        // 
        gcBudgetsImport.Controls.Add(grdcBudget);
        gcBudgetsImport.Dock = System.Windows.Forms.DockStyle.Fill;
        gcBudgetsImport.Name = "gcBudgetsImport";
        // 
        // grdcBudget
        // 
        grdcBudget.DataSource = bindSrcBudget;
        grdcBudget.Dock = System.Windows.Forms.DockStyle.Fill;
        grdcBudget.MainView = grdvBudget;
        grdcBudget.Name = "grdcBudget";
        grdcBudget.ToolTipController = toolTipController1;
        grdcBudget.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvBudget });
        // 
        // bindSrcBudget
        // 
        bindSrcBudget.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.BudgetImportItem);
        // 
        // grdvBudget
        // 
        grdvBudget.GridControl = grdcBudget;
        grdvBudget.Name = "grdvBudget";
        grdvBudget.OptionsBehavior.AutoPopulateColumns = false;
        grdvBudget.OptionsBehavior.Editable = false;
        grdvBudget.OptionsBehavior.ReadOnly = true;
        grdvBudget.OptionsCustomization.AllowFilter = false;
        grdvBudget.OptionsCustomization.AllowGroup = false;
        grdvBudget.OptionsSelection.MultiSelect = true;
        grdvBudget.OptionsView.ShowDetailButtons = false;
        grdvBudget.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
        grdvBudget.OptionsView.ShowGroupPanel = false;
        // 
        // dockManager1
        // 
        dockManager1.Form = this;
        dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanel1 });
        dockManager1.TopZIndexControls.AddRange(new string[]
        {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"
        });
        // 
        // dockPanel1
        // 
        dockPanel1.Controls.Add(dockPanel1_Container);
        dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        dockPanel1.ID = new System.Guid("3f0d6c2e-8a41-4b7e-9c15-2d6e8b9a4f70");
        dockPanel1.Name = "dockPanel1";
        dockPanel1.Options.ShowCloseButton = false;
        dockPanel1.OriginalSize = new System.Drawing.Size(250, 200);
        dockPanel1.Size = new System.Drawing.Size(250, 800);
        // 
        // dockPanel1_Container
        // 
        dockPanel1_Container.Dock = System.Windows.Forms.DockStyle.Fill;
        dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // ImportView
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(splitContainerControl1);
        Controls.Add(dockPanel1);
        Name = "ImportView";
        Size = new System.Drawing.Size(1200, 800);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
        splitContainerControl1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
        splitContainerControl1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
        splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gcSpreadsheet).EndInit();
        gcSpreadsheet.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel1).EndInit();
        splitContainerControl2.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel2).EndInit();
        splitContainerControl2.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl2).EndInit();
        splitContainerControl2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
        panelControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)gcBudgetsImport).EndInit();
        gcBudgetsImport.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdcBudget).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcBudget).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdvBudget).EndInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
        dockPanel1.ResumeLayout(false);
        ResumeLayout(false);
    }

    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraEditors.GroupControl gcSpreadsheet;
    private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraEditors.SimpleButton btnImport;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraEditors.GroupControl gcBudgetsImport;
    private DevExpress.XtraGrid.GridControl grdcBudget;
    private System.Windows.Forms.BindingSource bindSrcBudget;
    private Misazo.MeldeVan.Controls.GridView grdvBudget;
    private DevExpress.Utils.ToolTipController toolTipController1;
}
