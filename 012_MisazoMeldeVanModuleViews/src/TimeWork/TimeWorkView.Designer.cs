namespace Misazo.MeldeVan.Module.Views.TimeWork;

partial class TimeWorkView
{
    private System.ComponentModel.IContainer components;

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
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(TimeWorkView));
        repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        grdcTimework = new DevExpress.XtraGrid.GridControl();
        bindSrcTimework = new System.Windows.Forms.BindingSource(components);
        grdvTimework = new Misazo.MeldeVan.Controls.GridView();
        colPrint = new DevExpress.XtraGrid.Columns.GridColumn();
        colResourceName = new DevExpress.XtraGrid.Columns.GridColumn();
        colCode = new DevExpress.XtraGrid.Columns.GridColumn();
        colName = new DevExpress.XtraGrid.Columns.GridColumn();
        colWorktimeFrom = new DevExpress.XtraGrid.Columns.GridColumn();
        colWorktimeFrom1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colWorktimeTo = new DevExpress.XtraGrid.Columns.GridColumn();
        colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        colQuantityPrinted = new DevExpress.XtraGrid.Columns.GridColumn();
        colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
        rpiEditNotes = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
        colAddition = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        bindSrcAddition = new System.Windows.Forms.BindingSource(components);
        colCostGroupID = new DevExpress.XtraGrid.Columns.GridColumn();
        rpiEditCostGroup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        bindSrcCostGroup = new System.Windows.Forms.BindingSource(components);
        colTotalCost = new DevExpress.XtraGrid.Columns.GridColumn();
        colFeeCode = new DevExpress.XtraGrid.Columns.GridColumn();
        colWorktimeFromPrinted = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
        colWorktimeToPrinted = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
        bindSrcAdditionalCost = new System.Windows.Forms.BindingSource(components);
        colSELECTED = new DevExpress.XtraGrid.Columns.GridColumn();
        colDIM_ADDITIONTYPE = new DevExpress.XtraGrid.Columns.GridColumn();
        colADDITIONNR1 = new DevExpress.XtraGrid.Columns.GridColumn();
        barManager = new DevExpress.XtraBars.BarManager(components);
        bar2 = new DevExpress.XtraBars.Bar();
        btnPrint = new DevExpress.XtraBars.BarButtonItem();
        barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
        editDateFrom = new DevExpress.XtraBars.BarEditItem();
        repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
        editDateTo = new DevExpress.XtraBars.BarEditItem();
        repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        barCheckOnlyInvoice = new DevExpress.XtraBars.BarCheckItem();
        barDockControl1 = new DevExpress.XtraBars.BarDockControl();
        barDockControl2 = new DevExpress.XtraBars.BarDockControl();
        barDockControl3 = new DevExpress.XtraBars.BarDockControl();
        barDockControl4 = new DevExpress.XtraBars.BarDockControl();
        dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
        dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
        dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        bindingSource_FeeCode = new System.Windows.Forms.BindingSource(components);
        gridViewFeeCode = new Misazo.MeldeVan.Controls.GridView();
        colSelected2 = new DevExpress.XtraGrid.Columns.GridColumn();
        colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
        barEditItem3 = new DevExpress.XtraBars.BarEditItem();
        repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
        repositoryItemGridLookUpEdit1View = new Misazo.MeldeVan.Controls.GridView();
        repositoryItemGridLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
        repositoryItemGridLookUpEdit2View = new Misazo.MeldeVan.Controls.GridView();
        colSelected1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        colType = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
        bindSrcOutgoingInvoice = new System.Windows.Forms.BindingSource(components);
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdcTimework).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcTimework).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdvTimework).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditNotes).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAddition).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditCostGroup).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCostGroup).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTimeEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTimeEdit2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAdditionalCost).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
        dockPanel1.SuspendLayout();
        dockPanel1_Container.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindingSource_FeeCode).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridViewFeeCode).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit1View).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit2View).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemPopupContainerEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcOutgoingInvoice).BeginInit();
        SuspendLayout();
        // 
        // repositoryItemCheckEdit1
        // 
        resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // grdcTimework
        // 
        grdcTimework.DataSource = bindSrcTimework;
        resources.ApplyResources(grdcTimework, "grdcTimework");
        grdcTimework.MainView = grdvTimework;
        grdcTimework.Name = "grdcTimework";
        grdcTimework.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { rpiEditNotes, rpiEditCostGroup, repositoryItemLookUpEdit1, repositoryItemTimeEdit1, repositoryItemTimeEdit2 });
        grdcTimework.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvTimework });
        // 
        // bindSrcTimework
        // 
        bindSrcTimework.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Timework);
        // 
        // grdvTimework
        // 
        grdvTimework.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colPrint, colResourceName, colCode, colName, colWorktimeFrom, colWorktimeFrom1, colWorktimeTo, colQuantity, colQuantityPrinted, colNotes, colAddition, colCostGroupID, colTotalCost, colFeeCode, colWorktimeFromPrinted, colWorktimeToPrinted });
        grdvTimework.GridControl = grdcTimework;
        grdvTimework.Name = "grdvTimework";
        grdvTimework.OptionsSelection.MultiSelect = true;
        grdvTimework.OptionsView.ShowDetailButtons = false;
        grdvTimework.OptionsView.ShowFooter = true;
        grdvTimework.ShowingEditor += new System.ComponentModel.CancelEventHandler(grdvTimework_ShowingEditor);
        grdvTimework.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(grdvTimework_CustomUnboundColumnData);
        // 
        // colPrint
        // 
        resources.ApplyResources(colPrint, "colPrint");
        colPrint.FieldName = "Print";
        colPrint.Name = "colPrint";
        // 
        // colResourceName
        // 
        colResourceName.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
        colResourceName.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colResourceName, "colResourceName");
        colResourceName.FieldName = "ResourceName";
        colResourceName.Name = "colResourceName";
        colResourceName.OptionsColumn.AllowEdit = false;
        colResourceName.OptionsColumn.ReadOnly = true;
        // 
        // colCode
        // 
        colCode.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
        colCode.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colCode, "colCode");
        colCode.FieldName = "colCode";
        colCode.Name = "colCode";
        colCode.OptionsColumn.AllowEdit = false;
        colCode.OptionsColumn.ReadOnly = true;
        colCode.UnboundType = DevExpress.Data.UnboundColumnType.String;
        // 
        // colName
        // 
        colName.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
        colName.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colName, "colName");
        colName.FieldName = "WorkerMachineName";
        colName.Name = "colName";
        colName.OptionsColumn.AllowEdit = false;
        colName.OptionsColumn.ReadOnly = true;
        // 
        // colWorktimeFrom
        // 
        colWorktimeFrom.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
        colWorktimeFrom.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colWorktimeFrom, "colWorktimeFrom");
        colWorktimeFrom.DisplayFormat.FormatString = "{0:dd.MM.yyyy}";
        colWorktimeFrom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        colWorktimeFrom.FieldName = "WorktimeFrom";
        colWorktimeFrom.Name = "colWorktimeFrom";
        colWorktimeFrom.OptionsColumn.AllowEdit = false;
        colWorktimeFrom.OptionsColumn.ReadOnly = true;
        // 
        // colWorktimeFrom1
        // 
        colWorktimeFrom1.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
        colWorktimeFrom1.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colWorktimeFrom1, "colWorktimeFrom1");
        colWorktimeFrom1.DisplayFormat.FormatString = "{0:HH:mm}";
        colWorktimeFrom1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        colWorktimeFrom1.FieldName = "WorktimeFrom";
        colWorktimeFrom1.Name = "colWorktimeFrom1";
        colWorktimeFrom1.OptionsColumn.AllowEdit = false;
        colWorktimeFrom1.OptionsColumn.ReadOnly = true;
        // 
        // colWorktimeTo
        // 
        colWorktimeTo.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
        colWorktimeTo.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colWorktimeTo, "colWorktimeTo");
        colWorktimeTo.DisplayFormat.FormatString = "{0:HH:mm}";
        colWorktimeTo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        colWorktimeTo.FieldName = "WorktimeTo";
        colWorktimeTo.Name = "colWorktimeTo";
        colWorktimeTo.OptionsColumn.AllowEdit = false;
        colWorktimeTo.OptionsColumn.ReadOnly = true;
        // 
        // colQuantity
        // 
        colQuantity.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
        colQuantity.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colQuantity, "colQuantity");
        colQuantity.DisplayFormat.FormatString = "{0:n2}";
        colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colQuantity.FieldName = "Quantity";
        colQuantity.Name = "colQuantity";
        colQuantity.OptionsColumn.AllowEdit = false;
        colQuantity.OptionsColumn.ReadOnly = true;
        colQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colQuantity.Summary"), resources.GetString("colQuantity.Summary1"), resources.GetString("colQuantity.Summary2")) });
        // 
        // colQuantityPrinted
        // 
        resources.ApplyResources(colQuantityPrinted, "colQuantityPrinted");
        colQuantityPrinted.DisplayFormat.FormatString = "{0:n2}";
        colQuantityPrinted.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colQuantityPrinted.FieldName = "QuantityPrinted";
        colQuantityPrinted.Name = "colQuantityPrinted";
        colQuantityPrinted.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colQuantityPrinted.Summary"), resources.GetString("colQuantityPrinted.Summary1"), resources.GetString("colQuantityPrinted.Summary2")) });
        // 
        // colNotes
        // 
        resources.ApplyResources(colNotes, "colNotes");
        colNotes.ColumnEdit = rpiEditNotes;
        colNotes.FieldName = "Notes";
        colNotes.Name = "colNotes";
        // 
        // rpiEditNotes
        // 
        resources.ApplyResources(rpiEditNotes, "rpiEditNotes");
        rpiEditNotes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditNotes.Buttons")) });
        rpiEditNotes.Name = "rpiEditNotes";
        rpiEditNotes.ShowIcon = false;
        // 
        // colAddition
        // 
        resources.ApplyResources(colAddition, "colAddition");
        colAddition.ColumnEdit = repositoryItemLookUpEdit1;
        colAddition.FieldName = "AdditionId";
        colAddition.Name = "colAddition";
        // 
        // repositoryItemLookUpEdit1
        // 
        resources.ApplyResources(repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
        repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemLookUpEdit1.Buttons")) });
        repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), resources.GetString("repositoryItemLookUpEdit1.Columns1")) });
        repositoryItemLookUpEdit1.DataSource = bindSrcAddition;
        repositoryItemLookUpEdit1.DisplayMember = "Fullname";
        repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
        repositoryItemLookUpEdit1.ShowFooter = false;
        repositoryItemLookUpEdit1.ShowHeader = false;
        repositoryItemLookUpEdit1.ValueMember = "Id";
        // 
        // bindSrcAddition
        // 
        bindSrcAddition.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Addition);
        // 
        // colCostGroupID
        // 
        resources.ApplyResources(colCostGroupID, "colCostGroupID");
        colCostGroupID.ColumnEdit = rpiEditCostGroup;
        colCostGroupID.FieldName = "CostGroupId";
        colCostGroupID.Name = "colCostGroupID";
        // 
        // rpiEditCostGroup
        // 
        resources.ApplyResources(rpiEditCostGroup, "rpiEditCostGroup");
        rpiEditCostGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditCostGroup.Buttons")) });
        rpiEditCostGroup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("rpiEditCostGroup.Columns"), resources.GetString("rpiEditCostGroup.Columns1"), (int)resources.GetObject("rpiEditCostGroup.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("rpiEditCostGroup.Columns3"), resources.GetString("rpiEditCostGroup.Columns4"), (bool)resources.GetObject("rpiEditCostGroup.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("rpiEditCostGroup.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("rpiEditCostGroup.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("rpiEditCostGroup.Columns8")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("rpiEditCostGroup.Columns9"), resources.GetString("rpiEditCostGroup.Columns10"), (int)resources.GetObject("rpiEditCostGroup.Columns11"), (DevExpress.Utils.FormatType)resources.GetObject("rpiEditCostGroup.Columns12"), resources.GetString("rpiEditCostGroup.Columns13"), (bool)resources.GetObject("rpiEditCostGroup.Columns14"), (DevExpress.Utils.HorzAlignment)resources.GetObject("rpiEditCostGroup.Columns15"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("rpiEditCostGroup.Columns16"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("rpiEditCostGroup.Columns17")) });
        rpiEditCostGroup.DataSource = bindSrcCostGroup;
        rpiEditCostGroup.DisplayMember = "Code";
        rpiEditCostGroup.Name = "rpiEditCostGroup";
        rpiEditCostGroup.ValueMember = "Id";
        // 
        // bindSrcCostGroup
        // 
        bindSrcCostGroup.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.CostGroup);
        // 
        // colTotalCost
        // 
        colTotalCost.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
        colTotalCost.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colTotalCost, "colTotalCost");
        colTotalCost.DisplayFormat.FormatString = "{0:n2}";
        colTotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colTotalCost.FieldName = "TotalCost";
        colTotalCost.Name = "colTotalCost";
        colTotalCost.OptionsColumn.AllowEdit = false;
        colTotalCost.OptionsColumn.ReadOnly = true;
        colTotalCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colTotalCost.Summary"), resources.GetString("colTotalCost.Summary1"), resources.GetString("colTotalCost.Summary2")) });
        // 
        // colFeeCode
        // 
        colFeeCode.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
        colFeeCode.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colFeeCode, "colFeeCode");
        colFeeCode.FieldName = "colFeeCode";
        colFeeCode.Name = "colFeeCode";
        colFeeCode.OptionsColumn.AllowEdit = false;
        colFeeCode.OptionsColumn.ReadOnly = true;
        colFeeCode.UnboundType = DevExpress.Data.UnboundColumnType.String;
        // 
        // colWorktimeFromPrinted
        // 
        resources.ApplyResources(colWorktimeFromPrinted, "colWorktimeFromPrinted");
        colWorktimeFromPrinted.ColumnEdit = repositoryItemTimeEdit1;
        colWorktimeFromPrinted.FieldName = "WorktimeFromPrinted";
        colWorktimeFromPrinted.Name = "colWorktimeFromPrinted";
        // 
        // repositoryItemTimeEdit1
        // 
        resources.ApplyResources(repositoryItemTimeEdit1, "repositoryItemTimeEdit1");
        repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        repositoryItemTimeEdit1.DisplayFormat.FormatString = "{0:HH:mm}";
        repositoryItemTimeEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        repositoryItemTimeEdit1.EditFormat.FormatString = "{0:HH:mm}";
        repositoryItemTimeEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        repositoryItemTimeEdit1.Mask.EditMask = resources.GetString("repositoryItemTimeEdit1.Mask.EditMask");
        repositoryItemTimeEdit1.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("repositoryItemTimeEdit1.Mask.MaskType");
        repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
        // 
        // colWorktimeToPrinted
        // 
        resources.ApplyResources(colWorktimeToPrinted, "colWorktimeToPrinted");
        colWorktimeToPrinted.ColumnEdit = repositoryItemTimeEdit2;
        colWorktimeToPrinted.FieldName = "WorktimeToPrinted";
        colWorktimeToPrinted.Name = "colWorktimeToPrinted";
        // 
        // repositoryItemTimeEdit2
        // 
        resources.ApplyResources(repositoryItemTimeEdit2, "repositoryItemTimeEdit2");
        repositoryItemTimeEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        repositoryItemTimeEdit2.DisplayFormat.FormatString = "{0:HH:mm}";
        repositoryItemTimeEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        repositoryItemTimeEdit2.EditFormat.FormatString = "{0:HH:mm}";
        repositoryItemTimeEdit2.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        repositoryItemTimeEdit2.Mask.EditMask = resources.GetString("repositoryItemTimeEdit2.Mask.EditMask");
        repositoryItemTimeEdit2.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("repositoryItemTimeEdit2.Mask.MaskType");
        repositoryItemTimeEdit2.Name = "repositoryItemTimeEdit2";
        // 
        // bindSrcAdditionalCost
        // 
        bindSrcAdditionalCost.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.AdditionalCost);
        // 
        // colSELECTED
        // 
        colSELECTED.ColumnEdit = repositoryItemCheckEdit1;
        colSELECTED.FieldName = "Selected";
        colSELECTED.Name = "colSELECTED";
        resources.ApplyResources(colSELECTED, "colSELECTED");
        // 
        // colDIM_ADDITIONTYPE
        // 
        resources.ApplyResources(colDIM_ADDITIONTYPE, "colDIM_ADDITIONTYPE");
        colDIM_ADDITIONTYPE.FieldName = "DIM_ADDITIONTYPE";
        colDIM_ADDITIONTYPE.Name = "colDIM_ADDITIONTYPE";
        // 
        // colADDITIONNR1
        // 
        resources.ApplyResources(colADDITIONNR1, "colADDITIONNR1");
        colADDITIONNR1.FieldName = "ADDITIONNR";
        colADDITIONNR1.Name = "colADDITIONNR1";
        // 
        // barManager
        // 
        barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
        barManager.DockControls.Add(barDockControl1);
        barManager.DockControls.Add(barDockControl2);
        barManager.DockControls.Add(barDockControl3);
        barManager.DockControls.Add(barDockControl4);
        barManager.DockManager = dockManager1;
        barManager.Form = this;
        barManager.HideBarsWhenMerging = false;
        barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barStaticItem1, editDateFrom, btnPrint, barStaticItem2, editDateTo, barEditItem3, barCheckOnlyInvoice });
        barManager.MainMenu = bar2;
        barManager.MaxItemId = 13;
        barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemDateEdit1, repositoryItemDateEdit2, repositoryItemLookUpEdit4, repositoryItemGridLookUpEdit1, repositoryItemGridLookUpEdit2, repositoryItemPopupContainerEdit1 });
        // 
        // bar2
        // 
        bar2.BarName = "Main menu";
        bar2.DockCol = 0;
        bar2.DockRow = 0;
        bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, editDateFrom, "", false, true, true, 95),
            new DevExpress.XtraBars.LinkPersistInfo(barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, editDateTo, "", false, true, true, 94),
            new DevExpress.XtraBars.LinkPersistInfo(barCheckOnlyInvoice) });
        bar2.OptionsBar.AllowQuickCustomization = false;
        bar2.OptionsBar.DisableCustomization = true;
        bar2.OptionsBar.DrawDragBorder = false;
        bar2.OptionsBar.MultiLine = true;
        bar2.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar2, "bar2");
        // 
        // btnPrint
        // 
        resources.ApplyResources(btnPrint, "btnPrint");
        btnPrint.Id = 3;
        btnPrint.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPrint.ImageOptions.Image");
        btnPrint.Name = "btnPrint";
        // 
        // barStaticItem1
        // 
        resources.ApplyResources(barStaticItem1, "barStaticItem1");
        barStaticItem1.Id = 0;
        barStaticItem1.Name = "barStaticItem1";
        // 
        // editDateFrom
        // 
        resources.ApplyResources(editDateFrom, "editDateFrom");
        editDateFrom.Edit = repositoryItemDateEdit1;
        editDateFrom.Id = 2;
        editDateFrom.Name = "editDateFrom";
        // 
        // repositoryItemDateEdit1
        // 
        resources.ApplyResources(repositoryItemDateEdit1, "repositoryItemDateEdit1");
        repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDateEdit1.Buttons")) });
        repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
        // 
        // barStaticItem2
        // 
        resources.ApplyResources(barStaticItem2, "barStaticItem2");
        barStaticItem2.Id = 5;
        barStaticItem2.Name = "barStaticItem2";
        // 
        // editDateTo
        // 
        resources.ApplyResources(editDateTo, "editDateTo");
        editDateTo.Edit = repositoryItemDateEdit2;
        editDateTo.Id = 6;
        editDateTo.Name = "editDateTo";
        // 
        // repositoryItemDateEdit2
        // 
        resources.ApplyResources(repositoryItemDateEdit2, "repositoryItemDateEdit2");
        repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDateEdit2.Buttons")) });
        repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
        // 
        // barCheckOnlyInvoice
        // 
        barCheckOnlyInvoice.BindableChecked = true;
        resources.ApplyResources(barCheckOnlyInvoice, "barCheckOnlyInvoice");
        barCheckOnlyInvoice.Checked = true;
        barCheckOnlyInvoice.Id = 12;
        barCheckOnlyInvoice.Name = "barCheckOnlyInvoice";
        // 
        // barDockControl1
        // 
        barDockControl1.CausesValidation = false;
        resources.ApplyResources(barDockControl1, "barDockControl1");
        barDockControl1.Manager = barManager;
        // 
        // barDockControl2
        // 
        barDockControl2.CausesValidation = false;
        resources.ApplyResources(barDockControl2, "barDockControl2");
        barDockControl2.Manager = barManager;
        // 
        // barDockControl3
        // 
        barDockControl3.CausesValidation = false;
        resources.ApplyResources(barDockControl3, "barDockControl3");
        barDockControl3.Manager = barManager;
        // 
        // barDockControl4
        // 
        barDockControl4.CausesValidation = false;
        resources.ApplyResources(barDockControl4, "barDockControl4");
        barDockControl4.Manager = barManager;
        // 
        // dockManager1
        // 
        dockManager1.Form = this;
        dockManager1.MenuManager = barManager;
        dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanel1 });
        dockManager1.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl" });
        // 
        // dockPanel1
        // 
        dockPanel1.Controls.Add(dockPanel1_Container);
        dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        dockPanel1.ID = new System.Guid("a66c35a1-2e8c-4d85-b2d2-7408600c36de");
        resources.ApplyResources(dockPanel1, "dockPanel1");
        dockPanel1.Name = "dockPanel1";
        dockPanel1.OriginalSize = new System.Drawing.Size(200, 200);
        // 
        // dockPanel1_Container
        // 
        dockPanel1_Container.Controls.Add(gridControl1);
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // gridControl1
        // 
        gridControl1.DataSource = bindingSource_FeeCode;
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.MainView = gridViewFeeCode;
        gridControl1.MenuManager = barManager;
        gridControl1.Name = "gridControl1";
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewFeeCode });
        // 
        // bindingSource_FeeCode
        // 
        bindingSource_FeeCode.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.FeeCode);
        // 
        // gridViewFeeCode
        // 
        gridViewFeeCode.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colSelected2, colCode1, colDescription });
        gridViewFeeCode.GridControl = gridControl1;
        gridViewFeeCode.Name = "gridViewFeeCode";
        gridViewFeeCode.OptionsDetail.EnableMasterViewMode = false;
        gridViewFeeCode.OptionsSelection.MultiSelect = true;
        gridViewFeeCode.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
        // 
        // colSelected2
        // 
        resources.ApplyResources(colSelected2, "colSelected2");
        colSelected2.FieldName = "Selected";
        colSelected2.Name = "colSelected2";
        // 
        // colCode1
        // 
        colCode1.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        colCode1.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colCode1, "colCode1");
        colCode1.FieldName = "Code";
        colCode1.Name = "colCode1";
        colCode1.OptionsColumn.AllowEdit = false;
        colCode1.OptionsColumn.AllowFocus = false;
        // 
        // colDescription
        // 
        colDescription.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        colDescription.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colDescription, "colDescription");
        colDescription.FieldName = "Description";
        colDescription.Name = "colDescription";
        colDescription.OptionsColumn.AllowEdit = false;
        colDescription.OptionsColumn.AllowFocus = false;
        // 
        // barEditItem3
        // 
        resources.ApplyResources(barEditItem3, "barEditItem3");
        barEditItem3.Edit = repositoryItemLookUpEdit4;
        barEditItem3.Id = 8;
        barEditItem3.Name = "barEditItem3";
        // 
        // repositoryItemLookUpEdit4
        // 
        resources.ApplyResources(repositoryItemLookUpEdit4, "repositoryItemLookUpEdit4");
        repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemLookUpEdit4.Buttons")) });
        repositoryItemLookUpEdit4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit4.Columns"), resources.GetString("repositoryItemLookUpEdit4.Columns1"), (int)resources.GetObject("repositoryItemLookUpEdit4.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("repositoryItemLookUpEdit4.Columns3"), resources.GetString("repositoryItemLookUpEdit4.Columns4"), (bool)resources.GetObject("repositoryItemLookUpEdit4.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("repositoryItemLookUpEdit4.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("repositoryItemLookUpEdit4.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("repositoryItemLookUpEdit4.Columns8")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit4.Columns9"), resources.GetString("repositoryItemLookUpEdit4.Columns10"), (int)resources.GetObject("repositoryItemLookUpEdit4.Columns11"), (DevExpress.Utils.FormatType)resources.GetObject("repositoryItemLookUpEdit4.Columns12"), resources.GetString("repositoryItemLookUpEdit4.Columns13"), (bool)resources.GetObject("repositoryItemLookUpEdit4.Columns14"), (DevExpress.Utils.HorzAlignment)resources.GetObject("repositoryItemLookUpEdit4.Columns15"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("repositoryItemLookUpEdit4.Columns16"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("repositoryItemLookUpEdit4.Columns17")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit4.Columns18"), resources.GetString("repositoryItemLookUpEdit4.Columns19"), (int)resources.GetObject("repositoryItemLookUpEdit4.Columns20"), (DevExpress.Utils.FormatType)resources.GetObject("repositoryItemLookUpEdit4.Columns21"), resources.GetString("repositoryItemLookUpEdit4.Columns22"), (bool)resources.GetObject("repositoryItemLookUpEdit4.Columns23"), (DevExpress.Utils.HorzAlignment)resources.GetObject("repositoryItemLookUpEdit4.Columns24"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("repositoryItemLookUpEdit4.Columns25"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("repositoryItemLookUpEdit4.Columns26")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit4.Columns27"), resources.GetString("repositoryItemLookUpEdit4.Columns28"), (int)resources.GetObject("repositoryItemLookUpEdit4.Columns29"), (DevExpress.Utils.FormatType)resources.GetObject("repositoryItemLookUpEdit4.Columns30"), resources.GetString("repositoryItemLookUpEdit4.Columns31"), (bool)resources.GetObject("repositoryItemLookUpEdit4.Columns32"), (DevExpress.Utils.HorzAlignment)resources.GetObject("repositoryItemLookUpEdit4.Columns33"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("repositoryItemLookUpEdit4.Columns34"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("repositoryItemLookUpEdit4.Columns35")) });
        repositoryItemLookUpEdit4.DataSource = bindSrcAdditionalCost;
        repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
        // 
        // repositoryItemGridLookUpEdit1
        // 
        resources.ApplyResources(repositoryItemGridLookUpEdit1, "repositoryItemGridLookUpEdit1");
        repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemGridLookUpEdit1.Buttons")) });
        repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
        repositoryItemGridLookUpEdit1.PopupView = repositoryItemGridLookUpEdit1View;
        // 
        // repositoryItemGridLookUpEdit1View
        // 
        repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
        repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
        repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
        // 
        // repositoryItemGridLookUpEdit2
        // 
        resources.ApplyResources(repositoryItemGridLookUpEdit2, "repositoryItemGridLookUpEdit2");
        repositoryItemGridLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemGridLookUpEdit2.Buttons")) });
        repositoryItemGridLookUpEdit2.DataSource = bindSrcAdditionalCost;
        repositoryItemGridLookUpEdit2.DisplayMember = "Name";
        repositoryItemGridLookUpEdit2.Name = "repositoryItemGridLookUpEdit2";
        repositoryItemGridLookUpEdit2.PopupView = repositoryItemGridLookUpEdit2View;
        // 
        // repositoryItemGridLookUpEdit2View
        // 
        repositoryItemGridLookUpEdit2View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colSelected1, colName1, colNumber, colType });
        repositoryItemGridLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        repositoryItemGridLookUpEdit2View.Name = "repositoryItemGridLookUpEdit2View";
        repositoryItemGridLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
        repositoryItemGridLookUpEdit2View.OptionsView.ShowDetailButtons = false;
        repositoryItemGridLookUpEdit2View.OptionsView.ShowGroupPanel = false;
        // 
        // colSelected1
        // 
        resources.ApplyResources(colSelected1, "colSelected1");
        colSelected1.FieldName = "Selected";
        colSelected1.Name = "colSelected1";
        // 
        // colName1
        // 
        resources.ApplyResources(colName1, "colName1");
        colName1.FieldName = "Name";
        colName1.Name = "colName1";
        colName1.OptionsColumn.AllowEdit = false;
        colName1.OptionsColumn.ReadOnly = true;
        // 
        // colNumber
        // 
        resources.ApplyResources(colNumber, "colNumber");
        colNumber.FieldName = "Number";
        colNumber.Name = "colNumber";
        colNumber.OptionsColumn.AllowEdit = false;
        colNumber.OptionsColumn.ReadOnly = true;
        // 
        // colType
        // 
        resources.ApplyResources(colType, "colType");
        colType.FieldName = "Type";
        colType.Name = "colType";
        colType.OptionsColumn.AllowEdit = false;
        colType.OptionsColumn.ReadOnly = true;
        // 
        // repositoryItemPopupContainerEdit1
        // 
        resources.ApplyResources(repositoryItemPopupContainerEdit1, "repositoryItemPopupContainerEdit1");
        repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemPopupContainerEdit1.Buttons")) });
        repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
        // 
        // bindSrcOutgoingInvoice
        // 
        bindSrcOutgoingInvoice.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice);
        // 
        // TimeWorkView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(grdcTimework);
        Controls.Add(dockPanel1);
        Controls.Add(barDockControl3);
        Controls.Add(barDockControl4);
        Controls.Add(barDockControl2);
        Controls.Add(barDockControl1);
        Name = "TimeWorkView";
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdcTimework).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcTimework).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdvTimework).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditNotes).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAddition).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditCostGroup).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCostGroup).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTimeEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTimeEdit2).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAdditionalCost).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2).EndInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
        dockPanel1.ResumeLayout(false);
        dockPanel1_Container.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindingSource_FeeCode).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridViewFeeCode).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit4).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit1View).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit2).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit2View).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemPopupContainerEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcOutgoingInvoice).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private DevExpress.XtraGrid.GridControl grdcTimework;
    private System.Windows.Forms.BindingSource bindSrcTimework;
    private DevExpress.XtraGrid.Columns.GridColumn colSELECTED;
    private DevExpress.XtraGrid.Columns.GridColumn colDIM_ADDITIONTYPE;
    private DevExpress.XtraGrid.Columns.GridColumn colADDITIONNR1;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private System.Windows.Forms.BindingSource bindSrcCostGroup;
    private DevExpress.XtraBars.BarDockControl barDockControl3;
    private DevExpress.XtraBars.BarDockControl barDockControl4;
    private DevExpress.XtraBars.BarDockControl barDockControl2;
    private DevExpress.XtraBars.BarDockControl barDockControl1;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.Bar bar2;
    private DevExpress.XtraBars.BarStaticItem barStaticItem1;
    private DevExpress.XtraBars.BarEditItem editDateFrom;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
    private DevExpress.XtraBars.BarButtonItem btnPrint;
    private DevExpress.XtraBars.BarStaticItem barStaticItem2;
    private DevExpress.XtraBars.BarEditItem editDateTo;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
    private DevExpress.XtraBars.BarEditItem barEditItem3;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
    private System.Windows.Forms.BindingSource bindSrcAdditionalCost;
    private DevExpress.XtraGrid.Columns.GridColumn colCode;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colWorktimeFrom;
    private DevExpress.XtraGrid.Columns.GridColumn colWorktimeFrom1;
    private DevExpress.XtraGrid.Columns.GridColumn colWorktimeTo;
    private DevExpress.XtraGrid.Columns.GridColumn colQuantityPrinted;
    private DevExpress.XtraGrid.Columns.GridColumn colNotes;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiEditNotes;
    private DevExpress.XtraGrid.Columns.GridColumn colCostGroupID;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpiEditCostGroup;
    private DevExpress.XtraGrid.Columns.GridColumn colTotalCost;
    private DevExpress.XtraGrid.Columns.GridColumn colFeeCode;
    private DevExpress.XtraGrid.Columns.GridColumn colWorktimeFromPrinted;
    private DevExpress.XtraGrid.Columns.GridColumn colWorktimeToPrinted;
    private DevExpress.XtraGrid.Columns.GridColumn colPrint;
    private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colAddition;
    private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
    private System.Windows.Forms.BindingSource bindSrcOutgoingInvoice;
    private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
    private DevExpress.XtraGrid.Columns.GridColumn colSelected1;
    private DevExpress.XtraGrid.Columns.GridColumn colName1;
    private DevExpress.XtraGrid.Columns.GridColumn colNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colType;
    private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
    private System.Windows.Forms.BindingSource bindSrcAddition;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
    private DevExpress.XtraGrid.Columns.GridColumn colResourceName;
    private DevExpress.XtraBars.BarCheckItem barCheckOnlyInvoice;
    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private System.Windows.Forms.BindingSource bindingSource_FeeCode;
    private DevExpress.XtraGrid.Columns.GridColumn colSelected2;
    private DevExpress.XtraGrid.Columns.GridColumn colCode1;
    private DevExpress.XtraGrid.Columns.GridColumn colDescription;
    private Misazo.MeldeVan.Controls.GridView grdvTimework;
    private Misazo.MeldeVan.Controls.GridView repositoryItemGridLookUpEdit1View;
    private Misazo.MeldeVan.Controls.GridView repositoryItemGridLookUpEdit2View;
    private Misazo.MeldeVan.Controls.GridView gridViewFeeCode;
}
