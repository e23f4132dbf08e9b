namespace Misazo.MeldeVan.MasterProject.Views.ProjectStatistics;

partial class ProjectStatisticsView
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
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(ProjectStatisticsView));
        DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
        DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
        DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
        DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.LineSeriesView lineSeriesView3 = new DevExpress.XtraCharts.LineSeriesView();
        this.grdcStatistics = new DevExpress.XtraGrid.GridControl();
        this.bindSrcStatistics = new System.Windows.Forms.BindingSource(this.components);
        this.grdvStatistics = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colProjectStatusName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCorrectedPostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdjustedPostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCorrectedContributionMargin = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRealCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRealContributionMargin = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRealContibutionMarginPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colOfferNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colOfferActualDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCreated = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colClosingInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colLastOpenedDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCustomerContactPerson = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCorrectedPostCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsCount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colWorkerCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colMachineCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colInvoiceCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colInvoicePrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colInvoiceCount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsInvoicePrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsInvoiceCount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colWorkerHours = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colMachineHours = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colProducedPostCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCorrectedCalcHoursCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDepositAmount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCalcWorkerHours = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCalcMachineHours = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCalcWorkerCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCalcMachineCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPostCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colContributionMargin = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colMarkupPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCorrectedContributionMarginPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsContributionMargin = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsContributionMarginPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRealHoursCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colProducedCostPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colInvoicedPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAdditionsInvoicedPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
        this.bar1 = new DevExpress.XtraBars.Bar();
        this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
        this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
        this.gridControl5 = new DevExpress.XtraGrid.GridControl();
        this.gridHours = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCalculated = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colTimework = new DevExpress.XtraGrid.Columns.GridColumn();
        this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        this.editOptional = new DevExpress.XtraEditors.TextEdit();
        this.lblInvoicedP = new DevExpress.XtraEditors.LabelControl();
        this.editDepositP = new DevExpress.XtraEditors.TextEdit();
        this.editDeposit = new DevExpress.XtraEditors.TextEdit();
        this.editInvoiced = new DevExpress.XtraEditors.TextEdit();
        this.editTotal = new DevExpress.XtraEditors.TextEdit();
        this.editAdditions = new DevExpress.XtraEditors.TextEdit();
        this.editContract = new DevExpress.XtraEditors.TextEdit();
        this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
        this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
        this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
        this.textUnspecified = new DevExpress.XtraEditors.LabelControl();
        this.itemUnspecified = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)(this.grdcStatistics)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcStatistics)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvStatistics)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
        this.panelControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridHours)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
        this.layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.editOptional.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.editDepositP.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.editDeposit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.editInvoiced.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.editTotal.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.editAdditions.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.editContract.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
        this.panelControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
        this.panelControl3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemUnspecified)).BeginInit();
        this.SuspendLayout();
        // 
        // grdcStatistics
        // 
        this.grdcStatistics.DataSource = this.bindSrcStatistics;
        resources.ApplyResources(this.grdcStatistics, "grdcStatistics");
        this.grdcStatistics.MainView = this.grdvStatistics;
        this.grdcStatistics.Name = "grdcStatistics";
        this.grdcStatistics.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.grdvStatistics});
        // 
        // bindSrcStatistics
        // 
        this.bindSrcStatistics.DataSource = typeof(Misazo.MeldeVan.Application.Common.Models.ProjectStatisticsItem);
        // 
        // grdvStatistics
        // 
        this.grdvStatistics.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colProjectStatusName,
        this.colName,
        this.colNumber,
        this.colCorrectedPostPrice,
        this.colAdjustedPostPrice,
        this.colCorrectedContributionMargin,
        this.colRealCost,
        this.colRealContributionMargin,
        this.colRealContibutionMarginPercent,
        this.colOfferNumber,
        this.colStartDate,
        this.colEndDate,
        this.colOfferActualDate,
        this.colCreated,
        this.colNotes,
        this.colClosingInvoiceDate,
        this.colLastOpenedDate,
        this.colCustomerContactPerson,
        this.colAdditionsCost,
        this.colCorrectedPostCost,
        this.colAdditionsPrice,
        this.colAdditionsCount,
        this.colWorkerCost,
        this.colMachineCost,
        this.colInvoiceCost,
        this.colInvoicePrice,
        this.colInvoiceCount,
        this.colAdditionsInvoicePrice,
        this.colAdditionsInvoiceCount,
        this.colWorkerHours,
        this.colMachineHours,
        this.colProducedPostCost,
        this.colCorrectedCalcHoursCost,
        this.colDepositAmount,
        this.colCalcWorkerHours,
        this.colCalcMachineHours,
        this.colCalcWorkerCost,
        this.colCalcMachineCost,
        this.colPostCost,
        this.colContributionMargin,
        this.colMarkupPercent,
        this.colCorrectedContributionMarginPercent,
        this.colAdditionsContributionMargin,
        this.colAdditionsContributionMarginPercent,
        this.colRealHoursCost,
        this.colProducedCostPercent,
        this.colInvoicedPercent,
        this.colAdditionsInvoicedPercent});
        this.grdvStatistics.GridControl = this.grdcStatistics;
        this.grdvStatistics.Name = "grdvStatistics";
        this.grdvStatistics.OptionsBehavior.Editable = false;
        this.grdvStatistics.OptionsView.ShowDetailButtons = false;
        this.grdvStatistics.OptionsView.ShowGroupPanel = false;
        // 
        // colProjectStatusName
        // 
        resources.ApplyResources(this.colProjectStatusName, "colProjectStatusName");
        this.colProjectStatusName.FieldName = "ProjectStatusName";
        this.colProjectStatusName.Name = "colProjectStatusName";
        this.colProjectStatusName.OptionsColumn.ReadOnly = true;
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
        this.colNumber.DisplayFormat.FormatString = "n0";
        this.colNumber.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colNumber.FieldName = "Number";
        this.colNumber.Name = "colNumber";
        // 
        // colCorrectedPostPrice
        // 
        resources.ApplyResources(this.colCorrectedPostPrice, "colCorrectedPostPrice");
        this.colCorrectedPostPrice.DisplayFormat.FormatString = "n2";
        this.colCorrectedPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colCorrectedPostPrice.FieldName = "CorrectedPostPrice";
        this.colCorrectedPostPrice.Name = "colCorrectedPostPrice";
        this.colCorrectedPostPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCorrectedPostPrice.Summary"))), resources.GetString("colCorrectedPostPrice.Summary1"), resources.GetString("colCorrectedPostPrice.Summary2"))});
        // 
        // colAdjustedPostPrice
        // 
        resources.ApplyResources(this.colAdjustedPostPrice, "colAdjustedPostPrice");
        this.colAdjustedPostPrice.DisplayFormat.FormatString = "n2";
        this.colAdjustedPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colAdjustedPostPrice.FieldName = "AdjustedPostPrice";
        this.colAdjustedPostPrice.Name = "colAdjustedPostPrice";
        this.colAdjustedPostPrice.OptionsColumn.ReadOnly = true;
        this.colAdjustedPostPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colAdjustedPostPrice.Summary"))), resources.GetString("colAdjustedPostPrice.Summary1"), resources.GetString("colAdjustedPostPrice.Summary2"))});
        // 
        // colCorrectedContributionMargin
        // 
        resources.ApplyResources(this.colCorrectedContributionMargin, "colCorrectedContributionMargin");
        this.colCorrectedContributionMargin.DisplayFormat.FormatString = "n2";
        this.colCorrectedContributionMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colCorrectedContributionMargin.FieldName = "CorrectedContributionMargin";
        this.colCorrectedContributionMargin.Name = "colCorrectedContributionMargin";
        this.colCorrectedContributionMargin.OptionsColumn.ReadOnly = true;
        this.colCorrectedContributionMargin.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCorrectedContributionMargin.Summary"))), resources.GetString("colCorrectedContributionMargin.Summary1"), resources.GetString("colCorrectedContributionMargin.Summary2"))});
        // 
        // colRealCost
        // 
        resources.ApplyResources(this.colRealCost, "colRealCost");
        this.colRealCost.DisplayFormat.FormatString = "n2";
        this.colRealCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colRealCost.FieldName = "RealCost";
        this.colRealCost.Name = "colRealCost";
        this.colRealCost.OptionsColumn.ReadOnly = true;
        this.colRealCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colRealCost.Summary"))), resources.GetString("colRealCost.Summary1"), resources.GetString("colRealCost.Summary2"))});
        // 
        // colRealContributionMargin
        // 
        resources.ApplyResources(this.colRealContributionMargin, "colRealContributionMargin");
        this.colRealContributionMargin.DisplayFormat.FormatString = "n2";
        this.colRealContributionMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colRealContributionMargin.FieldName = "RealContributionMargin";
        this.colRealContributionMargin.Name = "colRealContributionMargin";
        this.colRealContributionMargin.OptionsColumn.ReadOnly = true;
        this.colRealContributionMargin.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colRealContributionMargin.Summary"))), resources.GetString("colRealContributionMargin.Summary1"), resources.GetString("colRealContributionMargin.Summary2"))});
        // 
        // colRealContibutionMarginPercent
        // 
        resources.ApplyResources(this.colRealContibutionMarginPercent, "colRealContibutionMarginPercent");
        this.colRealContibutionMarginPercent.DisplayFormat.FormatString = "n2";
        this.colRealContibutionMarginPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colRealContibutionMarginPercent.FieldName = "RealContibutionMarginPercent";
        this.colRealContibutionMarginPercent.Name = "colRealContibutionMarginPercent";
        this.colRealContibutionMarginPercent.OptionsColumn.ReadOnly = true;
        this.colRealContibutionMarginPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colRealContibutionMarginPercent.Summary"))), resources.GetString("colRealContibutionMarginPercent.Summary1"), resources.GetString("colRealContibutionMarginPercent.Summary2"))});
        // 
        // colOfferNumber
        // 
        resources.ApplyResources(this.colOfferNumber, "colOfferNumber");
        this.colOfferNumber.FieldName = "OfferNumber";
        this.colOfferNumber.Name = "colOfferNumber";
        // 
        // colStartDate
        // 
        resources.ApplyResources(this.colStartDate, "colStartDate");
        this.colStartDate.FieldName = "StartDate";
        this.colStartDate.Name = "colStartDate";
        // 
        // colEndDate
        // 
        resources.ApplyResources(this.colEndDate, "colEndDate");
        this.colEndDate.FieldName = "EndDate";
        this.colEndDate.Name = "colEndDate";
        // 
        // colOfferActualDate
        // 
        resources.ApplyResources(this.colOfferActualDate, "colOfferActualDate");
        this.colOfferActualDate.FieldName = "OfferActualDate";
        this.colOfferActualDate.Name = "colOfferActualDate";
        // 
        // colCreated
        // 
        resources.ApplyResources(this.colCreated, "colCreated");
        this.colCreated.FieldName = "Created";
        this.colCreated.Name = "colCreated";
        // 
        // colNotes
        // 
        resources.ApplyResources(this.colNotes, "colNotes");
        this.colNotes.FieldName = "Notes";
        this.colNotes.Name = "colNotes";
        // 
        // colClosingInvoiceDate
        // 
        resources.ApplyResources(this.colClosingInvoiceDate, "colClosingInvoiceDate");
        this.colClosingInvoiceDate.FieldName = "ClosingInvoiceDate";
        this.colClosingInvoiceDate.Name = "colClosingInvoiceDate";
        // 
        // colLastOpenedDate
        // 
        resources.ApplyResources(this.colLastOpenedDate, "colLastOpenedDate");
        this.colLastOpenedDate.FieldName = "LastOpenedDate";
        this.colLastOpenedDate.Name = "colLastOpenedDate";
        // 
        // colCustomerContactPerson
        // 
        resources.ApplyResources(this.colCustomerContactPerson, "colCustomerContactPerson");
        this.colCustomerContactPerson.FieldName = "CustomerContactPerson";
        this.colCustomerContactPerson.Name = "colCustomerContactPerson";
        // 
        // colAdditionsCost
        // 
        resources.ApplyResources(this.colAdditionsCost, "colAdditionsCost");
        this.colAdditionsCost.DisplayFormat.FormatString = "n2";
        this.colAdditionsCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colAdditionsCost.FieldName = "AdditionsCost";
        this.colAdditionsCost.Name = "colAdditionsCost";
        this.colAdditionsCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colAdditionsCost.Summary"))), resources.GetString("colAdditionsCost.Summary1"), resources.GetString("colAdditionsCost.Summary2"))});
        // 
        // colCorrectedPostCost
        // 
        resources.ApplyResources(this.colCorrectedPostCost, "colCorrectedPostCost");
        this.colCorrectedPostCost.DisplayFormat.FormatString = "n2";
        this.colCorrectedPostCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colCorrectedPostCost.FieldName = "CorrectedPostCost";
        this.colCorrectedPostCost.Name = "colCorrectedPostCost";
        this.colCorrectedPostCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCorrectedPostCost.Summary"))), resources.GetString("colCorrectedPostCost.Summary1"), resources.GetString("colCorrectedPostCost.Summary2"))});
        // 
        // colAdditionsPrice
        // 
        resources.ApplyResources(this.colAdditionsPrice, "colAdditionsPrice");
        this.colAdditionsPrice.DisplayFormat.FormatString = "n2";
        this.colAdditionsPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colAdditionsPrice.FieldName = "AdditionsPrice";
        this.colAdditionsPrice.Name = "colAdditionsPrice";
        this.colAdditionsPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colAdditionsPrice.Summary"))), resources.GetString("colAdditionsPrice.Summary1"), resources.GetString("colAdditionsPrice.Summary2"))});
        // 
        // colAdditionsCount
        // 
        resources.ApplyResources(this.colAdditionsCount, "colAdditionsCount");
        this.colAdditionsCount.DisplayFormat.FormatString = "n2";
        this.colAdditionsCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colAdditionsCount.FieldName = "AdditionsCount";
        this.colAdditionsCount.Name = "colAdditionsCount";
        this.colAdditionsCount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colAdditionsCount.Summary"))), resources.GetString("colAdditionsCount.Summary1"), resources.GetString("colAdditionsCount.Summary2"))});
        // 
        // colWorkerCost
        // 
        resources.ApplyResources(this.colWorkerCost, "colWorkerCost");
        this.colWorkerCost.DisplayFormat.FormatString = "n2";
        this.colWorkerCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colWorkerCost.FieldName = "WorkerCost";
        this.colWorkerCost.Name = "colWorkerCost";
        this.colWorkerCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colWorkerCost.Summary"))), resources.GetString("colWorkerCost.Summary1"), resources.GetString("colWorkerCost.Summary2"))});
        // 
        // colMachineCost
        // 
        resources.ApplyResources(this.colMachineCost, "colMachineCost");
        this.colMachineCost.DisplayFormat.FormatString = "n2";
        this.colMachineCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colMachineCost.FieldName = "MachineCost";
        this.colMachineCost.Name = "colMachineCost";
        this.colMachineCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colMachineCost.Summary"))), resources.GetString("colMachineCost.Summary1"), resources.GetString("colMachineCost.Summary2"))});
        // 
        // colInvoiceCost
        // 
        resources.ApplyResources(this.colInvoiceCost, "colInvoiceCost");
        this.colInvoiceCost.DisplayFormat.FormatString = "n2";
        this.colInvoiceCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colInvoiceCost.FieldName = "InvoiceCost";
        this.colInvoiceCost.Name = "colInvoiceCost";
        this.colInvoiceCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colInvoiceCost.Summary"))), resources.GetString("colInvoiceCost.Summary1"), resources.GetString("colInvoiceCost.Summary2"))});
        // 
        // colInvoicePrice
        // 
        resources.ApplyResources(this.colInvoicePrice, "colInvoicePrice");
        this.colInvoicePrice.DisplayFormat.FormatString = "n2";
        this.colInvoicePrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colInvoicePrice.FieldName = "InvoicePrice";
        this.colInvoicePrice.Name = "colInvoicePrice";
        this.colInvoicePrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colInvoicePrice.Summary"))), resources.GetString("colInvoicePrice.Summary1"), resources.GetString("colInvoicePrice.Summary2"))});
        // 
        // colInvoiceCount
        // 
        resources.ApplyResources(this.colInvoiceCount, "colInvoiceCount");
        this.colInvoiceCount.FieldName = "InvoiceCount";
        this.colInvoiceCount.Name = "colInvoiceCount";
        this.colInvoiceCount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colInvoiceCount.Summary"))), resources.GetString("colInvoiceCount.Summary1"), resources.GetString("colInvoiceCount.Summary2"))});
        // 
        // colAdditionsInvoicePrice
        // 
        resources.ApplyResources(this.colAdditionsInvoicePrice, "colAdditionsInvoicePrice");
        this.colAdditionsInvoicePrice.DisplayFormat.FormatString = "n2";
        this.colAdditionsInvoicePrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colAdditionsInvoicePrice.FieldName = "AdditionsInvoicePrice";
        this.colAdditionsInvoicePrice.Name = "colAdditionsInvoicePrice";
        this.colAdditionsInvoicePrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colAdditionsInvoicePrice.Summary"))), resources.GetString("colAdditionsInvoicePrice.Summary1"), resources.GetString("colAdditionsInvoicePrice.Summary2"))});
        // 
        // colAdditionsInvoiceCount
        // 
        resources.ApplyResources(this.colAdditionsInvoiceCount, "colAdditionsInvoiceCount");
        this.colAdditionsInvoiceCount.FieldName = "AdditionsInvoiceCount";
        this.colAdditionsInvoiceCount.Name = "colAdditionsInvoiceCount";
        this.colAdditionsInvoiceCount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colAdditionsInvoiceCount.Summary"))), resources.GetString("colAdditionsInvoiceCount.Summary1"), resources.GetString("colAdditionsInvoiceCount.Summary2"))});
        // 
        // colWorkerHours
        // 
        resources.ApplyResources(this.colWorkerHours, "colWorkerHours");
        this.colWorkerHours.DisplayFormat.FormatString = "n2";
        this.colWorkerHours.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colWorkerHours.FieldName = "WorkerHours";
        this.colWorkerHours.Name = "colWorkerHours";
        this.colWorkerHours.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colWorkerHours.Summary"))), resources.GetString("colWorkerHours.Summary1"), resources.GetString("colWorkerHours.Summary2"))});
        // 
        // colMachineHours
        // 
        resources.ApplyResources(this.colMachineHours, "colMachineHours");
        this.colMachineHours.DisplayFormat.FormatString = "n2";
        this.colMachineHours.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colMachineHours.FieldName = "MachineHours";
        this.colMachineHours.Name = "colMachineHours";
        this.colMachineHours.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colMachineHours.Summary"))), resources.GetString("colMachineHours.Summary1"), resources.GetString("colMachineHours.Summary2"))});
        // 
        // colProducedPostCost
        // 
        resources.ApplyResources(this.colProducedPostCost, "colProducedPostCost");
        this.colProducedPostCost.DisplayFormat.FormatString = "n2";
        this.colProducedPostCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colProducedPostCost.FieldName = "ProducedPostCost";
        this.colProducedPostCost.Name = "colProducedPostCost";
        this.colProducedPostCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colProducedPostCost.Summary"))), resources.GetString("colProducedPostCost.Summary1"), resources.GetString("colProducedPostCost.Summary2"))});
        // 
        // colCorrectedCalcHoursCost
        // 
        resources.ApplyResources(this.colCorrectedCalcHoursCost, "colCorrectedCalcHoursCost");
        this.colCorrectedCalcHoursCost.DisplayFormat.FormatString = "n2";
        this.colCorrectedCalcHoursCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colCorrectedCalcHoursCost.FieldName = "CorrectedCalcHoursCost";
        this.colCorrectedCalcHoursCost.Name = "colCorrectedCalcHoursCost";
        this.colCorrectedCalcHoursCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCorrectedCalcHoursCost.Summary"))), resources.GetString("colCorrectedCalcHoursCost.Summary1"), resources.GetString("colCorrectedCalcHoursCost.Summary2"))});
        // 
        // colDepositAmount
        // 
        resources.ApplyResources(this.colDepositAmount, "colDepositAmount");
        this.colDepositAmount.DisplayFormat.FormatString = "n2";
        this.colDepositAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colDepositAmount.FieldName = "DepositAmount";
        this.colDepositAmount.Name = "colDepositAmount";
        this.colDepositAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colDepositAmount.Summary"))), resources.GetString("colDepositAmount.Summary1"), resources.GetString("colDepositAmount.Summary2"))});
        // 
        // colCalcWorkerHours
        // 
        resources.ApplyResources(this.colCalcWorkerHours, "colCalcWorkerHours");
        this.colCalcWorkerHours.DisplayFormat.FormatString = "n2";
        this.colCalcWorkerHours.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colCalcWorkerHours.FieldName = "CalcWorkerHours";
        this.colCalcWorkerHours.Name = "colCalcWorkerHours";
        this.colCalcWorkerHours.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCalcWorkerHours.Summary"))), resources.GetString("colCalcWorkerHours.Summary1"), resources.GetString("colCalcWorkerHours.Summary2"))});
        // 
        // colCalcMachineHours
        // 
        resources.ApplyResources(this.colCalcMachineHours, "colCalcMachineHours");
        this.colCalcMachineHours.DisplayFormat.FormatString = "n2";
        this.colCalcMachineHours.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colCalcMachineHours.FieldName = "CalcMachineHours";
        this.colCalcMachineHours.Name = "colCalcMachineHours";
        this.colCalcMachineHours.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCalcMachineHours.Summary"))), resources.GetString("colCalcMachineHours.Summary1"), resources.GetString("colCalcMachineHours.Summary2"))});
        // 
        // colCalcWorkerCost
        // 
        resources.ApplyResources(this.colCalcWorkerCost, "colCalcWorkerCost");
        this.colCalcWorkerCost.DisplayFormat.FormatString = "n2";
        this.colCalcWorkerCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colCalcWorkerCost.FieldName = "CalcWorkerCost";
        this.colCalcWorkerCost.Name = "colCalcWorkerCost";
        this.colCalcWorkerCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCalcWorkerCost.Summary"))), resources.GetString("colCalcWorkerCost.Summary1"), resources.GetString("colCalcWorkerCost.Summary2"))});
        // 
        // colCalcMachineCost
        // 
        resources.ApplyResources(this.colCalcMachineCost, "colCalcMachineCost");
        this.colCalcMachineCost.DisplayFormat.FormatString = "n2";
        this.colCalcMachineCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colCalcMachineCost.FieldName = "CalcMachineCost";
        this.colCalcMachineCost.Name = "colCalcMachineCost";
        this.colCalcMachineCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCalcMachineCost.Summary"))), resources.GetString("colCalcMachineCost.Summary1"), resources.GetString("colCalcMachineCost.Summary2"))});
        // 
        // colPostCost
        // 
        resources.ApplyResources(this.colPostCost, "colPostCost");
        this.colPostCost.DisplayFormat.FormatString = "n2";
        this.colPostCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colPostCost.FieldName = "PostCost";
        this.colPostCost.Name = "colPostCost";
        this.colPostCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPostCost.Summary"))), resources.GetString("colPostCost.Summary1"), resources.GetString("colPostCost.Summary2"))});
        // 
        // colContributionMargin
        // 
        resources.ApplyResources(this.colContributionMargin, "colContributionMargin");
        this.colContributionMargin.DisplayFormat.FormatString = "n2";
        this.colContributionMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colContributionMargin.FieldName = "ContributionMargin";
        this.colContributionMargin.Name = "colContributionMargin";
        this.colContributionMargin.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colContributionMargin.Summary"))), resources.GetString("colContributionMargin.Summary1"), resources.GetString("colContributionMargin.Summary2"))});
        // 
        // colMarkupPercent
        // 
        resources.ApplyResources(this.colMarkupPercent, "colMarkupPercent");
        this.colMarkupPercent.DisplayFormat.FormatString = "n2";
        this.colMarkupPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colMarkupPercent.FieldName = "MarkupPercent";
        this.colMarkupPercent.Name = "colMarkupPercent";
        this.colMarkupPercent.OptionsColumn.ReadOnly = true;
        this.colMarkupPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colMarkupPercent.Summary"))), resources.GetString("colMarkupPercent.Summary1"), resources.GetString("colMarkupPercent.Summary2"))});
        // 
        // colCorrectedContributionMarginPercent
        // 
        resources.ApplyResources(this.colCorrectedContributionMarginPercent, "colCorrectedContributionMarginPercent");
        this.colCorrectedContributionMarginPercent.DisplayFormat.FormatString = "n2";
        this.colCorrectedContributionMarginPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colCorrectedContributionMarginPercent.FieldName = "CorrectedContributionMarginPercent";
        this.colCorrectedContributionMarginPercent.Name = "colCorrectedContributionMarginPercent";
        this.colCorrectedContributionMarginPercent.OptionsColumn.ReadOnly = true;
        this.colCorrectedContributionMarginPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCorrectedContributionMarginPercent.Summary"))), resources.GetString("colCorrectedContributionMarginPercent.Summary1"), resources.GetString("colCorrectedContributionMarginPercent.Summary2"))});
        // 
        // colAdditionsContributionMargin
        // 
        resources.ApplyResources(this.colAdditionsContributionMargin, "colAdditionsContributionMargin");
        this.colAdditionsContributionMargin.DisplayFormat.FormatString = "n2";
        this.colAdditionsContributionMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colAdditionsContributionMargin.FieldName = "AdditionsContributionMargin";
        this.colAdditionsContributionMargin.Name = "colAdditionsContributionMargin";
        this.colAdditionsContributionMargin.OptionsColumn.ReadOnly = true;
        this.colAdditionsContributionMargin.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colAdditionsContributionMargin.Summary"))), resources.GetString("colAdditionsContributionMargin.Summary1"), resources.GetString("colAdditionsContributionMargin.Summary2"))});
        // 
        // colAdditionsContributionMarginPercent
        // 
        resources.ApplyResources(this.colAdditionsContributionMarginPercent, "colAdditionsContributionMarginPercent");
        this.colAdditionsContributionMarginPercent.DisplayFormat.FormatString = "n2";
        this.colAdditionsContributionMarginPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colAdditionsContributionMarginPercent.FieldName = "AdditionsContributionMarginPercent";
        this.colAdditionsContributionMarginPercent.Name = "colAdditionsContributionMarginPercent";
        this.colAdditionsContributionMarginPercent.OptionsColumn.ReadOnly = true;
        this.colAdditionsContributionMarginPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colAdditionsContributionMarginPercent.Summary"))), resources.GetString("colAdditionsContributionMarginPercent.Summary1"), resources.GetString("colAdditionsContributionMarginPercent.Summary2"))});
        // 
        // colRealHoursCost
        // 
        resources.ApplyResources(this.colRealHoursCost, "colRealHoursCost");
        this.colRealHoursCost.DisplayFormat.FormatString = "n2";
        this.colRealHoursCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colRealHoursCost.FieldName = "RealHoursCost";
        this.colRealHoursCost.Name = "colRealHoursCost";
        this.colRealHoursCost.OptionsColumn.ReadOnly = true;
        this.colRealHoursCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colRealHoursCost.Summary"))), resources.GetString("colRealHoursCost.Summary1"), resources.GetString("colRealHoursCost.Summary2"))});
        // 
        // colProducedCostPercent
        // 
        resources.ApplyResources(this.colProducedCostPercent, "colProducedCostPercent");
        this.colProducedCostPercent.DisplayFormat.FormatString = "n2";
        this.colProducedCostPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colProducedCostPercent.FieldName = "ProducedCostPercent";
        this.colProducedCostPercent.Name = "colProducedCostPercent";
        this.colProducedCostPercent.OptionsColumn.ReadOnly = true;
        this.colProducedCostPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colProducedCostPercent.Summary"))), resources.GetString("colProducedCostPercent.Summary1"), resources.GetString("colProducedCostPercent.Summary2"))});
        // 
        // colInvoicedPercent
        // 
        resources.ApplyResources(this.colInvoicedPercent, "colInvoicedPercent");
        this.colInvoicedPercent.DisplayFormat.FormatString = "n2";
        this.colInvoicedPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colInvoicedPercent.FieldName = "InvoicedPercent";
        this.colInvoicedPercent.Name = "colInvoicedPercent";
        this.colInvoicedPercent.OptionsColumn.ReadOnly = true;
        this.colInvoicedPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colInvoicedPercent.Summary"))), resources.GetString("colInvoicedPercent.Summary1"), resources.GetString("colInvoicedPercent.Summary2"))});
        // 
        // colAdditionsInvoicedPercent
        // 
        resources.ApplyResources(this.colAdditionsInvoicedPercent, "colAdditionsInvoicedPercent");
        this.colAdditionsInvoicedPercent.DisplayFormat.FormatString = "n2";
        this.colAdditionsInvoicedPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colAdditionsInvoicedPercent.FieldName = "AdditionsInvoicedPercent";
        this.colAdditionsInvoicedPercent.Name = "colAdditionsInvoicedPercent";
        this.colAdditionsInvoicedPercent.OptionsColumn.ReadOnly = true;
        this.colAdditionsInvoicedPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colAdditionsInvoicedPercent.Summary"))), resources.GetString("colAdditionsInvoicedPercent.Summary1"), resources.GetString("colAdditionsInvoicedPercent.Summary2"))});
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
        this.btnRefresh});
        this.barManager1.MaxItemId = 2;
        // 
        // bar1
        // 
        this.bar1.BarItemHorzIndent = 10;
        this.bar1.BarName = "Tools";
        this.bar1.DockCol = 0;
        this.bar1.DockRow = 0;
        this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh)});
        this.bar1.OptionsBar.AllowQuickCustomization = false;
        this.bar1.OptionsBar.DisableCustomization = true;
        this.bar1.OptionsBar.DrawDragBorder = false;
        this.bar1.OptionsBar.MultiLine = true;
        this.bar1.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(this.bar1, "bar1");
        // 
        // btnRefresh
        // 
        this.btnRefresh.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        this.btnRefresh.Id = 1;
        this.btnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.ImageOptions.Image")));
        this.btnRefresh.Name = "btnRefresh";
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
        // chartControl1
        // 
        xyDiagram1.AxisX.Label.TextPattern = "{A:MMM yyyy}";
        xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
        this.chartControl1.Diagram = xyDiagram1;
        resources.ApplyResources(this.chartControl1, "chartControl1");
        this.chartControl1.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("chartControl1.Legend.AlignmentHorizontal")));
        this.chartControl1.Legend.Name = "Default Legend";
        this.chartControl1.Name = "chartControl1";
        series1.ArgumentDataMember = "Key";
        resources.ApplyResources(series1, "series4");
        series1.SeriesID = 0;
        series1.ValueDataMembersSerializable = "Value";
        series1.View = lineSeriesView1;
        series2.ArgumentDataMember = "Key";
        resources.ApplyResources(series2, "series5");
        series2.SeriesID = 1;
        series2.ValueDataMembersSerializable = "Value";
        series2.View = lineSeriesView2;
        series3.ArgumentDataMember = "Date";
        resources.ApplyResources(series3, "series6");
        series3.SeriesID = 2;
        series3.ValueDataMembersSerializable = "AfterDepositTotalAmount";
        series3.View = lineSeriesView3;
        series3.Visible = false;
        this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2,
        series3};
        // 
        // panelControl1
        // 
        this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelControl1.Controls.Add(this.layoutControl1);
        resources.ApplyResources(this.panelControl1, "panelControl1");
        this.panelControl1.Name = "panelControl1";
        // 
        // gridControl5
        // 
        resources.ApplyResources(this.gridControl5, "gridControl5");
        this.gridControl5.MainView = this.gridHours;
        this.gridControl5.Name = "gridControl5";
        this.gridControl5.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridHours});
        // 
        // gridHours
        // 
        this.gridHours.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colType,
        this.colCalculated,
        this.colTimework});
        this.gridHours.GridControl = this.gridControl5;
        this.gridHours.Name = "gridHours";
        this.gridHours.OptionsBehavior.Editable = false;
        this.gridHours.OptionsCustomization.AllowSort = false;
        this.gridHours.OptionsDetail.EnableMasterViewMode = false;
        this.gridHours.OptionsView.ShowGroupPanel = false;
        this.gridHours.OptionsView.ShowIndicator = false;
        // 
        // colType
        // 
        resources.ApplyResources(this.colType, "colType");
        this.colType.FieldName = "colType";
        this.colType.Name = "colType";
        this.colType.UnboundDataType = typeof(string);
        // 
        // colCalculated
        // 
        resources.ApplyResources(this.colCalculated, "colCalculated");
        this.colCalculated.DisplayFormat.FormatString = "n2";
        this.colCalculated.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colCalculated.FieldName = "ResourceQuantity";
        this.colCalculated.Name = "colCalculated";
        // 
        // colTimework
        // 
        resources.ApplyResources(this.colTimework, "colTimework");
        this.colTimework.DisplayFormat.FormatString = "n2";
        this.colTimework.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colTimework.FieldName = "TimeworkQuantity";
        this.colTimework.Name = "colTimework";
        // 
        // layoutControl1
        // 
        this.layoutControl1.Controls.Add(this.textUnspecified);
        this.layoutControl1.Controls.Add(this.gridControl5);
        this.layoutControl1.Controls.Add(this.editOptional);
        this.layoutControl1.Controls.Add(this.lblInvoicedP);
        this.layoutControl1.Controls.Add(this.editDepositP);
        this.layoutControl1.Controls.Add(this.editDeposit);
        this.layoutControl1.Controls.Add(this.editInvoiced);
        this.layoutControl1.Controls.Add(this.editTotal);
        this.layoutControl1.Controls.Add(this.editAdditions);
        this.layoutControl1.Controls.Add(this.editContract);
        resources.ApplyResources(this.layoutControl1, "layoutControl1");
        this.layoutControl1.Name = "layoutControl1";
        this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(343, 433, 650, 400);
        this.layoutControl1.Root = this.Root;
        // 
        // editOptional
        // 
        resources.ApplyResources(this.editOptional, "editOptional");
        this.editOptional.Name = "editOptional";
        this.editOptional.Properties.ReadOnly = true;
        this.editOptional.StyleController = this.layoutControl1;
        // 
        // lblInvoicedP
        // 
        resources.ApplyResources(this.lblInvoicedP, "lblInvoicedP");
        this.lblInvoicedP.Name = "lblInvoicedP";
        this.lblInvoicedP.StyleController = this.layoutControl1;
        // 
        // editDepositP
        // 
        resources.ApplyResources(this.editDepositP, "editDepositP");
        this.editDepositP.Name = "editDepositP";
        this.editDepositP.Properties.ReadOnly = true;
        this.editDepositP.StyleController = this.layoutControl1;
        // 
        // editDeposit
        // 
        resources.ApplyResources(this.editDeposit, "editDeposit");
        this.editDeposit.Name = "editDeposit";
        this.editDeposit.Properties.ReadOnly = true;
        this.editDeposit.StyleController = this.layoutControl1;
        // 
        // editInvoiced
        // 
        resources.ApplyResources(this.editInvoiced, "editInvoiced");
        this.editInvoiced.Name = "editInvoiced";
        this.editInvoiced.Properties.ReadOnly = true;
        this.editInvoiced.StyleController = this.layoutControl1;
        // 
        // editTotal
        // 
        resources.ApplyResources(this.editTotal, "editTotal");
        this.editTotal.Name = "editTotal";
        this.editTotal.Properties.ReadOnly = true;
        this.editTotal.StyleController = this.layoutControl1;
        // 
        // editAdditions
        // 
        resources.ApplyResources(this.editAdditions, "editAdditions");
        this.editAdditions.Name = "editAdditions";
        this.editAdditions.Properties.ReadOnly = true;
        this.editAdditions.StyleController = this.layoutControl1;
        // 
        // editContract
        // 
        resources.ApplyResources(this.editContract, "editContract");
        this.editContract.Name = "editContract";
        this.editContract.Properties.ReadOnly = true;
        this.editContract.StyleController = this.layoutControl1;
        // 
        // Root
        // 
        this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        this.Root.GroupBordersVisible = false;
        this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem1,
        this.layoutControlItem2,
        this.layoutControlItem3,
        this.layoutControlItem5,
        this.layoutControlItem4,
        this.layoutControlItem7,
        this.layoutControlItem8,
        this.layoutControlItem6,
        this.layoutControlItem9,
        this.itemUnspecified});
        this.Root.Name = "Root";
        this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.Root.Size = new System.Drawing.Size(288, 414);
        this.Root.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        this.layoutControlItem1.Control = this.editContract;
        this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem1.Name = "layoutControlItem1";
        this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 45, 5, 5);
        this.layoutControlItem1.Size = new System.Drawing.Size(288, 30);
        resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
        this.layoutControlItem1.TextSize = new System.Drawing.Size(69, 13);
        // 
        // layoutControlItem2
        // 
        this.layoutControlItem2.Control = this.editAdditions;
        this.layoutControlItem2.Location = new System.Drawing.Point(0, 30);
        this.layoutControlItem2.Name = "layoutControlItem2";
        this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 45, 5, 5);
        this.layoutControlItem2.Size = new System.Drawing.Size(288, 30);
        resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
        this.layoutControlItem2.TextSize = new System.Drawing.Size(69, 13);
        // 
        // layoutControlItem3
        // 
        this.layoutControlItem3.Control = this.editTotal;
        this.layoutControlItem3.Location = new System.Drawing.Point(0, 60);
        this.layoutControlItem3.Name = "layoutControlItem3";
        this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 45, 5, 5);
        this.layoutControlItem3.Size = new System.Drawing.Size(288, 30);
        resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
        this.layoutControlItem3.TextSize = new System.Drawing.Size(69, 13);
        // 
        // layoutControlItem5
        // 
        this.layoutControlItem5.Control = this.editDeposit;
        this.layoutControlItem5.Location = new System.Drawing.Point(0, 150);
        this.layoutControlItem5.Name = "layoutControlItem5";
        this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 45, 5, 5);
        this.layoutControlItem5.Size = new System.Drawing.Size(288, 30);
        resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
        this.layoutControlItem5.TextSize = new System.Drawing.Size(69, 13);
        // 
        // layoutControlItem4
        // 
        this.layoutControlItem4.Control = this.editInvoiced;
        this.layoutControlItem4.Location = new System.Drawing.Point(0, 120);
        this.layoutControlItem4.Name = "layoutControlItem4";
        this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
        this.layoutControlItem4.Size = new System.Drawing.Size(248, 30);
        resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
        this.layoutControlItem4.TextSize = new System.Drawing.Size(69, 13);
        // 
        // layoutControlItem7
        // 
        this.layoutControlItem7.Control = this.editDepositP;
        this.layoutControlItem7.Location = new System.Drawing.Point(0, 180);
        this.layoutControlItem7.Name = "layoutControlItem7";
        this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 45, 5, 5);
        this.layoutControlItem7.Size = new System.Drawing.Size(288, 30);
        resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
        this.layoutControlItem7.TextSize = new System.Drawing.Size(69, 13);
        // 
        // layoutControlItem8
        // 
        this.layoutControlItem8.Control = this.editOptional;
        this.layoutControlItem8.Location = new System.Drawing.Point(0, 90);
        this.layoutControlItem8.Name = "layoutControlItem8";
        this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 45, 5, 5);
        this.layoutControlItem8.Size = new System.Drawing.Size(288, 30);
        resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
        this.layoutControlItem8.TextSize = new System.Drawing.Size(69, 13);
        // 
        // layoutControlItem6
        // 
        this.layoutControlItem6.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
        this.layoutControlItem6.Control = this.lblInvoicedP;
        this.layoutControlItem6.Location = new System.Drawing.Point(248, 120);
        this.layoutControlItem6.Name = "layoutControlItem6";
        this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        this.layoutControlItem6.Size = new System.Drawing.Size(40, 30);
        this.layoutControlItem6.TextVisible = false;
        // 
        // panelControl2
        // 
        this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelControl2.Controls.Add(this.chartControl1);
        resources.ApplyResources(this.panelControl2, "panelControl2");
        this.panelControl2.Name = "panelControl2";
        // 
        // panelControl3
        // 
        this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelControl3.Controls.Add(this.grdcStatistics);
        resources.ApplyResources(this.panelControl3, "panelControl3");
        this.panelControl3.Name = "panelControl3";
        // 
        // layoutControlItem9
        // 
        this.layoutControlItem9.Control = this.gridControl5;
        this.layoutControlItem9.Location = new System.Drawing.Point(0, 227);
        this.layoutControlItem9.Name = "layoutControlItem9";
        this.layoutControlItem9.Size = new System.Drawing.Size(288, 187);
        this.layoutControlItem9.TextVisible = false;
        // 
        // textUnspecified
        // 
        resources.ApplyResources(this.textUnspecified, "textUnspecified");
        this.textUnspecified.Name = "textUnspecified";
        this.textUnspecified.StyleController = this.layoutControl1;
        // 
        // itemUnspecified
        // 
        this.itemUnspecified.Control = this.textUnspecified;
        this.itemUnspecified.Location = new System.Drawing.Point(0, 210);
        this.itemUnspecified.Name = "itemUnspecified";
        this.itemUnspecified.Size = new System.Drawing.Size(288, 17);
        this.itemUnspecified.TextVisible = false;
        // 
        // ProjectStatisticsView
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.panelControl2);
        this.Controls.Add(this.panelControl1);
        this.Controls.Add(this.panelControl3);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Name = "ProjectStatisticsView";
        ((System.ComponentModel.ISupportInitialize)(this.grdcStatistics)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcStatistics)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvStatistics)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
        this.panelControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridControl5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridHours)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
        this.layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.editOptional.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.editDepositP.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.editDeposit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.editInvoiced.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.editTotal.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.editAdditions.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.editContract.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
        this.panelControl2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
        this.panelControl3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemUnspecified)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private DevExpress.XtraGrid.GridControl grdcStatistics;
    private DevExpress.XtraGrid.Views.Grid.GridView grdvStatistics;
    private System.Windows.Forms.BindingSource bindSrcStatistics;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colOfferNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
    private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
    private DevExpress.XtraGrid.Columns.GridColumn colOfferActualDate;
    private DevExpress.XtraGrid.Columns.GridColumn colCreated;
    private DevExpress.XtraGrid.Columns.GridColumn colNotes;
    private DevExpress.XtraGrid.Columns.GridColumn colProjectStatusName;
    private DevExpress.XtraGrid.Columns.GridColumn colClosingInvoiceDate;
    private DevExpress.XtraGrid.Columns.GridColumn colLastOpenedDate;
    private DevExpress.XtraGrid.Columns.GridColumn colCustomerContactPerson;
    private DevExpress.XtraGrid.Columns.GridColumn colAdditionsCost;
    private DevExpress.XtraGrid.Columns.GridColumn colCorrectedPostCost;
    private DevExpress.XtraGrid.Columns.GridColumn colCorrectedPostPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colAdditionsPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colAdditionsCount;
    private DevExpress.XtraGrid.Columns.GridColumn colWorkerCost;
    private DevExpress.XtraGrid.Columns.GridColumn colMachineCost;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoiceCost;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoicePrice;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoiceCount;
    private DevExpress.XtraGrid.Columns.GridColumn colAdditionsInvoicePrice;
    private DevExpress.XtraGrid.Columns.GridColumn colAdditionsInvoiceCount;
    private DevExpress.XtraGrid.Columns.GridColumn colWorkerHours;
    private DevExpress.XtraGrid.Columns.GridColumn colMachineHours;
    private DevExpress.XtraGrid.Columns.GridColumn colProducedPostCost;
    private DevExpress.XtraGrid.Columns.GridColumn colCorrectedCalcHoursCost;
    private DevExpress.XtraGrid.Columns.GridColumn colDepositAmount;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcWorkerHours;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcMachineHours;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcWorkerCost;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcMachineCost;
    private DevExpress.XtraGrid.Columns.GridColumn colPostCost;
    private DevExpress.XtraGrid.Columns.GridColumn colContributionMargin;
    private DevExpress.XtraGrid.Columns.GridColumn colMarkupPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colAdjustedPostPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colCorrectedContributionMargin;
    private DevExpress.XtraGrid.Columns.GridColumn colRealCost;
    private DevExpress.XtraGrid.Columns.GridColumn colRealContributionMargin;
    private DevExpress.XtraGrid.Columns.GridColumn colRealContibutionMarginPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colCorrectedContributionMarginPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colAdditionsContributionMargin;
    private DevExpress.XtraGrid.Columns.GridColumn colAdditionsContributionMarginPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colRealHoursCost;
    private DevExpress.XtraGrid.Columns.GridColumn colProducedCostPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoicedPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colAdditionsInvoicedPercent;
    private DevExpress.XtraBars.BarButtonItem btnRefresh;
    private DevExpress.XtraCharts.ChartControl chartControl1;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraEditors.TextEdit editDepositP;
    private DevExpress.XtraEditors.LabelControl lblInvoicedP;
    private DevExpress.XtraEditors.TextEdit editDeposit;
    private DevExpress.XtraEditors.TextEdit editInvoiced;
    private DevExpress.XtraEditors.TextEdit editTotal;
    private DevExpress.XtraEditors.TextEdit editAdditions;
    private DevExpress.XtraEditors.TextEdit editContract;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraGrid.GridControl gridControl5;
    private DevExpress.XtraGrid.Views.Grid.GridView gridHours;
    private DevExpress.XtraGrid.Columns.GridColumn colType;
    private DevExpress.XtraGrid.Columns.GridColumn colCalculated;
    private DevExpress.XtraGrid.Columns.GridColumn colTimework;
    private DevExpress.XtraEditors.PanelControl panelControl2;
    private DevExpress.XtraEditors.PanelControl panelControl3;
    private DevExpress.XtraEditors.TextEdit editOptional;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraEditors.LabelControl textUnspecified;
    private DevExpress.XtraLayout.LayoutControlItem itemUnspecified;
}
