namespace Misazo.MeldeVan.ResourceBank.Views.ImportMapping
{
    partial class ImportMappingView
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
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(ImportMappingView));
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdcTemplate = new DevExpress.XtraGrid.GridControl();
            this.bindSrcResourceSpreadsheetMapping = new System.Windows.Forms.BindingSource(this.components);
            this.grdvTemplate = new Misazo.MeldeVan.Controls.GridView();
            this.colTemplateName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.bindSrcResourceMapping = new System.Windows.Forms.BindingSource(this.components);
            this.grdvResourceMapping = new Misazo.MeldeVan.Controls.GridView();
            this.colLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHeading = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbHeading = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colIdentity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsOptional = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTemplateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnNew = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdcTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResourceSpreadsheetMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResourceMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvResourceMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl2
            // 
            resources.ApplyResources(this.splitContainerControl2, "splitContainerControl2");
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.grdcTemplate);
            resources.ApplyResources(this.splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
            this.splitContainerControl2.Panel2.Controls.Add(this.groupControl2);
            resources.ApplyResources(this.splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
            this.splitContainerControl2.SplitterPosition = 266;
            // 
            // grdcTemplate
            // 
            this.grdcTemplate.DataSource = this.bindSrcResourceSpreadsheetMapping;
            resources.ApplyResources(this.grdcTemplate, "grdcTemplate");
            this.grdcTemplate.MainView = this.grdvTemplate;
            this.grdcTemplate.Name = "grdcTemplate";
            this.grdcTemplate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvTemplate});
            // 
            // bindSrcResourceSpreadsheetMapping
            // 
            this.bindSrcResourceSpreadsheetMapping.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.ResourceSpreadsheetMapping);
            // 
            // grdvTemplate
            // 
            this.grdvTemplate.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTemplateName1});
            this.grdvTemplate.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.grdvTemplate.GridControl = this.grdcTemplate;
            this.grdvTemplate.Name = "grdvTemplate";
            this.grdvTemplate.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.grdvTemplate.OptionsCustomization.AllowFilter = false;
            this.grdvTemplate.OptionsCustomization.AllowGroup = false;
            this.grdvTemplate.OptionsCustomization.AllowSort = false;
            this.grdvTemplate.OptionsMenu.EnableColumnMenu = false;
            this.grdvTemplate.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdvTemplate.OptionsSelection.EnableAppearanceHideSelection = false;
            this.grdvTemplate.OptionsSelection.UseIndicatorForSelection = false;
            this.grdvTemplate.OptionsView.ShowColumnHeaders = false;
            this.grdvTemplate.OptionsView.ShowDetailButtons = false;
            this.grdvTemplate.OptionsView.ShowGroupPanel = false;
            this.grdvTemplate.OptionsView.ShowIndicator = false;
            // 
            // colTemplateName1
            // 
            this.colTemplateName1.FieldName = "TemplateName";
            this.colTemplateName1.Name = "colTemplateName1";
            resources.ApplyResources(this.colTemplateName1, "colTemplateName1");
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gridControl2);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.bindSrcResourceMapping;
            resources.ApplyResources(this.gridControl2, "gridControl2");
            this.gridControl2.MainView = this.grdvResourceMapping;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cmbHeading});
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvResourceMapping});
            // 
            // bindSrcResourceMapping
            // 
            this.bindSrcResourceMapping.DataSource = typeof(Misazo.MeldeVan.Controls.Excel.SpreadsheetMapping);
            // 
            // grdvResourceMapping
            // 
            this.grdvResourceMapping.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLabel,
            this.colHeading,
            this.colIdentity,
            this.colIsOptional});
            this.grdvResourceMapping.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.grdvResourceMapping.GridControl = this.gridControl2;
            this.grdvResourceMapping.GroupCount = 1;
            this.grdvResourceMapping.Name = "grdvResourceMapping";
            this.grdvResourceMapping.OptionsCustomization.AllowFilter = false;
            this.grdvResourceMapping.OptionsCustomization.AllowSort = false;
            this.grdvResourceMapping.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdvResourceMapping.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grdvResourceMapping.OptionsSelection.EnableAppearanceHideSelection = false;
            this.grdvResourceMapping.OptionsView.ShowDetailButtons = false;
            this.grdvResourceMapping.OptionsView.ShowGroupPanel = false;
            this.grdvResourceMapping.OptionsView.ShowIndicator = false;
            this.grdvResourceMapping.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colIsOptional, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdvResourceMapping.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grdvResourceMapping_CustomDrawGroupRow);
            this.grdvResourceMapping.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.grdvResourceMapping_ShowingEditor);
            this.grdvResourceMapping.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvResourceMapping_CellValueChanging);
            // 
            // colLabel
            // 
            resources.ApplyResources(this.colLabel, "colLabel");
            this.colLabel.FieldName = "Label";
            this.colLabel.Name = "colLabel";
            this.colLabel.OptionsColumn.AllowEdit = false;
            this.colLabel.OptionsColumn.AllowFocus = false;
            this.colLabel.OptionsColumn.ReadOnly = true;
            // 
            // colHeading
            // 
            resources.ApplyResources(this.colHeading, "colHeading");
            this.colHeading.ColumnEdit = this.cmbHeading;
            this.colHeading.FieldName = "Heading";
            this.colHeading.Name = "colHeading";
            // 
            // cmbHeading
            // 
            resources.ApplyResources(this.cmbHeading, "cmbHeading");
            this.cmbHeading.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbHeading.Buttons"))))});
            this.cmbHeading.DropDownRows = 8;
            this.cmbHeading.Name = "cmbHeading";
            this.cmbHeading.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // colIdentity
            // 
            resources.ApplyResources(this.colIdentity, "colIdentity");
            this.colIdentity.FieldName = "IsIdentity";
            this.colIdentity.Name = "colIdentity";
            this.colIdentity.OptionsColumn.FixedWidth = true;
            // 
            // colIsOptional
            // 
            resources.ApplyResources(this.colIsOptional, "colIsOptional");
            this.colIsOptional.FieldName = "IsOptional";
            this.colIsOptional.Name = "colIsOptional";
            // 
            // colTemplateName
            // 
            this.colTemplateName.FieldName = "TemplateName";
            this.colTemplateName.Name = "colTemplateName";
            resources.ApplyResources(this.colTemplateName, "colTemplateName");
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNew,
            this.btnSaveAs,
            this.barButtonItem3});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNew)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Id = 0;
            this.btnNew.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.ImageOptions.Image")));
            this.btnNew.Name = "btnNew";
            // 
            // btnSaveAs
            // 
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            this.btnSaveAs.Id = 1;
            this.btnSaveAs.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAs.ImageOptions.Image")));
            this.btnSaveAs.Name = "btnSaveAs";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // barButtonItem3
            // 
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem3.ImageOptions.Image")));
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // ImportMappingView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ImportMappingView";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdcTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResourceSpreadsheetMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResourceMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvResourceMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.BindingSource bindSrcResourceMapping;
        private DevExpress.XtraGrid.Columns.GridColumn colLabel;
        private DevExpress.XtraGrid.Columns.GridColumn colHeading;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbHeading;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.BindingSource bindSrcResourceSpreadsheetMapping;
        private DevExpress.XtraGrid.Columns.GridColumn colTemplateName;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl grdcTemplate;
        private DevExpress.XtraGrid.Columns.GridColumn colTemplateName1;
        private DevExpress.XtraGrid.Columns.GridColumn colIdentity;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem btnNew;
        private DevExpress.XtraBars.BarButtonItem btnSaveAs;
        private Misazo.MeldeVan.Controls.GridView grdvResourceMapping;
        private Misazo.MeldeVan.Controls.GridView grdvTemplate;
        private DevExpress.XtraGrid.Columns.GridColumn colIsOptional;
    }
}
