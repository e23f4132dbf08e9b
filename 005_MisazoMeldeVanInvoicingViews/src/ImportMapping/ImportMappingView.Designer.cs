namespace Misazo.MeldeVan.Invoicing.Views.ImportMapping;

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
        this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        this.grdcTemplate = new DevExpress.XtraGrid.GridControl();
        this.bindSrcSpreadsheetMapping = new System.Windows.Forms.BindingSource(this.components);
        this.grdvTemplate = new Misazo.MeldeVan.Controls.GridView();
        this.colTemplateName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colImportMode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.editImportMode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.bindSrcListItem = new System.Windows.Forms.BindingSource(this.components);
        this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
        this.bar2 = new DevExpress.XtraBars.Bar();
        this.btnNew = new DevExpress.XtraBars.BarButtonItem();
        this.btnSave = new DevExpress.XtraBars.BarButtonItem();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
        this.grdcInvoiceMapping = new DevExpress.XtraGrid.GridControl();
        this.bindSrcInvoiceMapping = new System.Windows.Forms.BindingSource(this.components);
        this.grdvInvoiceMapping = new Misazo.MeldeVan.Controls.GridView();
        this.colIdentity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colLabel = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colHeading = new DevExpress.XtraGrid.Columns.GridColumn();
        this.cmbHeading = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.colIsOptional = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
        this.splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grdcTemplate)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcSpreadsheetMapping)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvTemplate)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.editImportMode)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcListItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
        this.groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grdcInvoiceMapping)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcInvoiceMapping)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvInvoiceMapping)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbHeading)).BeginInit();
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
        this.splitContainerControl1.Panel1.Controls.Add(this.grdcTemplate);
        resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
        // 
        // splitContainerControl1.Panel2
        // 
        this.splitContainerControl1.Panel2.Controls.Add(this.groupControl1);
        resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
        this.splitContainerControl1.SplitterPosition = 335;
        // 
        // grdcTemplate
        // 
        this.grdcTemplate.DataSource = this.bindSrcSpreadsheetMapping;
        resources.ApplyResources(this.grdcTemplate, "grdcTemplate");
        this.grdcTemplate.MainView = this.grdvTemplate;
        this.grdcTemplate.MenuManager = this.barManager1;
        this.grdcTemplate.Name = "grdcTemplate";
        this.grdcTemplate.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.editImportMode});
        this.grdcTemplate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.grdvTemplate});
        // 
        // bindSrcSpreadsheetMapping
        // 
        this.bindSrcSpreadsheetMapping.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.InvoiceSpreadsheetMapping);
        // 
        // grdvTemplate
        // 
        this.grdvTemplate.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colTemplateName,
        this.colImportMode});
        this.grdvTemplate.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        this.grdvTemplate.GridControl = this.grdcTemplate;
        this.grdvTemplate.Name = "grdvTemplate";
        this.grdvTemplate.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
        this.grdvTemplate.OptionsCustomization.AllowColumnMoving = false;
        this.grdvTemplate.OptionsCustomization.AllowFilter = false;
        this.grdvTemplate.OptionsCustomization.AllowGroup = false;
        this.grdvTemplate.OptionsCustomization.AllowSort = false;
        this.grdvTemplate.OptionsMenu.EnableColumnMenu = false;
        this.grdvTemplate.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.grdvTemplate.OptionsSelection.EnableAppearanceHideSelection = false;
        this.grdvTemplate.OptionsSelection.UseIndicatorForSelection = false;
        this.grdvTemplate.OptionsView.ShowDetailButtons = false;
        this.grdvTemplate.OptionsView.ShowGroupPanel = false;
        this.grdvTemplate.OptionsView.ShowIndicator = false;
        this.grdvTemplate.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvTemplate_CellValueChanging);
        // 
        // colTemplateName
        // 
        resources.ApplyResources(this.colTemplateName, "colTemplateName");
        this.colTemplateName.FieldName = "TemplateName";
        this.colTemplateName.Name = "colTemplateName";
        // 
        // colImportMode
        // 
        resources.ApplyResources(this.colImportMode, "colImportMode");
        this.colImportMode.ColumnEdit = this.editImportMode;
        this.colImportMode.FieldName = "ImportMode";
        this.colImportMode.Name = "colImportMode";
        // 
        // editImportMode
        // 
        resources.ApplyResources(this.editImportMode, "editImportMode");
        this.editImportMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editImportMode.Buttons"))))});
        this.editImportMode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("editImportMode.Columns"), resources.GetString("editImportMode.Columns1"), ((int)(resources.GetObject("editImportMode.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("editImportMode.Columns3"))), resources.GetString("editImportMode.Columns4"), ((bool)(resources.GetObject("editImportMode.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("editImportMode.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editImportMode.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("editImportMode.Columns8"))))});
        this.editImportMode.DataSource = this.bindSrcListItem;
        this.editImportMode.DisplayMember = "Text";
        this.editImportMode.Name = "editImportMode";
        this.editImportMode.ShowFooter = false;
        this.editImportMode.ShowHeader = false;
        this.editImportMode.ShowLines = false;
        this.editImportMode.ValueMember = "Value";
        // 
        // bindSrcListItem
        // 
        this.bindSrcListItem.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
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
        this.btnSave});
        this.barManager1.MainMenu = this.bar2;
        this.barManager1.MaxItemId = 2;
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
        this.bar2.OptionsBar.DrawBorder = false;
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
        // btnSave
        // 
        resources.ApplyResources(this.btnSave, "btnSave");
        this.btnSave.Id = 1;
        this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
        this.btnSave.Name = "btnSave";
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
        // groupControl1
        // 
        this.groupControl1.Controls.Add(this.grdcInvoiceMapping);
        resources.ApplyResources(this.groupControl1, "groupControl1");
        this.groupControl1.Name = "groupControl1";
        // 
        // grdcInvoiceMapping
        // 
        this.grdcInvoiceMapping.DataSource = this.bindSrcInvoiceMapping;
        resources.ApplyResources(this.grdcInvoiceMapping, "grdcInvoiceMapping");
        this.grdcInvoiceMapping.MainView = this.grdvInvoiceMapping;
        this.grdcInvoiceMapping.MenuManager = this.barManager1;
        this.grdcInvoiceMapping.Name = "grdcInvoiceMapping";
        this.grdcInvoiceMapping.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.cmbHeading});
        this.grdcInvoiceMapping.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.grdvInvoiceMapping});
        // 
        // bindSrcInvoiceMapping
        // 
        this.bindSrcInvoiceMapping.DataSource = typeof(Misazo.MeldeVan.Controls.Excel.SpreadsheetMapping);
        // 
        // grdvInvoiceMapping
        // 
        this.grdvInvoiceMapping.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colIdentity,
        this.colLabel,
        this.colHeading,
        this.colIsOptional});
        this.grdvInvoiceMapping.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        this.grdvInvoiceMapping.GridControl = this.grdcInvoiceMapping;
        this.grdvInvoiceMapping.GroupCount = 1;
        this.grdvInvoiceMapping.Name = "grdvInvoiceMapping";
        this.grdvInvoiceMapping.OptionsCustomization.AllowFilter = false;
        this.grdvInvoiceMapping.OptionsCustomization.AllowSort = false;
        this.grdvInvoiceMapping.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.grdvInvoiceMapping.OptionsSelection.EnableAppearanceFocusedRow = false;
        this.grdvInvoiceMapping.OptionsSelection.EnableAppearanceHideSelection = false;
        this.grdvInvoiceMapping.OptionsView.ShowDetailButtons = false;
        this.grdvInvoiceMapping.OptionsView.ShowGroupPanel = false;
        this.grdvInvoiceMapping.OptionsView.ShowIndicator = false;
        this.grdvInvoiceMapping.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
        new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colIsOptional, DevExpress.Data.ColumnSortOrder.Ascending)});
        this.grdvInvoiceMapping.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grdvInvoiceMapping_CustomDrawGroupRow);
        this.grdvInvoiceMapping.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.grdvInvoiceMapping_ShowingEditor);
        this.grdvInvoiceMapping.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvInvoiceMapping_CellValueChanging);
        // 
        // colIdentity
        // 
        resources.ApplyResources(this.colIdentity, "colIdentity");
        this.colIdentity.FieldName = "IsIdentity";
        this.colIdentity.Name = "colIdentity";
        this.colIdentity.OptionsColumn.FixedWidth = true;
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
        this.cmbHeading.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbHeading.Buttons"))))});
        this.cmbHeading.DropDownRows = 8;
        this.cmbHeading.Name = "cmbHeading";
        this.cmbHeading.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        // 
        // colIsOptional
        // 
        resources.ApplyResources(this.colIsOptional, "colIsOptional");
        this.colIsOptional.FieldName = "IsOptional";
        this.colIsOptional.Name = "colIsOptional";
        // 
        // ImportMappingView
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.splitContainerControl1);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Name = "ImportMappingView";
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
        this.splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.grdcTemplate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcSpreadsheetMapping)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvTemplate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.editImportMode)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcListItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
        this.groupControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.grdcInvoiceMapping)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcInvoiceMapping)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvInvoiceMapping)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbHeading)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar2;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraGrid.GridControl grdcTemplate;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraGrid.GridControl grdcInvoiceMapping;
    private DevExpress.XtraBars.BarButtonItem btnNew;
    private DevExpress.XtraBars.BarButtonItem btnSave;
    private System.Windows.Forms.BindingSource bindSrcSpreadsheetMapping;
    private DevExpress.XtraGrid.Columns.GridColumn colTemplateName;
    private System.Windows.Forms.BindingSource bindSrcInvoiceMapping;
    private DevExpress.XtraGrid.Columns.GridColumn colLabel;
    private DevExpress.XtraGrid.Columns.GridColumn colHeading;
    private DevExpress.XtraGrid.Columns.GridColumn colIdentity;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbHeading;
    private DevExpress.XtraGrid.Columns.GridColumn colImportMode;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit editImportMode;
    private System.Windows.Forms.BindingSource bindSrcListItem;
    private Misazo.MeldeVan.Controls.GridView grdvTemplate;
    private Misazo.MeldeVan.Controls.GridView grdvInvoiceMapping;
    private DevExpress.XtraGrid.Columns.GridColumn colIsOptional;
}
