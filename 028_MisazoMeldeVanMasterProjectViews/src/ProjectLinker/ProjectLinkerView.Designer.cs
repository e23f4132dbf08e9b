namespace Misazo.MeldeVan.MasterProject.Views.ProjectLinker;

partial class ProjectLinkerView
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(ProjectLinkerView));
        this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        this.projectsGroup = new DevExpress.XtraEditors.GroupControl();
        this.grdcProject = new DevExpress.XtraGrid.GridControl();
        this.bindSrcProject = new System.Windows.Forms.BindingSource(this.components);
        this.grdvProject = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.editProjectName = new DevExpress.XtraEditors.TextEdit();
        this.editProjectNumber = new DevExpress.XtraEditors.TextEdit();
        this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
        this.layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.projectsGroup)).BeginInit();
        this.projectsGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grdcProject)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcProject)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvProject)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.editProjectName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.editProjectNumber.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
        this.SuspendLayout();
        // 
        // layoutControl1
        // 
        this.layoutControl1.Controls.Add(this.projectsGroup);
        this.layoutControl1.Controls.Add(this.editProjectName);
        this.layoutControl1.Controls.Add(this.editProjectNumber);
        resources.ApplyResources(this.layoutControl1, "layoutControl1");
        this.layoutControl1.Name = "layoutControl1";
        this.layoutControl1.Root = this.Root;
        // 
        // projectsGroup
        // 
        this.projectsGroup.Controls.Add(this.grdcProject);
        this.projectsGroup.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton(
                resources.GetString("projectsGroup.CustomHeaderButtons"),
                (bool)resources.GetObject("projectsGroup.CustomHeaderButtons1"),
                buttonImageOptions1,
                (DevExpress.XtraBars.Docking2010.ButtonStyle)resources.GetObject("projectsGroup.CustomHeaderButtons2"),
                resources.GetString("projectsGroup.CustomHeaderButtons3"),
                (int)resources.GetObject("projectsGroup.CustomHeaderButtons4"),
                (bool)resources.GetObject("projectsGroup.CustomHeaderButtons5"),
                (DevExpress.Utils.SuperToolTip)resources.GetObject("projectsGroup.CustomHeaderButtons6"),
                (bool)resources.GetObject("projectsGroup.CustomHeaderButtons7"),
                (bool)resources.GetObject("projectsGroup.CustomHeaderButtons8"),
                (bool)resources.GetObject("projectsGroup.CustomHeaderButtons9"),
                resources.GetObject("projectsGroup.CustomHeaderButtons10"),
                (int)resources.GetObject("projectsGroup.CustomHeaderButtons11"))});
        this.projectsGroup.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
        resources.ApplyResources(this.projectsGroup, "projectsGroup");
        this.projectsGroup.Name = "projectsGroup";
        this.projectsGroup.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.projectsGroup_CustomButtonClick);
        // 
        // grdcProject
        // 
        this.grdcProject.DataSource = this.bindSrcProject;
        resources.ApplyResources(this.grdcProject, "grdcProject");
        this.grdcProject.MainView = this.grdvProject;
        this.grdcProject.Name = "grdcProject";
        this.grdcProject.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvProject});
        this.grdcProject.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.grdcProject_ProcessGridKey);
        // 
        // bindSrcProject
        // 
        this.bindSrcProject.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Project);
        // 
        // grdvProject
        // 
        this.grdvProject.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colNumber});
        this.grdvProject.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        this.grdvProject.GridControl = this.grdcProject;
        this.grdvProject.Name = "grdvProject";
        this.grdvProject.OptionsBehavior.Editable = false;
        this.grdvProject.OptionsCustomization.AllowFilter = false;
        this.grdvProject.OptionsCustomization.AllowGroup = false;
        this.grdvProject.OptionsCustomization.AllowSort = false;
        this.grdvProject.OptionsMenu.EnableColumnMenu = false;
        this.grdvProject.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.grdvProject.OptionsSelection.EnableAppearanceHideSelection = false;
        this.grdvProject.OptionsSelection.MultiSelect = true;
        this.grdvProject.OptionsView.ShowDetailButtons = false;
        this.grdvProject.OptionsView.ShowGroupPanel = false;
        this.grdvProject.OptionsView.ShowIndicator = false;
        this.grdvProject.SynchronizeClones = false;
        // 
        // colName
        // 
        resources.ApplyResources(this.colName, "colName");
        this.colName.FieldName = "Name";
        this.colName.Name = "colName";
        // 
        // colNumber
        // 
        resources.ApplyResources(this.colNumber, "colNumber");
        this.colNumber.FieldName = "Number";
        this.colNumber.Name = "colNumber";
        // 
        // editProjectName
        // 
        resources.ApplyResources(this.editProjectName, "editProjectName");
        this.editProjectName.Name = "editProjectName";
        this.editProjectName.StyleController = this.layoutControl1;
        this.editProjectName.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.editProjectName_EditValueChanging);
        // 
        // editProjectNumber
        // 
        resources.ApplyResources(this.editProjectNumber, "editProjectNumber");
        this.editProjectNumber.Name = "editProjectNumber";
        this.editProjectNumber.StyleController = this.layoutControl1;
        // 
        // Root
        // 
        this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        this.Root.GroupBordersVisible = false;
        this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
        this.Root.Name = "Root";
        this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.Root.Size = new System.Drawing.Size(576, 399);
        this.Root.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        this.layoutControlItem1.Control = this.editProjectName;
        this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem1.Name = "layoutControlItem1";
        this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 5);
        this.layoutControlItem1.Size = new System.Drawing.Size(576, 35);
        resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
        this.layoutControlItem1.TextSize = new System.Drawing.Size(73, 13);
        // 
        // layoutControlItem2
        // 
        this.layoutControlItem2.Control = this.editProjectNumber;
        this.layoutControlItem2.Location = new System.Drawing.Point(0, 35);
        this.layoutControlItem2.Name = "layoutControlItem2";
        this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 10);
        this.layoutControlItem2.Size = new System.Drawing.Size(576, 30);
        resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
        this.layoutControlItem2.TextSize = new System.Drawing.Size(73, 13);
        // 
        // layoutControlItem3
        // 
        this.layoutControlItem3.Control = this.projectsGroup;
        this.layoutControlItem3.Location = new System.Drawing.Point(0, 65);
        this.layoutControlItem3.Name = "layoutControlItem3";
        this.layoutControlItem3.Size = new System.Drawing.Size(576, 334);
        this.layoutControlItem3.TextVisible = false;
        // 
        // ProjectLinkerView
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.layoutControl1);
        this.Name = "ProjectLinkerView";
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
        this.layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.projectsGroup)).EndInit();
        this.projectsGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.grdcProject)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcProject)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvProject)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.editProjectName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.editProjectNumber.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
        this.ResumeLayout(false);
    }

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraEditors.GroupControl projectsGroup;
    private DevExpress.XtraGrid.GridControl grdcProject;
    private DevExpress.XtraGrid.Views.Grid.GridView grdvProject;
    private DevExpress.XtraEditors.TextEdit editProjectName;
    private DevExpress.XtraEditors.TextEdit editProjectNumber;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private System.Windows.Forms.BindingSource bindSrcProject;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colNumber;
}
