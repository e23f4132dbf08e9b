namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList;

partial class ProjectListView
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new global::Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(ProjectListView));
        this.grdcProjects = new DevExpress.XtraGrid.GridControl();
        this.bindSrcProjects = new System.Windows.Forms.BindingSource(this.components);
        this.grdvProjects = new Misazo.MeldeVan.Controls.GridView();
        this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colProjectNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
        this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
        this.bar1 = new DevExpress.XtraBars.Bar();
        this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        ((System.ComponentModel.ISupportInitialize)(this.grdcProjects)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcProjects)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvProjects)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
        this.SuspendLayout();
        // 
        // grdcProjects
        // 
        resources.ApplyResources(this.grdcProjects, "grdcProjects");
        this.grdcProjects.DataSource = this.bindSrcProjects;
        this.grdcProjects.MainView = this.grdvProjects;
        this.grdcProjects.Name = "grdcProjects";
        this.grdcProjects.ToolTipController = this.toolTipController1;
        this.grdcProjects.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvProjects});
        // 
        // bindSrcProjects
        // 
        this.bindSrcProjects.DataSource = typeof(Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList.Models.Project);
        this.bindSrcProjects.CurrentChanged += new System.EventHandler(this.bindSrcProjects_CurrentChanged);
        // 
        // grdvProjects
        // 
        this.grdvProjects.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colProjectNumber});
        this.grdvProjects.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.grdvProjects.GridControl = this.grdcProjects;
        this.grdvProjects.Name = "grdvProjects";
        this.grdvProjects.OptionsBehavior.Editable = false;
        this.grdvProjects.OptionsCustomization.AllowColumnMoving = false;
        this.grdvProjects.OptionsCustomization.AllowFilter = false;
        this.grdvProjects.OptionsCustomization.AllowGroup = false;
        this.grdvProjects.OptionsFind.AlwaysVisible = true;
        this.grdvProjects.OptionsMenu.EnableColumnMenu = false;
        this.grdvProjects.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.grdvProjects.OptionsSelection.EnableAppearanceHideSelection = false;
        this.grdvProjects.OptionsSelection.UseIndicatorForSelection = false;
        this.grdvProjects.OptionsView.ShowDetailButtons = false;
        this.grdvProjects.OptionsView.ShowGroupPanel = false;
        this.grdvProjects.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.grdvProjects_RowCellStyle);
        // 
        // colName
        // 
        resources.ApplyResources(this.colName, "colName");
        this.colName.FieldName = "GeminiConnectedProjectName";
        this.colName.Name = "colName";
        // 
        // colProjectNumber
        // 
        resources.ApplyResources(this.colProjectNumber, "colProjectNumber");
        this.colProjectNumber.FieldName = "Number";
        this.colProjectNumber.Name = "colProjectNumber";
        // 
        // toolTipController1
        // 
        this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler( this.toolTipController1_GetActiveObjectInfo);
        // 
        // barManager1
        //
        this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
        this.barManager1.DockControls.Add(this.barDockControlTop);
        this.barManager1.DockControls.Add(this.barDockControlBottom);
        this.barManager1.DockControls.Add(this.barDockControlLeft);
        this.barManager1.DockControls.Add(this.barDockControlRight);
        this.barManager1.Form = this;
        this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barCheckItem1});
        this.barManager1.MaxItemId = 3;
        // 
        // bar1
        // 
        this.bar1.BarName = "Tools";
        this.bar1.DockCol = 0;
        this.bar1.DockRow = 0;
        this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem1)});
        this.bar1.OptionsBar.AllowQuickCustomization = false;
        this.bar1.OptionsBar.DrawBorder = false;
        this.bar1.OptionsBar.DrawDragBorder = false;
        this.bar1.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(this.bar1, "bar1");
        // 
        // barCheckItem1
        // 
        resources.ApplyResources(this.barCheckItem1, "barCheckItem1");
        this.barCheckItem1.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
        this.barCheckItem1.Id = 2;
        this.barCheckItem1.Name = "barCheckItem1";
        // 
        // barDockControlTop
        // 
        resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Manager = this.barManager1;
        // 
        // barDockControlBottom
        // 
        resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Manager = this.barManager1;
        // 
        // barDockControlLeft
        // 
        resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Manager = this.barManager1;
       // 
        // barDockControlRight
        // 
        resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Manager = this.barManager1;
        // 
        // ProjectListView
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.grdcProjects);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Name = "ProjectListView";
        ((System.ComponentModel.ISupportInitialize)(this.grdcProjects)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcProjects)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvProjects)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraGrid.GridControl grdcProjects;
    private System.Windows.Forms.BindingSource bindSrcProjects;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colProjectNumber;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private Misazo.MeldeVan.Controls.GridView grdvProjects;
    private DevExpress.Utils.ToolTipController toolTipController1;
    private DevExpress.XtraBars.BarCheckItem barCheckItem1;
}
