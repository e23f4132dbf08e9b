#pragma warning disable IDE1006

namespace Misazo.MeldeVan.Invoicing.Views.TimeRegistration
{
    partial class TimeRegistrationView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(Misazo.MeldeVan.Invoicing.Views.TimeRegistration.TimeRegistrationView));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.grdvChildTimework = new Misazo.MeldeVan.Controls.GridView();
            this.colWorkUnitCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiEditWorkUnitCode = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.bindSrcWorkUnit = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemGridLookUpEdit1View = new Misazo.MeldeVan.Controls.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkUnitName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiEditWorkUnitName = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.bindSrcWorkUnit2 = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new Misazo.MeldeVan.Controls.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiEditWorktimeFrom = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colWeekday2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiEditWorktimeFrom2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiEditWorktimeTo = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.colFeeCodeID2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riGridLookUpFeecode = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.bindSrcFeeCode = new System.Windows.Forms.BindingSource(this.components);
            this.gridView6 = new Misazo.MeldeVan.Controls.GridView();
            this.colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProjectID2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiEditProject = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.bindSrcProject = new System.Windows.Forms.BindingSource(this.components);
            this.gridView3 = new Misazo.MeldeVan.Controls.GridView();
            this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostGroup2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riGridLookUpCostGroup = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.bindSrcCostGroup = new System.Windows.Forms.BindingSource(this.components);
            this.gridView5 = new Misazo.MeldeVan.Controls.GridView();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdditionCost2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riGridLookUpAddition = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.bindSrcAdditionalCost = new System.Windows.Forms.BindingSource(this.components);
            this.gridView4 = new Misazo.MeldeVan.Controls.GridView();
            this.colNumber2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitSalary2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalSalary2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitCost2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCost2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryPopupMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.colIsInvoiceAccepted2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImportID2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcTimework = new DevExpress.XtraGrid.GridControl();
            this.bindSrcTimework = new System.Windows.Forms.BindingSource(this.components);
            this.grdvTimework = new Misazo.MeldeVan.Controls.GridView();
            this.colWorkUnitCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkUnitName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorktimeFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeekday = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorktimeFrom3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorktimeTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFeeCodeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProjectID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostGroupID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdditionCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitSalary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalSalary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsInvoiceAccepted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImportID1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnExport = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.editWorktimeFrom = new DevExpress.XtraBars.BarEditItem();
            this.rpiEditFilterFrom = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.editWorktimeTo = new DevExpress.XtraBars.BarEditItem();
            this.rpiEditFilterTo = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.editProject = new DevExpress.XtraBars.BarEditItem();
            this.riGridLookUpProjectFilter = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView2 = new Misazo.MeldeVan.Controls.GridView();
            this.colNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkShowOnlyParentItems = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.chkTimeRegistrationSettings = new DevExpress.XtraBars.BarCheckItem();
            this.chkPreviousRow = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnSynchronize = new DevExpress.XtraBars.BarSubItem();
            this.btnSyncWithSmartDok = new DevExpress.XtraBars.BarButtonItem();
            this.btnSyncWithDitio = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            ((System.ComponentModel.ISupportInitialize)(this.grdvChildTimework)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditWorkUnitCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorkUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditWorkUnitName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorkUnit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditWorktimeFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditWorktimeFrom.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditWorktimeFrom2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditWorktimeTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGridLookUpFeecode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcFeeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGridLookUpCostGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcCostGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGridLookUpAddition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcAdditionalCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPopupMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdcTimework)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTimework)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvTimework)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditFilterFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditFilterFrom.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditFilterTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditFilterTo.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGridLookUpProjectFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            this.grdvChildTimework.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWorkUnitCode2,
            this.colWorkUnitName2,
            this.gridColumn3,
            this.colWeekday2,
            this.gridColumn6,
            this.gridColumn7,
            this.colFeeCodeID2,
            this.colQuantity2,
            this.colProjectID2,
            this.colCostGroup2,
            this.colAdditionCost2,
            this.colUnitSalary2,
            this.colTotalSalary2,
            this.colUnitCost2,
            this.colTotalCost2,
            this.colNotes2,
            this.colIsInvoiceAccepted2,
            this.colImportID2});
            this.grdvChildTimework.GridControl = this.grdcTimework;
            this.grdvChildTimework.Name = "grdvChildTimework";
            this.grdvChildTimework.OptionsDetail.EnableMasterViewMode = false;
            this.grdvChildTimework.OptionsDetail.ShowDetailTabs = false;
            this.grdvChildTimework.OptionsSelection.MultiSelect = true;
            this.grdvChildTimework.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grdvChildTimework.OptionsView.ShowDetailButtons = false;
            this.grdvChildTimework.OptionsView.ShowGroupPanel = false;
            this.grdvChildTimework.ShownEditor += new System.EventHandler(this.grdvTimework_ShownEditor);
            this.grdvChildTimework.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.grdvTimework_InvalidRowException);
            this.grdvChildTimework.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grdvTimework_CustomColumnDisplayText);
            resources.ApplyResources(this.colWorkUnitCode2, "colWorkUnitCode2");
            this.colWorkUnitCode2.ColumnEdit = this.rpiEditWorkUnitCode;
            this.colWorkUnitCode2.FieldName = "WorkUnitCode";
            this.colWorkUnitCode2.Name = "colWorkUnitCode2";
            this.colWorkUnitCode2.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            resources.ApplyResources(this.rpiEditWorkUnitCode, "rpiEditWorkUnitCode");
            this.rpiEditWorkUnitCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiEditWorkUnitCode.Buttons"))))});
            this.rpiEditWorkUnitCode.DataSource = this.bindSrcWorkUnit;
            this.rpiEditWorkUnitCode.DisplayMember = "Code";
            this.rpiEditWorkUnitCode.Name = "rpiEditWorkUnitCode";
            this.rpiEditWorkUnitCode.PopupView = this.repositoryItemGridLookUpEdit1View;
            this.rpiEditWorkUnitCode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rpiEditWorkUnitCode.ValueMember = "Id";
            this.rpiEditWorkUnitCode.EditValueChanged += new System.EventHandler(this.rpiEditWorkUnitCode_EditValueChanged);
            this.bindSrcWorkUnit.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.WorkUnit);
            this.repositoryItemGridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.colType});
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Code";
            this.gridColumn1.Name = "gridColumn1";
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "Name";
            this.gridColumn2.Name = "gridColumn2";
            resources.ApplyResources(this.colType, "colType");
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            resources.ApplyResources(this.colWorkUnitName2, "colWorkUnitName2");
            this.colWorkUnitName2.ColumnEdit = this.rpiEditWorkUnitName;
            this.colWorkUnitName2.FieldName = "WorkUnitName";
            this.colWorkUnitName2.Name = "colWorkUnitName2";
            this.colWorkUnitName2.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            resources.ApplyResources(this.rpiEditWorkUnitName, "rpiEditWorkUnitName");
            this.rpiEditWorkUnitName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiEditWorkUnitName.Buttons"))))});
            this.rpiEditWorkUnitName.DataSource = this.bindSrcWorkUnit2;
            this.rpiEditWorkUnitName.DisplayMember = "Name";
            this.rpiEditWorkUnitName.Name = "rpiEditWorkUnitName";
            this.rpiEditWorkUnitName.PopupView = this.gridView1;
            this.rpiEditWorkUnitName.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rpiEditWorkUnitName.ValueMember = "Id";
            this.rpiEditWorkUnitName.EditValueChanged += new System.EventHandler(this.rpiEditWorkUnitCode_EditValueChanged);
            this.bindSrcWorkUnit2.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.WorkUnit);
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.colType1});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "Name";
            this.gridColumn4.Name = "gridColumn4";
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "Code";
            this.gridColumn5.Name = "gridColumn5";
            resources.ApplyResources(this.colType1, "colType1");
            this.colType1.FieldName = "Type";
            this.colType1.Name = "colType1";
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.ColumnEdit = this.rpiEditWorktimeFrom;
            this.gridColumn3.FieldName = "WorktimeFrom";
            this.gridColumn3.Name = "gridColumn3";
            resources.ApplyResources(this.rpiEditWorktimeFrom, "rpiEditWorktimeFrom");
            this.rpiEditWorktimeFrom.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiEditWorktimeFrom.Buttons"))))});
            this.rpiEditWorktimeFrom.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiEditWorktimeFrom.DisplayFormat.FormatString = "{0:dd.MM.yyyy}";
            this.rpiEditWorktimeFrom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.rpiEditWorktimeFrom.EditFormat.FormatString = "{0:dd.MM.yyyy}";
            this.rpiEditWorktimeFrom.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.rpiEditWorktimeFrom.Name = "rpiEditWorktimeFrom";
            this.colWeekday2.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colWeekday2.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colWeekday2, "colWeekday2");
            this.colWeekday2.FieldName = "Weekday";
            this.colWeekday2.Name = "colWeekday2";
            this.colWeekday2.OptionsColumn.AllowEdit = false;
            this.colWeekday2.OptionsColumn.ReadOnly = true;
            this.colWeekday2.UnboundType = DevExpress.Data.UnboundColumnType.String;
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.ColumnEdit = this.rpiEditWorktimeFrom2;
            this.gridColumn6.FieldName = "WorktimeFrom";
            this.gridColumn6.Name = "gridColumn6";
            resources.ApplyResources(this.rpiEditWorktimeFrom2, "rpiEditWorktimeFrom2");
            this.rpiEditWorktimeFrom2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiEditWorktimeFrom2.DisplayFormat.FormatString = "{0:HH:mm}";
            this.rpiEditWorktimeFrom2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.rpiEditWorktimeFrom2.EditFormat.FormatString = "{0:HH:mm}";
            this.rpiEditWorktimeFrom2.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.rpiEditWorktimeFrom2.Mask.EditMask = resources.GetString("rpiEditWorktimeFrom2.Mask.EditMask");
            this.rpiEditWorktimeFrom2.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("rpiEditWorktimeFrom2.Mask.MaskType")));
            this.rpiEditWorktimeFrom2.Name = "rpiEditWorktimeFrom2";
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.ColumnEdit = this.rpiEditWorktimeTo;
            this.gridColumn7.FieldName = "WorktimeTo";
            this.gridColumn7.Name = "gridColumn7";
            resources.ApplyResources(this.rpiEditWorktimeTo, "rpiEditWorktimeTo");
            this.rpiEditWorktimeTo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiEditWorktimeTo.DisplayFormat.FormatString = "{0:HH:mm}";
            this.rpiEditWorktimeTo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.rpiEditWorktimeTo.EditFormat.FormatString = "{0:HH:mm}";
            this.rpiEditWorktimeTo.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.rpiEditWorktimeTo.Mask.EditMask = resources.GetString("rpiEditWorktimeTo.Mask.EditMask");
            this.rpiEditWorktimeTo.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("rpiEditWorktimeTo.Mask.MaskType")));
            this.rpiEditWorktimeTo.Name = "rpiEditWorktimeTo";
            resources.ApplyResources(this.colFeeCodeID2, "colFeeCodeID2");
            this.colFeeCodeID2.ColumnEdit = this.riGridLookUpFeecode;
            this.colFeeCodeID2.FieldName = "FeeCodeId";
            this.colFeeCodeID2.Name = "colFeeCodeID2";
            resources.ApplyResources(this.riGridLookUpFeecode, "riGridLookUpFeecode");
            this.riGridLookUpFeecode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riGridLookUpFeecode.Buttons"))))});
            this.riGridLookUpFeecode.DataSource = this.bindSrcFeeCode;
            this.riGridLookUpFeecode.DisplayMember = "Code";
            this.riGridLookUpFeecode.Name = "riGridLookUpFeecode";
            this.riGridLookUpFeecode.PopupView = this.gridView6;
            this.riGridLookUpFeecode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.riGridLookUpFeecode.ValueMember = "Id";
            this.bindSrcFeeCode.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.FeeCode);
            this.gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode1,
            this.colDescription1});
            this.gridView6.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.colCode1, "colCode1");
            this.colCode1.FieldName = "Code";
            this.colCode1.Name = "colCode1";
            resources.ApplyResources(this.colDescription1, "colDescription1");
            this.colDescription1.FieldName = "Description";
            this.colDescription1.Name = "colDescription1";
            resources.ApplyResources(this.colQuantity2, "colQuantity2");
            this.colQuantity2.DisplayFormat.FormatString = "{0:n2}";
            this.colQuantity2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity2.FieldName = "Quantity";
            this.colQuantity2.Name = "colQuantity2";
            resources.ApplyResources(this.colProjectID2, "colProjectID2");
            this.colProjectID2.ColumnEdit = this.rpiEditProject;
            this.colProjectID2.FieldName = "ProjectId";
            this.colProjectID2.Name = "colProjectID2";
            resources.ApplyResources(this.rpiEditProject, "rpiEditProject");
            this.rpiEditProject.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiEditProject.Buttons"))))});
            this.rpiEditProject.DataSource = this.bindSrcProject;
            this.rpiEditProject.DisplayMember = "Name";
            this.rpiEditProject.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.rpiEditProject.Name = "rpiEditProject";
            this.rpiEditProject.PopupView = this.gridView3;
            this.rpiEditProject.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rpiEditProject.ValueMember = "Id";
            this.bindSrcProject.DataSource = typeof(Misazo.MeldeVan.Application.Project.Query.ProjectLookupItem);
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumber,
            this.colName});
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.colNumber, "colNumber");
            this.colNumber.FieldName = "Number";
            this.colNumber.Name = "colNumber";
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            resources.ApplyResources(this.colCostGroup2, "colCostGroup2");
            this.colCostGroup2.ColumnEdit = this.riGridLookUpCostGroup;
            this.colCostGroup2.FieldName = "CostGroupId";
            this.colCostGroup2.Name = "colCostGroup2";
            resources.ApplyResources(this.riGridLookUpCostGroup, "riGridLookUpCostGroup");
            this.riGridLookUpCostGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riGridLookUpCostGroup.Buttons"))))});
            this.riGridLookUpCostGroup.DataSource = this.bindSrcCostGroup;
            this.riGridLookUpCostGroup.DisplayMember = "Code";
            this.riGridLookUpCostGroup.Name = "riGridLookUpCostGroup";
            this.riGridLookUpCostGroup.PopupView = this.gridView5;
            this.riGridLookUpCostGroup.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.riGridLookUpCostGroup.ValueMember = "Id";
            this.bindSrcCostGroup.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.CostGroup);
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode,
            this.colDescription});
            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.colCode, "colCode");
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            resources.ApplyResources(this.colAdditionCost2, "colAdditionCost2");
            this.colAdditionCost2.ColumnEdit = this.riGridLookUpAddition;
            this.colAdditionCost2.FieldName = "AdditionId";
            this.colAdditionCost2.Name = "colAdditionCost2";
            this.colAdditionCost2.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            resources.ApplyResources(this.riGridLookUpAddition, "riGridLookUpAddition");
            this.riGridLookUpAddition.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riGridLookUpAddition.Buttons"))))});
            this.riGridLookUpAddition.DataSource = this.bindSrcAdditionalCost;
            this.riGridLookUpAddition.DisplayMember = "Fullname";
            this.riGridLookUpAddition.Name = "riGridLookUpAddition";
            this.riGridLookUpAddition.PopupView = this.gridView4;
            this.riGridLookUpAddition.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.riGridLookUpAddition.ValueMember = "Id";
            this.riGridLookUpAddition.EditValueChanged += new System.EventHandler(this.riGridLookUpAddition_EditValueChanged);
            this.bindSrcAdditionalCost.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.AdditionalCost);
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumber2,
            this.colType2,
            this.colName2,
            this.colStatus});
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.colNumber2, "colNumber2");
            this.colNumber2.FieldName = "Number";
            this.colNumber2.Name = "colNumber2";
            resources.ApplyResources(this.colType2, "colType2");
            this.colType2.FieldName = "Type";
            this.colType2.Name = "colType2";
            resources.ApplyResources(this.colName2, "colName2");
            this.colName2.FieldName = "Name";
            this.colName2.Name = "colName2";
            resources.ApplyResources(this.colStatus, "colStatus");
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colUnitSalary2.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colUnitSalary2.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colUnitSalary2, "colUnitSalary2");
            this.colUnitSalary2.DisplayFormat.FormatString = "{0:n2}";
            this.colUnitSalary2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitSalary2.FieldName = "UnitSalary";
            this.colUnitSalary2.Name = "colUnitSalary2";
            this.colUnitSalary2.OptionsColumn.AllowEdit = false;
            this.colUnitSalary2.OptionsColumn.ReadOnly = true;
            this.colTotalSalary2.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colTotalSalary2.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colTotalSalary2, "colTotalSalary2");
            this.colTotalSalary2.DisplayFormat.FormatString = "{0:n2}";
            this.colTotalSalary2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalSalary2.FieldName = "TotalSalary";
            this.colTotalSalary2.Name = "colTotalSalary2";
            this.colTotalSalary2.OptionsColumn.AllowEdit = false;
            this.colTotalSalary2.OptionsColumn.ReadOnly = true;
            this.colUnitCost2.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colUnitCost2.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colUnitCost2, "colUnitCost2");
            this.colUnitCost2.DisplayFormat.FormatString = "{0:n2}";
            this.colUnitCost2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitCost2.FieldName = "UnitCost";
            this.colUnitCost2.Name = "colUnitCost2";
            this.colUnitCost2.OptionsColumn.AllowEdit = false;
            this.colUnitCost2.OptionsColumn.ReadOnly = true;
            this.colTotalCost2.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colTotalCost2.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colTotalCost2, "colTotalCost2");
            this.colTotalCost2.DisplayFormat.FormatString = "{0:n2}";
            this.colTotalCost2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalCost2.FieldName = "TotalCost";
            this.colTotalCost2.Name = "colTotalCost2";
            this.colTotalCost2.OptionsColumn.AllowEdit = false;
            this.colTotalCost2.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.colNotes2, "colNotes2");
            this.colNotes2.ColumnEdit = this.repositoryPopupMemo;
            this.colNotes2.FieldName = "Notes";
            this.colNotes2.Name = "colNotes2";
            resources.ApplyResources(this.repositoryPopupMemo, "repositoryPopupMemo");
            this.repositoryPopupMemo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryPopupMemo.Buttons"))))});
            this.repositoryPopupMemo.Name = "repositoryPopupMemo";
            this.repositoryPopupMemo.ShowIcon = false;
            this.colIsInvoiceAccepted2.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colIsInvoiceAccepted2.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIsInvoiceAccepted2, "colIsInvoiceAccepted2");
            this.colIsInvoiceAccepted2.FieldName = "IsInvoiceAccepted";
            this.colIsInvoiceAccepted2.Name = "colIsInvoiceAccepted2";
            this.colIsInvoiceAccepted2.OptionsColumn.AllowEdit = false;
            this.colIsInvoiceAccepted2.OptionsColumn.ReadOnly = true;
            this.colImportID2.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colImportID2.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colImportID2, "colImportID2");
            this.colImportID2.FieldName = "ImportId";
            this.colImportID2.Name = "colImportID2";
            this.colImportID2.OptionsColumn.AllowEdit = false;
            this.colImportID2.OptionsColumn.ReadOnly = true;
            this.grdcTimework.DataSource = this.bindSrcTimework;
            resources.ApplyResources(this.grdcTimework, "grdcTimework");
            this.grdcTimework.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdcTimework.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdcTimework.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdcTimework.EmbeddedNavigator.Anchor")));
            this.grdcTimework.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdcTimework.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdcTimework.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdcTimework.EmbeddedNavigator.ImeMode")));
            this.grdcTimework.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdcTimework.EmbeddedNavigator.TextLocation")));
            this.grdcTimework.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdcTimework.EmbeddedNavigator.ToolTipIconType")));
            gridLevelNode1.LevelTemplate = this.grdvChildTimework;
            gridLevelNode1.RelationName = "ChildTimework";
            this.grdcTimework.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdcTimework.MainView = this.grdvTimework;
            this.grdcTimework.Name = "grdcTimework";
            this.grdcTimework.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiEditWorkUnitCode,
            this.rpiEditWorkUnitName,
            this.rpiEditWorktimeFrom,
            this.rpiEditWorktimeFrom2,
            this.rpiEditWorktimeTo,
            this.rpiEditProject,
            this.riGridLookUpAddition,
            this.riGridLookUpCostGroup,
            this.riGridLookUpFeecode,
            this.repositoryPopupMemo});
            this.grdcTimework.ShowOnlyPredefinedDetails = true;
            this.grdcTimework.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvTimework,
            this.grdvChildTimework});
            this.bindSrcTimework.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Timework);
            this.grdvTimework.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWorkUnitCode,
            this.colWorkUnitName,
            this.colWorktimeFrom,
            this.colWeekday,
            this.colWorktimeFrom3,
            this.colWorktimeTo,
            this.colFeeCodeID,
            this.colQuantity,
            this.colProjectID,
            this.colCostGroupID,
            this.colAdditionCost,
            this.colUnitSalary,
            this.colTotalSalary,
            this.colUnitCost,
            this.colTotalCost,
            this.colNotes,
            this.colIsInvoiceAccepted,
            this.colImportID1});
            this.grdvTimework.CustomizationFormBounds = new System.Drawing.Rectangle(1158, 496, 208, 191);
            this.grdvTimework.DetailVerticalIndent = 10;
            this.grdvTimework.GridControl = this.grdcTimework;
            this.grdvTimework.Name = "grdvTimework";
            this.grdvTimework.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.grdvTimework.OptionsDetail.AllowExpandEmptyDetails = true;
            this.grdvTimework.OptionsDetail.ShowDetailTabs = false;
            this.grdvTimework.OptionsDetail.SmartDetailExpandButtonMode = DevExpress.XtraGrid.Views.Grid.DetailExpandButtonMode.CheckAllDetails;
            this.grdvTimework.OptionsSelection.MultiSelect = true;
            this.grdvTimework.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grdvTimework.OptionsView.ShowFooter = true;
            this.grdvTimework.OptionsView.ShowGroupPanel = false;
            this.grdvTimework.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdvTimework_CustomDrawCell);
            this.grdvTimework.MasterRowEmpty += new DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventHandler(this.grdvTimework_MasterRowEmpty);
            this.grdvTimework.MasterRowExpanding += new DevExpress.XtraGrid.Views.Grid.MasterRowCanExpandEventHandler(this.grdvTimework_MasterRowExpanding);
            this.grdvTimework.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.grdvTimework_MasterRowGetChildList);
            this.grdvTimework.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.grdvTimework_MasterRowGetRelationName);
            this.grdvTimework.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.grdvTimework_MasterRowGetRelationCount);
            this.grdvTimework.ShownEditor += new System.EventHandler(this.grdvTimework_ShownEditor);
            this.grdvTimework.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.grdvTimework_InvalidRowException);
            this.grdvTimework.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grdvTimework_CustomColumnDisplayText);
            resources.ApplyResources(this.colWorkUnitCode, "colWorkUnitCode");
            this.colWorkUnitCode.ColumnEdit = this.rpiEditWorkUnitCode;
            this.colWorkUnitCode.FieldName = "WorkUnitCode";
            this.colWorkUnitCode.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colWorkUnitCode.Name = "colWorkUnitCode";
            this.colWorkUnitCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colWorkUnitCode.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colWorkUnitCode.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            resources.ApplyResources(this.colWorkUnitName, "colWorkUnitName");
            this.colWorkUnitName.ColumnEdit = this.rpiEditWorkUnitName;
            this.colWorkUnitName.FieldName = "WorkUnitName";
            this.colWorkUnitName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colWorkUnitName.Name = "colWorkUnitName";
            this.colWorkUnitName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colWorkUnitName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colWorkUnitName.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            resources.ApplyResources(this.colWorktimeFrom, "colWorktimeFrom");
            this.colWorktimeFrom.ColumnEdit = this.rpiEditWorktimeFrom;
            this.colWorktimeFrom.FieldName = "WorktimeFrom";
            this.colWorktimeFrom.Name = "colWorktimeFrom";
            this.colWeekday.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colWeekday.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colWeekday, "colWeekday");
            this.colWeekday.FieldName = "Weekday";
            this.colWeekday.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colWeekday.Name = "colWeekday";
            this.colWeekday.OptionsColumn.AllowEdit = false;
            this.colWeekday.OptionsColumn.ReadOnly = true;
            this.colWeekday.UnboundType = DevExpress.Data.UnboundColumnType.String;
            resources.ApplyResources(this.colWorktimeFrom3, "colWorktimeFrom3");
            this.colWorktimeFrom3.ColumnEdit = this.rpiEditWorktimeFrom2;
            this.colWorktimeFrom3.FieldName = "WorktimeFrom";
            this.colWorktimeFrom3.Name = "colWorktimeFrom3";
            resources.ApplyResources(this.colWorktimeTo, "colWorktimeTo");
            this.colWorktimeTo.ColumnEdit = this.rpiEditWorktimeTo;
            this.colWorktimeTo.FieldName = "WorktimeTo";
            this.colWorktimeTo.Name = "colWorktimeTo";
            resources.ApplyResources(this.colFeeCodeID, "colFeeCodeID");
            this.colFeeCodeID.ColumnEdit = this.riGridLookUpFeecode;
            this.colFeeCodeID.FieldName = "FeeCodeId";
            this.colFeeCodeID.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colFeeCodeID.Name = "colFeeCodeID";
            resources.ApplyResources(this.colQuantity, "colQuantity");
            this.colQuantity.DisplayFormat.FormatString = "{0:n2}";
            this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colQuantity.Summary"))), resources.GetString("colQuantity.Summary1"), resources.GetString("colQuantity.Summary2"))});
            resources.ApplyResources(this.colProjectID, "colProjectID");
            this.colProjectID.ColumnEdit = this.rpiEditProject;
            this.colProjectID.FieldName = "ProjectId";
            this.colProjectID.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colProjectID.Name = "colProjectID";
            resources.ApplyResources(this.colCostGroupID, "colCostGroupID");
            this.colCostGroupID.ColumnEdit = this.riGridLookUpCostGroup;
            this.colCostGroupID.FieldName = "CostGroupId";
            this.colCostGroupID.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colCostGroupID.Name = "colCostGroupID";
            resources.ApplyResources(this.colAdditionCost, "colAdditionCost");
            this.colAdditionCost.ColumnEdit = this.riGridLookUpAddition;
            this.colAdditionCost.FieldName = "AdditionId";
            this.colAdditionCost.Name = "colAdditionCost";
            this.colAdditionCost.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colUnitSalary.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colUnitSalary.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colUnitSalary, "colUnitSalary");
            this.colUnitSalary.DisplayFormat.FormatString = "{0:n2}";
            this.colUnitSalary.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitSalary.FieldName = "UnitSalary";
            this.colUnitSalary.Name = "colUnitSalary";
            this.colUnitSalary.OptionsColumn.AllowEdit = false;
            this.colUnitSalary.OptionsColumn.ReadOnly = true;
            this.colTotalSalary.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colTotalSalary.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colTotalSalary, "colTotalSalary");
            this.colTotalSalary.DisplayFormat.FormatString = "{0:n2}";
            this.colTotalSalary.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalSalary.FieldName = "TotalSalary";
            this.colTotalSalary.Name = "colTotalSalary";
            this.colTotalSalary.OptionsColumn.AllowEdit = false;
            this.colTotalSalary.OptionsColumn.ReadOnly = true;
            this.colTotalSalary.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colTotalSalary.Summary"))), resources.GetString("colTotalSalary.Summary1"), resources.GetString("colTotalSalary.Summary2"))});
            this.colUnitCost.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colUnitCost.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colUnitCost, "colUnitCost");
            this.colUnitCost.DisplayFormat.FormatString = "{0:n2}";
            this.colUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitCost.FieldName = "UnitCost";
            this.colUnitCost.Name = "colUnitCost";
            this.colUnitCost.OptionsColumn.AllowEdit = false;
            this.colUnitCost.OptionsColumn.ReadOnly = true;
            this.colTotalCost.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colTotalCost.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colTotalCost, "colTotalCost");
            this.colTotalCost.DisplayFormat.FormatString = "{0:n2}";
            this.colTotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalCost.FieldName = "TotalCost";
            this.colTotalCost.Name = "colTotalCost";
            this.colTotalCost.OptionsColumn.AllowEdit = false;
            this.colTotalCost.OptionsColumn.ReadOnly = true;
            this.colTotalCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colTotalCost.Summary"))), resources.GetString("colTotalCost.Summary1"), resources.GetString("colTotalCost.Summary2"))});
            resources.ApplyResources(this.colNotes, "colNotes");
            this.colNotes.ColumnEdit = this.repositoryPopupMemo;
            this.colNotes.FieldName = "Notes";
            this.colNotes.Name = "colNotes";
            this.colIsInvoiceAccepted.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colIsInvoiceAccepted.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIsInvoiceAccepted, "colIsInvoiceAccepted");
            this.colIsInvoiceAccepted.FieldName = "IsInvoiceAccepted";
            this.colIsInvoiceAccepted.Name = "colIsInvoiceAccepted";
            this.colIsInvoiceAccepted.OptionsColumn.AllowEdit = false;
            this.colIsInvoiceAccepted.OptionsColumn.ReadOnly = true;
            this.colImportID1.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colImportID1.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colImportID1, "colImportID1");
            this.colImportID1.FieldName = "ImportId";
            this.colImportID1.Name = "colImportID1";
            this.colImportID1.OptionsColumn.AllowEdit = false;
            this.colImportID1.OptionsColumn.ReadOnly = true;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.editWorktimeFrom,
            this.editWorktimeTo,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barStaticItem4,
            this.editProject,
            this.barSubItem1,
            this.barSubItem2,
            this.barCheckItem1,
            this.chkTimeRegistrationSettings,
            this.chkPreviousRow,
            this.chkShowOnlyParentItems,
            this.btnExport,
            this.btnPrint,
            this.barButtonItem1,
            this.btnSynchronize,
            this.btnSyncWithSmartDok,
            this.btnSyncWithDitio});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 42;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiEditFilterFrom,
            this.rpiEditFilterTo,
            this.riGridLookUpProjectFilter});
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.editWorktimeFrom, "", false, true, true, 98),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.editWorktimeTo, "", false, true, true, 97),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.editProject, "", false, true, true, 150),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkShowOnlyParentItems),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSynchronize)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Id = 34;
            this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrint_ItemClick);
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Id = 33;
            this.btnExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.ImageOptions.Image")));
            this.btnExport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnExport.ImageOptions.LargeImage")));
            this.btnExport.Name = "btnExport";
            this.btnExport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExport_ItemClick);
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 2;
            this.barStaticItem1.Name = "barStaticItem1";
            resources.ApplyResources(this.editWorktimeFrom, "editWorktimeFrom");
            this.editWorktimeFrom.Edit = this.rpiEditFilterFrom;
            this.editWorktimeFrom.Id = 0;
            this.editWorktimeFrom.Name = "editWorktimeFrom";
            resources.ApplyResources(this.rpiEditFilterFrom, "rpiEditFilterFrom");
            this.rpiEditFilterFrom.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiEditFilterFrom.Buttons"))))});
            this.rpiEditFilterFrom.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiEditFilterFrom.Name = "rpiEditFilterFrom";
            resources.ApplyResources(this.barStaticItem2, "barStaticItem2");
            this.barStaticItem2.Id = 3;
            this.barStaticItem2.Name = "barStaticItem2";
            resources.ApplyResources(this.editWorktimeTo, "editWorktimeTo");
            this.editWorktimeTo.Edit = this.rpiEditFilterTo;
            this.editWorktimeTo.Id = 1;
            this.editWorktimeTo.Name = "editWorktimeTo";
            resources.ApplyResources(this.rpiEditFilterTo, "rpiEditFilterTo");
            this.rpiEditFilterTo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiEditFilterTo.Buttons"))))});
            this.rpiEditFilterTo.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiEditFilterTo.Name = "rpiEditFilterTo";
            resources.ApplyResources(this.barStaticItem4, "barStaticItem4");
            this.barStaticItem4.Id = 7;
            this.barStaticItem4.Name = "barStaticItem4";
            resources.ApplyResources(this.editProject, "editProject");
            this.editProject.Edit = this.riGridLookUpProjectFilter;
            this.editProject.Id = 8;
            this.editProject.Name = "editProject";
            resources.ApplyResources(this.riGridLookUpProjectFilter, "riGridLookUpProjectFilter");
            this.riGridLookUpProjectFilter.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riGridLookUpProjectFilter.Buttons"))))});
            this.riGridLookUpProjectFilter.DataSource = this.bindSrcProject;
            this.riGridLookUpProjectFilter.DisplayMember = "Name";
            this.riGridLookUpProjectFilter.Name = "riGridLookUpProjectFilter";
            this.riGridLookUpProjectFilter.PopupView = this.gridView2;
            this.riGridLookUpProjectFilter.ValueMember = "Id";
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumber1,
            this.colName1});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.colNumber1, "colNumber1");
            this.colNumber1.FieldName = "Number";
            this.colNumber1.Name = "colNumber1";
            resources.ApplyResources(this.colName1, "colName1");
            this.colName1.FieldName = "Name";
            this.colName1.Name = "colName1";
            this.chkShowOnlyParentItems.BindableChecked = true;
            resources.ApplyResources(this.chkShowOnlyParentItems, "chkShowOnlyParentItems");
            this.chkShowOnlyParentItems.Checked = true;
            this.chkShowOnlyParentItems.Id = 28;
            this.chkShowOnlyParentItems.Name = "chkShowOnlyParentItems";
            this.chkShowOnlyParentItems.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkShowOnlyParentItems_CheckedChanged);
            resources.ApplyResources(this.barSubItem2, "barSubItem2");
            this.barSubItem2.Id = 10;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.chkTimeRegistrationSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkPreviousRow)});
            this.barSubItem2.Name = "barSubItem2";
            resources.ApplyResources(this.chkTimeRegistrationSettings, "chkTimeRegistrationSettings");
            this.chkTimeRegistrationSettings.Id = 12;
            this.chkTimeRegistrationSettings.Name = "chkTimeRegistrationSettings";
            this.chkTimeRegistrationSettings.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkTimeRegistrationSettings_CheckedChanged);
            resources.ApplyResources(this.chkPreviousRow, "chkPreviousRow");
            this.chkPreviousRow.Id = 13;
            this.chkPreviousRow.Name = "chkPreviousRow";
            this.chkPreviousRow.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkPreviousRow_CheckedChanged);
            this.barButtonItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 35;
            this.barButtonItem1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.Image")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            resources.ApplyResources(this.btnSynchronize, "btnSynchronize");
            this.btnSynchronize.Id = 39;
            this.btnSynchronize.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSyncWithSmartDok),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSyncWithDitio)});
            this.btnSynchronize.Name = "btnSynchronize";
            resources.ApplyResources(this.btnSyncWithSmartDok, "btnSyncWithSmartDok");
            this.btnSyncWithSmartDok.Id = 40;
            this.btnSyncWithSmartDok.Name = "btnSyncWithSmartDok";
            resources.ApplyResources(this.btnSyncWithDitio, "btnSyncWithDitio");
            this.btnSyncWithDitio.Id = 41;
            this.btnSyncWithDitio.Name = "btnSyncWithDitio";
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Id = 9;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem1)});
            this.barSubItem1.Name = "barSubItem1";
            resources.ApplyResources(this.barCheckItem1, "barCheckItem1");
            this.barCheckItem1.Id = 11;
            this.barCheckItem1.Name = "barCheckItem1";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grdcTimework);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TimeRegistrationView";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.grdvChildTimework)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditWorkUnitCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorkUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditWorkUnitName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorkUnit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditWorktimeFrom.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditWorktimeFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditWorktimeFrom2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditWorktimeTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGridLookUpFeecode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcFeeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGridLookUpCostGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcCostGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGridLookUpAddition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcAdditionalCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPopupMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdcTimework)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTimework)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvTimework)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditFilterFrom.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditFilterFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditFilterTo.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditFilterTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGridLookUpProjectFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraGrid.GridControl grdcTimework;
        private System.Windows.Forms.BindingSource bindSrcTimework;
        private System.Windows.Forms.BindingSource bindSrcFeeCode;
        private System.Windows.Forms.BindingSource bindSrcCostGroup;
        private System.Windows.Forms.BindingSource bindSrcProject;
        private System.Windows.Forms.BindingSource bindSrcWorkUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkUnitCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rpiEditWorkUnitCode;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkUnitName;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rpiEditWorkUnitName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn colWorktimeFrom;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpiEditWorktimeFrom;
        private DevExpress.XtraGrid.Columns.GridColumn colWorktimeFrom3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit rpiEditWorktimeFrom2;
        private DevExpress.XtraGrid.Columns.GridColumn colWorktimeTo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit rpiEditWorktimeTo;
        private DevExpress.XtraGrid.Columns.GridColumn colWeekday;
        private DevExpress.XtraGrid.Columns.GridColumn colFeeCodeID;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectID;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalSalary;
        private DevExpress.XtraGrid.Columns.GridColumn colCostGroupID;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitCost;
        private DevExpress.XtraGrid.Columns.GridColumn colIsInvoiceAccepted;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitSalary;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalCost;
        private DevExpress.XtraGrid.Columns.GridColumn colImportID1;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colType1;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rpiEditProject;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private System.Windows.Forms.BindingSource bindSrcAdditionalCost;
        private DevExpress.XtraGrid.Columns.GridColumn colAdditionCost;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarEditItem editWorktimeFrom;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpiEditFilterFrom;
        private DevExpress.XtraBars.BarEditItem editWorktimeTo;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpiEditFilterTo;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarEditItem editProject;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarCheckItem chkTimeRegistrationSettings;
        private DevExpress.XtraBars.BarCheckItem chkPreviousRow;
        private DevExpress.XtraBars.BarCheckItem chkShowOnlyParentItems;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnExport;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkUnitCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkUnitName2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn colWeekday2;
        private DevExpress.XtraGrid.Columns.GridColumn colFeeCodeID2;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity2;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectID2;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalSalary2;
        private DevExpress.XtraGrid.Columns.GridColumn colCostGroup2;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitCost2;
        private DevExpress.XtraGrid.Columns.GridColumn colIsInvoiceAccepted2;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitSalary2;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalCost2;
        private DevExpress.XtraGrid.Columns.GridColumn colImportID2;
        private DevExpress.XtraGrid.Columns.GridColumn colAdditionCost2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private System.Windows.Forms.BindingSource bindSrcWorkUnit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit riGridLookUpProjectFilter;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit riGridLookUpFeecode;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription1;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit riGridLookUpCostGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit riGridLookUpAddition;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber2;
        private DevExpress.XtraGrid.Columns.GridColumn colType2;
        private DevExpress.XtraGrid.Columns.GridColumn colName2;
        private Misazo.MeldeVan.Controls.GridView grdvTimework;
        private Misazo.MeldeVan.Controls.GridView repositoryItemGridLookUpEdit1View;
        private Misazo.MeldeVan.Controls.GridView gridView1;
        private Misazo.MeldeVan.Controls.GridView gridView3;
        private Misazo.MeldeVan.Controls.GridView grdvChildTimework;
        private Misazo.MeldeVan.Controls.GridView gridView2;
        private Misazo.MeldeVan.Controls.GridView gridView6;
        private Misazo.MeldeVan.Controls.GridView gridView5;
        private Misazo.MeldeVan.Controls.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryPopupMemo;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes2;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraBars.BarSubItem btnSynchronize;
        private DevExpress.XtraBars.BarButtonItem btnSyncWithSmartDok;
        private DevExpress.XtraBars.BarButtonItem btnSyncWithDitio;
    }
}
