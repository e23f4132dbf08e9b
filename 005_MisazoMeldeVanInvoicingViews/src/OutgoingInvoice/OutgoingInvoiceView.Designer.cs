namespace Misazo.MeldeVan.Invoicing.Views.OutgoingInvoice
{
    partial class OutgoingInvoiceView
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(OutgoingInvoiceView));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.GridControl_OutgoingInvoice = new DevExpress.XtraGrid.GridControl();
            this.bindSrcOutgoingInvoice = new System.Windows.Forms.BindingSource(this.components);
            this.grdvAddition = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAddition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPreviousAmountA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPeriodAmountA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalAmountA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoicedPA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OutgoingInvoiceGridView = new Misazo.MeldeVan.Controls.GridView();
            this.colSequenceNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOutgoingInvoiceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit_InvoiceType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindSrcOutgoingInvoiceType = new System.Windows.Forms.BindingSource(this.components);
            this.colCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPreviousAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPeriodAmount2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepositAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryChkIsClosed = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colAdditions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBudgetPostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVismaExportDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVismaInvoiceSum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.tabControlInvoice = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPosts = new DevExpress.XtraTab.XtraTabPage();
            this.GridControl_OutgoingInvoiceItem = new DevExpress.XtraGrid.GridControl();
            this.bindSrcOutgoingInvoiceItem = new System.Windows.Forms.BindingSource(this.components);
            this.OutgoingInvoiceItemGridView = new Misazo.MeldeVan.Controls.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAdditionID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPostNr = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIsCompleted = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBudgetDescription = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHasNotes = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOriginalQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOriginalUnitPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOriginalPostPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCorrectedQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colPeriodQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPeriodPostPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPeriodPercent = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colTotalQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTotalPostPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTotalPercent = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_NewInvoice = new DevExpress.XtraBars.BarSubItem();
            this.taxedRegularItem = new DevExpress.XtraBars.BarButtonItem();
            this.taxedClosingItem = new DevExpress.XtraBars.BarButtonItem();
            this.taxedAdditionItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.ddVismaExport = new DevExpress.XtraBars.BarSubItem();
            this.btnAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnExported = new DevExpress.XtraBars.BarButtonItem();
            this.btnNotExported = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportToVisma = new DevExpress.XtraBars.BarButtonItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnAutoFill = new DevExpress.XtraBars.BarButtonItem();
            this.editAutoFillPerc = new DevExpress.XtraBars.BarEditItem();
            this.repositoryAutoFillPerc = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnUpdMeasQuant = new DevExpress.XtraBars.BarButtonItem();
            this.dateMeasurements = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.btnInvoiceMeasurements = new DevExpress.XtraBars.BarButtonItem();
            this.btnInvoicePlan = new DevExpress.XtraBars.BarButtonItem();
            this.datePlan = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.btnViewDisputed = new DevExpress.XtraBars.BarButtonItem();
            this.btnIsCompleted = new DevExpress.XtraBars.BarSubItem();
            this.btnCompletedAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnCompleted = new DevExpress.XtraBars.BarButtonItem();
            this.btnNotCompleted = new DevExpress.XtraBars.BarButtonItem();
            this.btnMarkCompleted = new DevExpress.XtraBars.BarButtonItem();
            this.btnUnmarkCompleted = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanel2 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.splitContainerControl5 = new DevExpress.XtraEditors.SplitContainerControl();
            this.barButtonItem_RegularInvoice = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ClosingInvoice = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_AddInvoice = new DevExpress.XtraBars.BarButtonItem();
            this.xtraTabCalculations = new DevExpress.XtraTab.XtraTabPage();
            this.GridControl_OutgoingInvoiceSubItem = new DevExpress.XtraGrid.GridControl();
            this.bindSrcOutgoingInvoiceSubItem = new System.Windows.Forms.BindingSource(this.components);
            this.OutgoingInvoiceSubItemGridView = new Misazo.MeldeVan.Controls.BandedGridView();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colResourceName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOriginalQuantity1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOriginalUnitPrice1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOriginalPostPrice1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPeriodQuantity1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPeriodPostPrice1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPeriodPercentage1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemRichTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemTextEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.xtraTabPageTotals = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.TakeMetadataBtn = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.txtTotal = new DevExpress.XtraEditors.TextEdit();
            this.bindSrcTotals = new System.Windows.Forms.BindingSource(this.components);
            this.textEdit6 = new DevExpress.XtraEditors.TextEdit();
            this.txtTotalPrevious = new DevExpress.XtraEditors.TextEdit();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.txtTotalThisPeriod = new DevExpress.XtraEditors.TextEdit();
            this.sumNettoTxt = new DevExpress.XtraEditors.TextEdit();
            this.txtDepAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtDepPrevious = new DevExpress.XtraEditors.TextEdit();
            this.txtDepThisPeriod = new DevExpress.XtraEditors.TextEdit();
            this.mvaTxt = new DevExpress.XtraEditors.TextEdit();
            this.nettoTxt = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemDepositedOf = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageGeneralData = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit4 = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.prepCurPeriodTxt = new DevExpress.XtraEditors.TextEdit();
            this.curPrepPeriodTxt = new DevExpress.XtraEditors.TextEdit();
            this.prepPeriodsTxt = new DevExpress.XtraEditors.TextEdit();
            this.prepaymentTxt = new DevExpress.XtraEditors.TextEdit();
            this.totalPrepTxt = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabContacts = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelContacts = new DevExpress.XtraEditors.PanelControl();
            this.radioCustomerFrom = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemCustomerFrom = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageTimer = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageInvoicingPlan = new DevExpress.XtraTab.XtraTabPage();
            this.tabPrognose = new DevExpress.XtraTab.XtraTabPage();
            this.tabDocs = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.colIsPrinted = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bindSrcInvoiceAddition = new System.Windows.Forms.BindingSource(this.components);
            this.groupNotes = new DevExpress.XtraEditors.GroupControl();
            this.groupPostNotes = new DevExpress.XtraEditors.GroupControl();
            this.hideContainerLeft = new DevExpress.XtraBars.Docking.AutoHideContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl_OutgoingInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOutgoingInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvAddition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutgoingInvoiceGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_InvoiceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOutgoingInvoiceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryChkIsClosed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlInvoice)).BeginInit();
            this.tabControlInvoice.SuspendLayout();
            this.xtraTabPosts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl_OutgoingInvoiceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOutgoingInvoiceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutgoingInvoiceItemGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryAutoFillPerc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.dockPanel1.SuspendLayout();
            this.dockPanel2.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl5.Panel1)).BeginInit();
            this.splitContainerControl5.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl5.Panel2)).BeginInit();
            this.splitContainerControl5.Panel2.SuspendLayout();
            this.splitContainerControl5.SuspendLayout();
            this.xtraTabCalculations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl_OutgoingInvoiceSubItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOutgoingInvoiceSubItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutgoingInvoiceSubItemGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit12)).BeginInit();
            this.xtraTabPageTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPrevious.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalThisPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sumNettoTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepPrevious.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepThisPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvaTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nettoTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDepositedOf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem14)).BeginInit();
            this.xtraTabPageGeneralData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel1)).BeginInit();
            this.splitContainerControl3.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel2)).BeginInit();
            this.splitContainerControl3.Panel2.SuspendLayout();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4.Panel1)).BeginInit();
            this.splitContainerControl4.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4.Panel2)).BeginInit();
            this.splitContainerControl4.Panel2.SuspendLayout();
            this.splitContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prepCurPeriodTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.curPrepPeriodTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prepPeriodsTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prepaymentTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalPrepTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            this.tabContacts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioCustomerFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCustomerFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.tabDocs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcInvoiceAddition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPostNotes)).BeginInit();
            this.hideContainerLeft.SuspendLayout();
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
            this.splitContainerControl1.Panel1.Controls.Add(this.GridControl_OutgoingInvoice);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.tabControlInvoice);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 215;
            // 
            // GridControl_OutgoingInvoice
            // 
            this.GridControl_OutgoingInvoice.DataSource = this.bindSrcOutgoingInvoice;
            resources.ApplyResources(this.GridControl_OutgoingInvoice, "GridControl_OutgoingInvoice");
            gridLevelNode1.LevelTemplate = this.grdvAddition;
            gridLevelNode1.RelationName = "Addition";
            this.GridControl_OutgoingInvoice.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.GridControl_OutgoingInvoice.MainView = this.OutgoingInvoiceGridView;
            this.GridControl_OutgoingInvoice.Name = "GridControl_OutgoingInvoice";
            this.GridControl_OutgoingInvoice.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1,
            this.repositoryItemLookUpEdit_InvoiceType,
            this.repositoryChkIsClosed});
            this.GridControl_OutgoingInvoice.ToolTipController = this.toolTipController1;
            this.GridControl_OutgoingInvoice.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvAddition,
            this.OutgoingInvoiceGridView});
            this.GridControl_OutgoingInvoice.FocusedViewChanged += new DevExpress.XtraGrid.ViewFocusEventHandler(this.GridControl_OutgoingInvoice_FocusedViewChanged);
            // 
            // bindSrcOutgoingInvoice
            // 
            this.bindSrcOutgoingInvoice.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice);
            // 
            // grdvAddition
            // 
            this.grdvAddition.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAddition,
            this.colPreviousAmountA,
            this.colPeriodAmountA,
            this.colTotalAmountA,
            this.colInvoicedPA});
            this.grdvAddition.GridControl = this.GridControl_OutgoingInvoice;
            this.grdvAddition.Name = "grdvAddition";
            this.grdvAddition.OptionsBehavior.Editable = false;
            this.grdvAddition.OptionsDetail.EnableMasterViewMode = false;
            this.grdvAddition.OptionsView.ShowGroupPanel = false;
            this.grdvAddition.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GrdvAddition_FocusedRowChanged);
            // 
            // colAddition
            // 
            this.colAddition.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colAddition.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colAddition, "colAddition");
            this.colAddition.FieldName = "Name";
            this.colAddition.Name = "colAddition";
            // 
            // colPreviousAmountA
            // 
            this.colPreviousAmountA.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colPreviousAmountA.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colPreviousAmountA, "colPreviousAmountA");
            this.colPreviousAmountA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPreviousAmountA.FieldName = "PreviousAmount";
            this.colPreviousAmountA.Name = "colPreviousAmountA";
            // 
            // colPeriodAmountA
            // 
            this.colPeriodAmountA.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colPeriodAmountA.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colPeriodAmountA, "colPeriodAmountA");
            this.colPeriodAmountA.DisplayFormat.FormatString = "n2";
            this.colPeriodAmountA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPeriodAmountA.FieldName = "PeriodAmount";
            this.colPeriodAmountA.Name = "colPeriodAmountA";
            // 
            // colTotalAmountA
            // 
            this.colTotalAmountA.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colTotalAmountA.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colTotalAmountA, "colTotalAmountA");
            this.colTotalAmountA.DisplayFormat.FormatString = "n2";
            this.colTotalAmountA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalAmountA.FieldName = "TotalAmount";
            this.colTotalAmountA.Name = "colTotalAmountA";
            // 
            // colInvoicedPA
            // 
            this.colInvoicedPA.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colInvoicedPA.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colInvoicedPA, "colInvoicedPA");
            this.colInvoicedPA.DisplayFormat.FormatString = "n2";
            this.colInvoicedPA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInvoicedPA.FieldName = "InvoicedPercent";
            this.colInvoicedPA.Name = "colInvoicedPA";
            // 
            // OutgoingInvoiceGridView
            // 
            this.OutgoingInvoiceGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSequenceNr,
            this.colInvoiceDate,
            this.colOutgoingInvoiceType,
            this.colCompany,
            this.colInvoiceNr,
            this.colPreviousAmount,
            this.colPeriodAmount2,
            this.colTotalAmount,
            this.colDepositAmount,
            this.colIsClosed,
            this.colAdditions,
            this.colBudgetPostPrice,
            this.colVismaExportDate,
            this.colVismaInvoiceSum});
            this.OutgoingInvoiceGridView.GridControl = this.GridControl_OutgoingInvoice;
            this.OutgoingInvoiceGridView.Name = "OutgoingInvoiceGridView";
            this.OutgoingInvoiceGridView.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;
            this.OutgoingInvoiceGridView.OptionsDetail.ShowDetailTabs = false;
            this.OutgoingInvoiceGridView.OptionsView.ShowFooter = true;
            this.OutgoingInvoiceGridView.OptionsView.ShowGroupPanel = false;
            this.OutgoingInvoiceGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colInvoiceDate, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.OutgoingInvoiceGridView.MasterRowEmpty += new DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventHandler(this.OutgoingInvoiceGridView_MasterRowEmpty);
            this.OutgoingInvoiceGridView.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.OutgoingInvoiceGridView_MasterRowGetChildList);
            this.OutgoingInvoiceGridView.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.OutgoingInvoiceGridView_MasterRowGetRelationName);
            this.OutgoingInvoiceGridView.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.OutgoingInvoiceGridView_MasterRowGetRelationCount);
            // 
            // colSequenceNr
            // 
            this.colSequenceNr.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colSequenceNr.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colSequenceNr, "colSequenceNr");
            this.colSequenceNr.FieldName = "SequenceNr";
            this.colSequenceNr.Name = "colSequenceNr";
            this.colSequenceNr.OptionsColumn.AllowEdit = false;
            // 
            // colInvoiceDate
            // 
            resources.ApplyResources(this.colInvoiceDate, "colInvoiceDate");
            this.colInvoiceDate.FieldName = "InvoiceDate";
            this.colInvoiceDate.Name = "colInvoiceDate";
            // 
            // colOutgoingInvoiceType
            // 
            this.colOutgoingInvoiceType.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colOutgoingInvoiceType.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colOutgoingInvoiceType, "colOutgoingInvoiceType");
            this.colOutgoingInvoiceType.ColumnEdit = this.repositoryItemLookUpEdit_InvoiceType;
            this.colOutgoingInvoiceType.FieldName = "OutgoingInvoiceType";
            this.colOutgoingInvoiceType.Name = "colOutgoingInvoiceType";
            this.colOutgoingInvoiceType.OptionsColumn.AllowEdit = false;
            this.colOutgoingInvoiceType.OptionsFilter.AllowAutoFilter = false;
            this.colOutgoingInvoiceType.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemLookUpEdit_InvoiceType
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit_InvoiceType, "repositoryItemLookUpEdit_InvoiceType");
            this.repositoryItemLookUpEdit_InvoiceType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit_InvoiceType.Buttons"))))});
            this.repositoryItemLookUpEdit_InvoiceType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("repositoryItemLookUpEdit_InvoiceType.Columns"))), resources.GetString("repositoryItemLookUpEdit_InvoiceType.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit_InvoiceType.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit_InvoiceType.Columns3"))), ((string)(resources.GetObject("repositoryItemLookUpEdit_InvoiceType.Columns4"))), ((bool)(resources.GetObject("repositoryItemLookUpEdit_InvoiceType.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit_InvoiceType.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit_InvoiceType.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit_InvoiceType.Columns8"))))});
            this.repositoryItemLookUpEdit_InvoiceType.DataSource = this.bindSrcOutgoingInvoiceType;
            this.repositoryItemLookUpEdit_InvoiceType.DisplayMember = "Text";
            this.repositoryItemLookUpEdit_InvoiceType.Name = "repositoryItemLookUpEdit_InvoiceType";
            this.repositoryItemLookUpEdit_InvoiceType.ShowFooter = false;
            this.repositoryItemLookUpEdit_InvoiceType.ShowHeader = false;
            this.repositoryItemLookUpEdit_InvoiceType.ValueMember = "Value";
            // 
            // bindSrcOutgoingInvoiceType
            // 
            this.bindSrcOutgoingInvoiceType.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
            // 
            // colCompany
            // 
            this.colCompany.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colCompany.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colCompany, "colCompany");
            this.colCompany.FieldName = "CompanyName";
            this.colCompany.Name = "colCompany";
            this.colCompany.OptionsColumn.AllowEdit = false;
            this.colCompany.OptionsColumn.AllowFocus = false;
            this.colCompany.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // colInvoiceNr
            // 
            resources.ApplyResources(this.colInvoiceNr, "colInvoiceNr");
            this.colInvoiceNr.FieldName = "InvoiceNr";
            this.colInvoiceNr.Name = "colInvoiceNr";
            // 
            // colPreviousAmount
            // 
            this.colPreviousAmount.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colPreviousAmount.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colPreviousAmount, "colPreviousAmount");
            this.colPreviousAmount.DisplayFormat.FormatString = "n2";
            this.colPreviousAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPreviousAmount.FieldName = "PreviousAmount";
            this.colPreviousAmount.Name = "colPreviousAmount";
            this.colPreviousAmount.OptionsColumn.AllowEdit = false;
            this.colPreviousAmount.OptionsColumn.AllowFocus = false;
            // 
            // colPeriodAmount2
            // 
            this.colPeriodAmount2.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colPeriodAmount2.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colPeriodAmount2, "colPeriodAmount2");
            this.colPeriodAmount2.DisplayFormat.FormatString = "n2";
            this.colPeriodAmount2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPeriodAmount2.FieldName = "PeriodAmount";
            this.colPeriodAmount2.Name = "colPeriodAmount2";
            this.colPeriodAmount2.OptionsColumn.AllowEdit = false;
            this.colPeriodAmount2.OptionsColumn.AllowFocus = false;
            // 
            // colTotalAmount
            // 
            this.colTotalAmount.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colTotalAmount.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colTotalAmount, "colTotalAmount");
            this.colTotalAmount.DisplayFormat.FormatString = "n2";
            this.colTotalAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalAmount.FieldName = "TotalAmount";
            this.colTotalAmount.Name = "colTotalAmount";
            this.colTotalAmount.OptionsColumn.AllowEdit = false;
            this.colTotalAmount.OptionsColumn.AllowFocus = false;
            // 
            // colDepositAmount
            // 
            this.colDepositAmount.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colDepositAmount.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colDepositAmount, "colDepositAmount");
            this.colDepositAmount.DisplayFormat.FormatString = "n2";
            this.colDepositAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDepositAmount.FieldName = "DepositAmount";
            this.colDepositAmount.Name = "colDepositAmount";
            this.colDepositAmount.OptionsColumn.AllowEdit = false;
            this.colDepositAmount.OptionsColumn.AllowFocus = false;
            // 
            // colIsClosed
            // 
            resources.ApplyResources(this.colIsClosed, "colIsClosed");
            this.colIsClosed.ColumnEdit = this.repositoryChkIsClosed;
            this.colIsClosed.FieldName = "IsClosed";
            this.colIsClosed.Name = "colIsClosed";
            // 
            // repositoryChkIsClosed
            // 
            resources.ApplyResources(this.repositoryChkIsClosed, "repositoryChkIsClosed");
            this.repositoryChkIsClosed.Name = "repositoryChkIsClosed";
            this.repositoryChkIsClosed.EditValueChanged += new System.EventHandler(this.RepositoryChkIsClosed_EditValueChanged);
            // 
            // colAdditions
            // 
            this.colAdditions.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colAdditions.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colAdditions, "colAdditions");
            this.colAdditions.FieldName = "Additions";
            this.colAdditions.Name = "colAdditions";
            this.colAdditions.OptionsColumn.AllowEdit = false;
            this.colAdditions.OptionsColumn.AllowFocus = false;
            this.colAdditions.OptionsColumn.ReadOnly = true;
            // 
            // colBudgetPostPrice
            // 
            this.colBudgetPostPrice.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colBudgetPostPrice.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colBudgetPostPrice, "colBudgetPostPrice");
            this.colBudgetPostPrice.DisplayFormat.FormatString = "n2";
            this.colBudgetPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBudgetPostPrice.FieldName = "BudgetPostPrice";
            this.colBudgetPostPrice.Name = "colBudgetPostPrice";
            this.colBudgetPostPrice.OptionsColumn.AllowEdit = false;
            this.colBudgetPostPrice.OptionsColumn.ReadOnly = true;
            // 
            // colVismaExportDate
            // 
            this.colVismaExportDate.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colVismaExportDate.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colVismaExportDate, "colVismaExportDate");
            this.colVismaExportDate.FieldName = "VismaExportDate";
            this.colVismaExportDate.Name = "colVismaExportDate";
            this.colVismaExportDate.OptionsColumn.AllowEdit = false;
            this.colVismaExportDate.OptionsColumn.ReadOnly = true;
            // 
            // colVismaInvoiceSum
            // 
            this.colVismaInvoiceSum.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
            this.colVismaInvoiceSum.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colVismaInvoiceSum, "colVismaInvoiceSum");
            this.colVismaInvoiceSum.DisplayFormat.FormatString = "n2";
            this.colVismaInvoiceSum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colVismaInvoiceSum.FieldName = "VismaInvoiceSum";
            this.colVismaInvoiceSum.Name = "colVismaInvoiceSum";
            this.colVismaInvoiceSum.OptionsColumn.AllowEdit = false;
            this.colVismaInvoiceSum.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemDateEdit1
            // 
            resources.ApplyResources(this.repositoryItemDateEdit1, "repositoryItemDateEdit1");
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit1.Buttons"))))});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // toolTipController1
            // 
            this.toolTipController1.AllowHtmlText = true;
            this.toolTipController1.Appearance.Options.UseTextOptions = true;
            this.toolTipController1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.toolTipController1.AutoPopDelay = 500000;
            // 
            // tabControlInvoice
            // 
            resources.ApplyResources(this.tabControlInvoice, "tabControlInvoice");
            this.tabControlInvoice.Name = "tabControlInvoice";
            this.tabControlInvoice.SelectedTabPage = this.xtraTabPosts;
            this.tabControlInvoice.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPosts,
            this.xtraTabCalculations,
            this.xtraTabPageTotals,
            this.xtraTabPageGeneralData,
            this.tabContacts,
            this.xtraTabPageTimer,
            this.tabPageInvoicingPlan,
            this.tabPrognose,
            this.tabDocs});
            this.tabControlInvoice.CustomHeaderButtonClick += new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler(this.tabControlInvoice_CustomHeaderButtonClick);
            // 
            // xtraTabPosts
            // 
            this.xtraTabPosts.Controls.Add(this.GridControl_OutgoingInvoiceItem);
            this.xtraTabPosts.Controls.Add(this.standaloneBarDockControl1);
            this.xtraTabPosts.Name = "xtraTabPosts";
            resources.ApplyResources(this.xtraTabPosts, "xtraTabPosts");
            // 
            // GridControl_OutgoingInvoiceItem
            // 
            this.GridControl_OutgoingInvoiceItem.DataSource = this.bindSrcOutgoingInvoiceItem;
            resources.ApplyResources(this.GridControl_OutgoingInvoiceItem, "GridControl_OutgoingInvoiceItem");
            this.GridControl_OutgoingInvoiceItem.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("GridControl_OutgoingInvoiceItem.EmbeddedNavigator.Margin")));
            this.GridControl_OutgoingInvoiceItem.MainView = this.OutgoingInvoiceItemGridView;
            this.GridControl_OutgoingInvoiceItem.Name = "GridControl_OutgoingInvoiceItem";
            this.GridControl_OutgoingInvoiceItem.ToolTipController = this.toolTipController1;
            this.GridControl_OutgoingInvoiceItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.OutgoingInvoiceItemGridView});
            // 
            // bindSrcOutgoingInvoiceItem
            // 
            this.bindSrcOutgoingInvoiceItem.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.OutgoingInvoiceItem);
            // 
            // OutgoingInvoiceItemGridView
            // 
            this.OutgoingInvoiceItemGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand4,
            this.gridBand2,
            this.gridBand3});
            this.OutgoingInvoiceItemGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colPostNr,
            this.colBudgetDescription,
            this.colOriginalQuantity,
            this.colOriginalUnitPrice,
            this.colOriginalPostPrice,
            this.colPeriodQuantity,
            this.colPeriodPostPrice,
            this.colPeriodPercent,
            this.colTotalQuantity,
            this.colTotalPostPrice,
            this.colTotalPercent,
            this.bandedGridColumn2,
            this.bandedGridColumn3,
            this.colCorrectedQuantity,
            this.colAdditionID,
            this.bandedGridColumn4,
            this.colHasNotes,
            this.colIsCompleted,
            this.bandedGridColumn1});
            this.OutgoingInvoiceItemGridView.CustomizationFormBounds = new System.Drawing.Rectangle(1149, 507, 217, 222);
            this.OutgoingInvoiceItemGridView.GridControl = this.GridControl_OutgoingInvoiceItem;
            this.OutgoingInvoiceItemGridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.OutgoingInvoiceItemGridView.Name = "OutgoingInvoiceItemGridView";
            this.OutgoingInvoiceItemGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.OutgoingInvoiceItemGridView.OptionsDetail.EnableMasterViewMode = false;
            this.OutgoingInvoiceItemGridView.OptionsSelection.MultiSelect = true;
            this.OutgoingInvoiceItemGridView.OptionsView.ShowFooter = true;
            this.OutgoingInvoiceItemGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAdditionID, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPostNr, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridBand1
            // 
            this.gridBand1.Columns.Add(this.colAdditionID);
            this.gridBand1.Columns.Add(this.colPostNr);
            this.gridBand1.Columns.Add(this.colIsCompleted);
            this.gridBand1.Columns.Add(this.colBudgetDescription);
            this.gridBand1.Columns.Add(this.colHasNotes);
            this.gridBand1.Columns.Add(this.colOriginalQuantity);
            this.gridBand1.Columns.Add(this.bandedGridColumn4);
            this.gridBand1.Columns.Add(this.colOriginalUnitPrice);
            this.gridBand1.Columns.Add(this.colOriginalPostPrice);
            this.gridBand1.Columns.Add(this.colCorrectedQuantity);
            this.gridBand1.VisibleIndex = 0;
            resources.ApplyResources(this.gridBand1, "gridBand1");
            // 
            // colAdditionID
            // 
            this.colAdditionID.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colAdditionID.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colAdditionID, "colAdditionID");
            this.colAdditionID.FieldName = "AdditionInfo";
            this.colAdditionID.Name = "colAdditionID";
            this.colAdditionID.OptionsColumn.AllowEdit = false;
            this.colAdditionID.OptionsColumn.FixedWidth = true;
            this.colAdditionID.OptionsColumn.ReadOnly = true;
            // 
            // colPostNr
            // 
            this.colPostNr.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colPostNr.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colPostNr, "colPostNr");
            this.colPostNr.FieldName = "PostNr";
            this.colPostNr.Name = "colPostNr";
            this.colPostNr.OptionsColumn.AllowEdit = false;
            this.colPostNr.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colPostNr.OptionsColumn.FixedWidth = true;
            this.colPostNr.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colIsCompleted
            // 
            resources.ApplyResources(this.colIsCompleted, "colIsCompleted");
            this.colIsCompleted.FieldName = "colIsCompleted";
            this.colIsCompleted.Name = "colIsCompleted";
            this.colIsCompleted.OptionsColumn.FixedWidth = true;
            this.colIsCompleted.UnboundDataType = typeof(bool);
            // 
            // colBudgetDescription
            // 
            this.colBudgetDescription.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colBudgetDescription.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colBudgetDescription, "colBudgetDescription");
            this.colBudgetDescription.FieldName = "BudgetDescription";
            this.colBudgetDescription.Name = "colBudgetDescription";
            this.colBudgetDescription.OptionsColumn.AllowEdit = false;
            // 
            // colHasNotes
            // 
            this.colHasNotes.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colHasNotes.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colHasNotes, "colHasNotes");
            this.colHasNotes.FieldName = "colHasNotes";
            this.colHasNotes.Name = "colHasNotes";
            this.colHasNotes.OptionsColumn.AllowEdit = false;
            this.colHasNotes.OptionsColumn.FixedWidth = true;
            this.colHasNotes.OptionsColumn.ReadOnly = true;
            this.colHasNotes.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            // 
            // colOriginalQuantity
            // 
            this.colOriginalQuantity.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colOriginalQuantity.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colOriginalQuantity, "colOriginalQuantity");
            this.colOriginalQuantity.DisplayFormat.FormatString = "n2";
            this.colOriginalQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOriginalQuantity.FieldName = "OriginalQuantity";
            this.colOriginalQuantity.Name = "colOriginalQuantity";
            this.colOriginalQuantity.OptionsColumn.AllowEdit = false;
            this.colOriginalQuantity.OptionsColumn.AllowFocus = false;
            this.colOriginalQuantity.OptionsColumn.FixedWidth = true;
            // 
            // bandedGridColumn4
            // 
            this.bandedGridColumn4.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bandedGridColumn4.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.bandedGridColumn4, "bandedGridColumn4");
            this.bandedGridColumn4.FieldName = "UnitName";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            this.bandedGridColumn4.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn4.OptionsColumn.AllowFocus = false;
            this.bandedGridColumn4.OptionsColumn.FixedWidth = true;
            // 
            // colOriginalUnitPrice
            // 
            this.colOriginalUnitPrice.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colOriginalUnitPrice.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colOriginalUnitPrice, "colOriginalUnitPrice");
            this.colOriginalUnitPrice.DisplayFormat.FormatString = "n2";
            this.colOriginalUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOriginalUnitPrice.FieldName = "OriginalUnitPrice";
            this.colOriginalUnitPrice.Name = "colOriginalUnitPrice";
            this.colOriginalUnitPrice.OptionsColumn.AllowEdit = false;
            this.colOriginalUnitPrice.OptionsColumn.AllowFocus = false;
            this.colOriginalUnitPrice.OptionsColumn.FixedWidth = true;
            // 
            // colOriginalPostPrice
            // 
            this.colOriginalPostPrice.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colOriginalPostPrice.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colOriginalPostPrice, "colOriginalPostPrice");
            this.colOriginalPostPrice.DisplayFormat.FormatString = "n2";
            this.colOriginalPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOriginalPostPrice.FieldName = "OriginalPostPrice";
            this.colOriginalPostPrice.Name = "colOriginalPostPrice";
            this.colOriginalPostPrice.OptionsColumn.AllowEdit = false;
            this.colOriginalPostPrice.OptionsColumn.FixedWidth = true;
            this.colOriginalPostPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colOriginalPostPrice.Summary"))), ((string)(resources.GetObject("colOriginalPostPrice.Summary1"))), resources.GetString("colOriginalPostPrice.Summary2"))});
            // 
            // colCorrectedQuantity
            // 
            this.colCorrectedQuantity.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colCorrectedQuantity.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colCorrectedQuantity, "colCorrectedQuantity");
            this.colCorrectedQuantity.DisplayFormat.FormatString = "n2";
            this.colCorrectedQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCorrectedQuantity.FieldName = "MeasurementsQuantity";
            this.colCorrectedQuantity.Name = "colCorrectedQuantity";
            this.colCorrectedQuantity.OptionsColumn.AllowEdit = false;
            this.colCorrectedQuantity.OptionsColumn.FixedWidth = true;
            this.colCorrectedQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCorrectedQuantity.Summary"))), ((string)(resources.GetObject("colCorrectedQuantity.Summary1"))), resources.GetString("colCorrectedQuantity.Summary2"))});
            // 
            // gridBand4
            // 
            this.gridBand4.Columns.Add(this.bandedGridColumn2);
            this.gridBand4.Columns.Add(this.bandedGridColumn3);
            this.gridBand4.OptionsBand.FixedWidth = true;
            this.gridBand4.VisibleIndex = 1;
            resources.ApplyResources(this.gridBand4, "gridBand4");
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bandedGridColumn2.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.bandedGridColumn2, "bandedGridColumn2");
            this.bandedGridColumn2.DisplayFormat.FormatString = "n2";
            this.bandedGridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn2.FieldName = "PreviousQuantity";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn2.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bandedGridColumn2.Summary"))), ((string)(resources.GetObject("bandedGridColumn2.Summary1"))), resources.GetString("bandedGridColumn2.Summary2"))});
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bandedGridColumn3.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.bandedGridColumn3, "bandedGridColumn3");
            this.bandedGridColumn3.DisplayFormat.FormatString = "n2";
            this.bandedGridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn3.FieldName = "PreviousPostPrice";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn3.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bandedGridColumn3.Summary"))), ((string)(resources.GetObject("bandedGridColumn3.Summary1"))), resources.GetString("bandedGridColumn3.Summary2"))});
            // 
            // gridBand2
            // 
            this.gridBand2.Columns.Add(this.colPeriodQuantity);
            this.gridBand2.Columns.Add(this.colPeriodPostPrice);
            this.gridBand2.Columns.Add(this.colPeriodPercent);
            this.gridBand2.Columns.Add(this.bandedGridColumn1);
            this.gridBand2.OptionsBand.FixedWidth = true;
            this.gridBand2.VisibleIndex = 2;
            resources.ApplyResources(this.gridBand2, "gridBand2");
            // 
            // colPeriodQuantity
            // 
            this.colPeriodQuantity.AppearanceCell.Options.UseTextOptions = true;
            this.colPeriodQuantity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colPeriodQuantity, "colPeriodQuantity");
            this.colPeriodQuantity.DisplayFormat.FormatString = "n2";
            this.colPeriodQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPeriodQuantity.FieldName = "PeriodQuantity";
            this.colPeriodQuantity.GroupFormat.FormatString = "n2";
            this.colPeriodQuantity.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPeriodQuantity.Name = "colPeriodQuantity";
            this.colPeriodQuantity.OptionsColumn.FixedWidth = true;
            this.colPeriodQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPeriodQuantity.Summary"))), ((string)(resources.GetObject("colPeriodQuantity.Summary1"))), resources.GetString("colPeriodQuantity.Summary2"))});
            // 
            // colPeriodPostPrice
            // 
            this.colPeriodPostPrice.AppearanceCell.Options.UseTextOptions = true;
            this.colPeriodPostPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colPeriodPostPrice, "colPeriodPostPrice");
            this.colPeriodPostPrice.DisplayFormat.FormatString = "n2";
            this.colPeriodPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPeriodPostPrice.FieldName = "PeriodPostPrice";
            this.colPeriodPostPrice.GroupFormat.FormatString = "n2";
            this.colPeriodPostPrice.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPeriodPostPrice.Name = "colPeriodPostPrice";
            this.colPeriodPostPrice.OptionsColumn.FixedWidth = true;
            this.colPeriodPostPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPeriodPostPrice.Summary"))), ((string)(resources.GetObject("colPeriodPostPrice.Summary1"))), resources.GetString("colPeriodPostPrice.Summary2"))});
            // 
            // colPeriodPercent
            // 
            this.colPeriodPercent.AppearanceCell.Options.UseTextOptions = true;
            this.colPeriodPercent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colPeriodPercent, "colPeriodPercent");
            this.colPeriodPercent.DisplayFormat.FormatString = "n2";
            this.colPeriodPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPeriodPercent.FieldName = "PeriodPercent";
            this.colPeriodPercent.GroupFormat.FormatString = "n2";
            this.colPeriodPercent.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPeriodPercent.Name = "colPeriodPercent";
            this.colPeriodPercent.OptionsColumn.FixedWidth = true;
            this.colPeriodPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPeriodPercent.Summary"))), ((string)(resources.GetObject("colPeriodPercent.Summary1"))), resources.GetString("colPeriodPercent.Summary2"))});
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bandedGridColumn1.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.bandedGridColumn1, "bandedGridColumn1");
            this.bandedGridColumn1.DisplayFormat.FormatString = "n2";
            this.bandedGridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn1.FieldName = "VatAmount";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn1.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bandedGridColumn1.Summary"))), ((string)(resources.GetObject("bandedGridColumn1.Summary1"))), resources.GetString("bandedGridColumn1.Summary2"))});
            // 
            // gridBand3
            // 
            this.gridBand3.Columns.Add(this.colTotalQuantity);
            this.gridBand3.Columns.Add(this.colTotalPostPrice);
            this.gridBand3.Columns.Add(this.colTotalPercent);
            this.gridBand3.OptionsBand.FixedWidth = true;
            this.gridBand3.VisibleIndex = 3;
            resources.ApplyResources(this.gridBand3, "gridBand3");
            // 
            // colTotalQuantity
            // 
            this.colTotalQuantity.AppearanceCell.Options.UseTextOptions = true;
            this.colTotalQuantity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colTotalQuantity, "colTotalQuantity");
            this.colTotalQuantity.DisplayFormat.FormatString = "n2";
            this.colTotalQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalQuantity.FieldName = "TotalQuantity";
            this.colTotalQuantity.GroupFormat.FormatString = "n2";
            this.colTotalQuantity.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalQuantity.Name = "colTotalQuantity";
            this.colTotalQuantity.OptionsColumn.FixedWidth = true;
            this.colTotalQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colTotalQuantity.Summary"))), ((string)(resources.GetObject("colTotalQuantity.Summary1"))), resources.GetString("colTotalQuantity.Summary2"))});
            // 
            // colTotalPostPrice
            // 
            this.colTotalPostPrice.AppearanceCell.Options.UseTextOptions = true;
            this.colTotalPostPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colTotalPostPrice, "colTotalPostPrice");
            this.colTotalPostPrice.DisplayFormat.FormatString = "n2";
            this.colTotalPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalPostPrice.FieldName = "TotalPostPrice";
            this.colTotalPostPrice.GroupFormat.FormatString = "n2";
            this.colTotalPostPrice.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalPostPrice.Name = "colTotalPostPrice";
            this.colTotalPostPrice.OptionsColumn.FixedWidth = true;
            this.colTotalPostPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colTotalPostPrice.Summary"))), ((string)(resources.GetObject("colTotalPostPrice.Summary1"))), resources.GetString("colTotalPostPrice.Summary2"))});
            // 
            // colTotalPercent
            // 
            this.colTotalPercent.AppearanceCell.Options.UseTextOptions = true;
            this.colTotalPercent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colTotalPercent, "colTotalPercent");
            this.colTotalPercent.DisplayFormat.FormatString = "n2";
            this.colTotalPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalPercent.FieldName = "TotalPercent";
            this.colTotalPercent.GroupFormat.FormatString = "n2";
            this.colTotalPercent.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalPercent.Name = "colTotalPercent";
            this.colTotalPercent.OptionsColumn.FixedWidth = true;
            this.colTotalPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colTotalPercent.Summary"))), ((string)(resources.GetObject("colTotalPercent.Summary1"))), resources.GetString("colTotalPercent.Summary2"))});
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.HideBarsWhenMerging = false;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem_RegularInvoice,
            this.barButtonItem_ClosingInvoice,
            this.barButtonItem_AddInvoice,
            this.barButtonItem5,
            this.btnAutoFill,
            this.barButtonItem6,
            this.barSubItem_NewInvoice,
            this.taxedRegularItem,
            this.taxedClosingItem,
            this.taxedAdditionItem,
            this.btnUpdMeasQuant,
            this.editAutoFillPerc,
            this.btnViewDisputed,
            this.btnIsCompleted,
            this.btnCompletedAll,
            this.btnCompleted,
            this.btnNotCompleted,
            this.btnMarkCompleted,
            this.btnUnmarkCompleted,
            this.dateMeasurements,
            this.btnInvoiceMeasurements,
            this.btnExportToVisma,
            this.ddVismaExport,
            this.btnAll,
            this.btnExported,
            this.btnNotExported,
            this.btnInvoicePlan,
            this.datePlan});
            this.barManager1.MaxItemId = 46;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryAutoFillPerc,
            this.repositoryItemDateEdit2,
            this.repositoryItemDateEdit3});
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem1, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_NewInvoice),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.ddVismaExport)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.Image")));
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barSubItem_NewInvoice
            // 
            resources.ApplyResources(this.barSubItem_NewInvoice, "barSubItem_NewInvoice");
            this.barSubItem_NewInvoice.Id = 11;
            this.barSubItem_NewInvoice.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.taxedRegularItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.taxedClosingItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.taxedAdditionItem)});
            this.barSubItem_NewInvoice.Name = "barSubItem_NewInvoice";
            // 
            // taxedRegularItem
            // 
            resources.ApplyResources(this.taxedRegularItem, "taxedRegularItem");
            this.taxedRegularItem.Id = 17;
            this.taxedRegularItem.Name = "taxedRegularItem";
            // 
            // taxedClosingItem
            // 
            resources.ApplyResources(this.taxedClosingItem, "taxedClosingItem");
            this.taxedClosingItem.Id = 18;
            this.taxedClosingItem.Name = "taxedClosingItem";
            // 
            // taxedAdditionItem
            // 
            resources.ApplyResources(this.taxedAdditionItem, "taxedAdditionItem");
            this.taxedAdditionItem.Id = 19;
            this.taxedAdditionItem.Name = "taxedAdditionItem";
            // 
            // barButtonItem5
            // 
            resources.ApplyResources(this.barButtonItem5, "barButtonItem5");
            this.barButtonItem5.Id = 5;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem6, "barButtonItem6");
            this.barButtonItem6.Id = 9;
            this.barButtonItem6.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem6.ImageOptions.Image")));
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // ddVismaExport
            // 
            resources.ApplyResources(this.ddVismaExport, "ddVismaExport");
            this.ddVismaExport.Id = 39;
            this.ddVismaExport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExported),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNotExported),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportToVisma)});
            this.ddVismaExport.Name = "ddVismaExport";
            // 
            // btnAll
            // 
            this.btnAll.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnAll, "btnAll");
            this.btnAll.Down = true;
            this.btnAll.GroupIndex = 2;
            this.btnAll.Id = 40;
            this.btnAll.Name = "btnAll";
            // 
            // btnExported
            // 
            this.btnExported.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnExported, "btnExported");
            this.btnExported.GroupIndex = 2;
            this.btnExported.Id = 41;
            this.btnExported.Name = "btnExported";
            // 
            // btnNotExported
            // 
            this.btnNotExported.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnNotExported, "btnNotExported");
            this.btnNotExported.GroupIndex = 2;
            this.btnNotExported.Id = 42;
            this.btnNotExported.Name = "btnNotExported";
            // 
            // btnExportToVisma
            // 
            resources.ApplyResources(this.btnExportToVisma, "btnExportToVisma");
            this.btnExportToVisma.Enabled = false;
            this.btnExportToVisma.Id = 38;
            this.btnExportToVisma.Name = "btnExportToVisma";
            // 
            // bar1
            // 
            this.bar1.BarItemHorzIndent = 8;
            this.bar1.BarName = "Posts menu";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAutoFill),
            new DevExpress.XtraBars.LinkPersistInfo(this.editAutoFillPerc),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUpdMeasQuant),
            new DevExpress.XtraBars.LinkPersistInfo(this.dateMeasurements),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInvoiceMeasurements),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInvoicePlan),
            new DevExpress.XtraBars.LinkPersistInfo(this.datePlan),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewDisputed),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnIsCompleted)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // btnAutoFill
            // 
            resources.ApplyResources(this.btnAutoFill, "btnAutoFill");
            this.btnAutoFill.Id = 8;
            this.btnAutoFill.Name = "btnAutoFill";
            // 
            // editAutoFillPerc
            // 
            this.editAutoFillPerc.Edit = this.repositoryAutoFillPerc;
            this.editAutoFillPerc.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.editAutoFillPerc, "editAutoFillPerc");
            this.editAutoFillPerc.Id = 27;
            this.editAutoFillPerc.Name = "editAutoFillPerc";
            // 
            // repositoryAutoFillPerc
            // 
            resources.ApplyResources(this.repositoryAutoFillPerc, "repositoryAutoFillPerc");
            this.repositoryAutoFillPerc.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.repositoryAutoFillPerc.MaskSettings.Set("mask", "P");
            this.repositoryAutoFillPerc.Name = "repositoryAutoFillPerc";
            this.repositoryAutoFillPerc.Click += new System.EventHandler(this.repositoryAutoFillPerc_Click);
            // 
            // btnUpdMeasQuant
            // 
            resources.ApplyResources(this.btnUpdMeasQuant, "btnUpdMeasQuant");
            this.btnUpdMeasQuant.Id = 25;
            this.btnUpdMeasQuant.Name = "btnUpdMeasQuant";
            // 
            // dateMeasurements
            // 
            this.dateMeasurements.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcOutgoingInvoice, "MeasurementsUntil", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dateMeasurements.Edit = this.repositoryItemDateEdit2;
            resources.ApplyResources(this.dateMeasurements, "dateMeasurements");
            this.dateMeasurements.Id = 35;
            this.dateMeasurements.Name = "dateMeasurements";
            // 
            // repositoryItemDateEdit2
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.repositoryItemDateEdit2)).AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.repositoryItemDateEdit2, "repositoryItemDateEdit2");
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit2.Buttons"))))});
            this.repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Buttons"))))});
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            // 
            // btnInvoiceMeasurements
            // 
            resources.ApplyResources(this.btnInvoiceMeasurements, "btnInvoiceMeasurements");
            this.btnInvoiceMeasurements.Id = 36;
            this.btnInvoiceMeasurements.Name = "btnInvoiceMeasurements";
            // 
            // btnInvoicePlan
            // 
            resources.ApplyResources(this.btnInvoicePlan, "btnInvoicePlan");
            this.btnInvoicePlan.Enabled = false;
            this.btnInvoicePlan.Id = 44;
            this.btnInvoicePlan.Name = "btnInvoicePlan";
            // 
            // datePlan
            // 
            this.datePlan.Edit = this.repositoryItemDateEdit3;
            resources.ApplyResources(this.datePlan, "datePlan");
            this.datePlan.Enabled = false;
            this.datePlan.Id = 45;
            this.datePlan.Name = "datePlan";
            // 
            // repositoryItemDateEdit3
            // 
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.repositoryItemDateEdit3)).AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.repositoryItemDateEdit3, "repositoryItemDateEdit3");
            this.repositoryItemDateEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit3.Buttons"))))});
            this.repositoryItemDateEdit3.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit3.CalendarTimeProperties.Buttons"))))});
            this.repositoryItemDateEdit3.Name = "repositoryItemDateEdit3";
            this.repositoryItemDateEdit3.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearView;
            // 
            // btnViewDisputed
            // 
            this.btnViewDisputed.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnViewDisputed, "btnViewDisputed");
            this.btnViewDisputed.Id = 28;
            this.btnViewDisputed.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnViewDisputed.ImageOptions.Image")));
            this.btnViewDisputed.Name = "btnViewDisputed";
            this.btnViewDisputed.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnViewDisputed.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnViewDisputed.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnViewDisputed_DownChanged);
            // 
            // btnIsCompleted
            // 
            resources.ApplyResources(this.btnIsCompleted, "btnIsCompleted");
            this.btnIsCompleted.Id = 29;
            this.btnIsCompleted.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCompletedAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCompleted),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNotCompleted),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMarkCompleted),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUnmarkCompleted)});
            this.btnIsCompleted.Name = "btnIsCompleted";
            // 
            // btnCompletedAll
            // 
            this.btnCompletedAll.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnCompletedAll, "btnCompletedAll");
            this.btnCompletedAll.Down = true;
            this.btnCompletedAll.GroupIndex = 1;
            this.btnCompletedAll.Id = 30;
            this.btnCompletedAll.Name = "btnCompletedAll";
            this.btnCompletedAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCompletedAll_ItemClick);
            // 
            // btnCompleted
            // 
            this.btnCompleted.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnCompleted, "btnCompleted");
            this.btnCompleted.GroupIndex = 1;
            this.btnCompleted.Id = 31;
            this.btnCompleted.Name = "btnCompleted";
            this.btnCompleted.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCompleted_ItemClick);
            // 
            // btnNotCompleted
            // 
            this.btnNotCompleted.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnNotCompleted, "btnNotCompleted");
            this.btnNotCompleted.GroupIndex = 1;
            this.btnNotCompleted.Id = 32;
            this.btnNotCompleted.Name = "btnNotCompleted";
            this.btnNotCompleted.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNotCompleted_ItemClick);
            // 
            // btnMarkCompleted
            // 
            resources.ApplyResources(this.btnMarkCompleted, "btnMarkCompleted");
            this.btnMarkCompleted.Id = 33;
            this.btnMarkCompleted.Name = "btnMarkCompleted";
            // 
            // btnUnmarkCompleted
            // 
            resources.ApplyResources(this.btnUnmarkCompleted, "btnUnmarkCompleted");
            this.btnUnmarkCompleted.Id = 34;
            this.btnUnmarkCompleted.Name = "btnUnmarkCompleted";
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
            // dockManager1
            // 
            this.dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerLeft});
            this.dockManager1.Form = this;
            this.dockManager1.MenuManager = this.barManager1;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // panelContainer1
            // 
            this.panelContainer1.Controls.Add(this.dockPanel1);
            this.panelContainer1.Controls.Add(this.dockPanel2);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.panelContainer1.ID = new System.Guid("4c9ca4fd-c0af-40b0-bc7a-99d1f8130d4b");
            resources.ApplyResources(this.panelContainer1, "panelContainer1");
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(214, 200);
            this.panelContainer1.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.panelContainer1.SavedIndex = 0;
            this.panelContainer1.Tabbed = true;
            this.panelContainer1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanel1
            // 
            this.dockPanel1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dockPanel1.Appearance.Options.UseBackColor = true;
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanel1.ID = new System.Guid("47ae0745-de9f-4c0f-9ed6-1614037a2231");
            resources.ApplyResources(this.dockPanel1, "dockPanel1");
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Options.ShowCloseButton = false;
            this.dockPanel1.Options.ShowMaximizeButton = false;
            this.dockPanel1.OriginalSize = new System.Drawing.Size(207, 647);
            // 
            // dockPanel1_Container
            // 
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // dockPanel2
            // 
            this.dockPanel2.Controls.Add(this.dockPanel2_Container);
            this.dockPanel2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanel2.ID = new System.Guid("1f43fee3-f296-4bb6-825f-8efbbda8d617");
            resources.ApplyResources(this.dockPanel2, "dockPanel2");
            this.dockPanel2.Name = "dockPanel2";
            this.dockPanel2.Options.AllowFloating = false;
            this.dockPanel2.Options.ShowCloseButton = false;
            this.dockPanel2.Options.ShowMaximizeButton = false;
            this.dockPanel2.OriginalSize = new System.Drawing.Size(207, 647);
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.splitContainerControl5);
            resources.ApplyResources(this.dockPanel2_Container, "dockPanel2_Container");
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            // 
            // splitContainerControl5
            // 
            resources.ApplyResources(this.splitContainerControl5, "splitContainerControl5");
            this.splitContainerControl5.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl5.Horizontal = false;
            this.splitContainerControl5.Name = "splitContainerControl5";
            // 
            // splitContainerControl5.Panel1
            // 
            this.splitContainerControl5.Panel1.Controls.Add(this.groupNotes);
            resources.ApplyResources(this.splitContainerControl5.Panel1, "splitContainerControl5.Panel1");
            // 
            // splitContainerControl5.Panel2
            // 
            this.splitContainerControl5.Panel2.Controls.Add(this.groupPostNotes);
            resources.ApplyResources(this.splitContainerControl5.Panel2, "splitContainerControl5.Panel2");
            this.splitContainerControl5.SplitterPosition = 313;
            // 
            // barButtonItem_RegularInvoice
            // 
            resources.ApplyResources(this.barButtonItem_RegularInvoice, "barButtonItem_RegularInvoice");
            this.barButtonItem_RegularInvoice.Id = 2;
            this.barButtonItem_RegularInvoice.Name = "barButtonItem_RegularInvoice";
            // 
            // barButtonItem_ClosingInvoice
            // 
            resources.ApplyResources(this.barButtonItem_ClosingInvoice, "barButtonItem_ClosingInvoice");
            this.barButtonItem_ClosingInvoice.Id = 3;
            this.barButtonItem_ClosingInvoice.Name = "barButtonItem_ClosingInvoice";
            // 
            // barButtonItem_AddInvoice
            // 
            resources.ApplyResources(this.barButtonItem_AddInvoice, "barButtonItem_AddInvoice");
            this.barButtonItem_AddInvoice.Id = 4;
            this.barButtonItem_AddInvoice.Name = "barButtonItem_AddInvoice";
            // 
            // xtraTabCalculations
            // 
            this.xtraTabCalculations.Controls.Add(this.GridControl_OutgoingInvoiceSubItem);
            this.xtraTabCalculations.Name = "xtraTabCalculations";
            resources.ApplyResources(this.xtraTabCalculations, "xtraTabCalculations");
            // 
            // GridControl_OutgoingInvoiceSubItem
            // 
            this.GridControl_OutgoingInvoiceSubItem.DataSource = this.bindSrcOutgoingInvoiceSubItem;
            resources.ApplyResources(this.GridControl_OutgoingInvoiceSubItem, "GridControl_OutgoingInvoiceSubItem");
            this.GridControl_OutgoingInvoiceSubItem.MainView = this.OutgoingInvoiceSubItemGridView;
            this.GridControl_OutgoingInvoiceSubItem.Name = "GridControl_OutgoingInvoiceSubItem";
            this.GridControl_OutgoingInvoiceSubItem.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemRichTextEdit1,
            this.repositoryItemPopupContainerEdit1,
            this.repositoryItemTextEdit7,
            this.repositoryItemTextEdit8,
            this.repositoryItemCheckEdit3,
            this.repositoryItemTextEdit9,
            this.repositoryItemTextEdit10,
            this.repositoryItemTextEdit11,
            this.repositoryItemTextEdit12});
            this.GridControl_OutgoingInvoiceSubItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.OutgoingInvoiceSubItemGridView});
            // 
            // bindSrcOutgoingInvoiceSubItem
            // 
            this.bindSrcOutgoingInvoiceSubItem.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.OutgoingInvoiceSubItem);
            // 
            // OutgoingInvoiceSubItemGridView
            // 
            this.OutgoingInvoiceSubItemGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand5,
            this.gridBand7});
            this.OutgoingInvoiceSubItemGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colResourceName,
            this.colOriginalQuantity1,
            this.colOriginalUnitPrice1,
            this.colOriginalPostPrice1,
            this.colPeriodQuantity1,
            this.colPeriodPostPrice1,
            this.colPeriodPercentage1,
            this.bandedGridColumn8});
            this.OutgoingInvoiceSubItemGridView.GridControl = this.GridControl_OutgoingInvoiceSubItem;
            this.OutgoingInvoiceSubItemGridView.Name = "OutgoingInvoiceSubItemGridView";
            this.OutgoingInvoiceSubItemGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.OutgoingInvoiceSubItemGridView.OptionsDetail.EnableMasterViewMode = false;
            this.OutgoingInvoiceSubItemGridView.OptionsView.ShowFooter = true;
            // 
            // gridBand5
            // 
            this.gridBand5.Columns.Add(this.colResourceName);
            this.gridBand5.Columns.Add(this.colOriginalQuantity1);
            this.gridBand5.Columns.Add(this.colOriginalUnitPrice1);
            this.gridBand5.Columns.Add(this.colOriginalPostPrice1);
            this.gridBand5.VisibleIndex = 0;
            resources.ApplyResources(this.gridBand5, "gridBand5");
            // 
            // colResourceName
            // 
            this.colResourceName.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colResourceName.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colResourceName, "colResourceName");
            this.colResourceName.FieldName = "ResourceName";
            this.colResourceName.Name = "colResourceName";
            this.colResourceName.OptionsColumn.AllowEdit = false;
            this.colResourceName.OptionsColumn.AllowFocus = false;
            // 
            // colOriginalQuantity1
            // 
            this.colOriginalQuantity1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colOriginalQuantity1.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colOriginalQuantity1, "colOriginalQuantity1");
            this.colOriginalQuantity1.DisplayFormat.FormatString = "n2";
            this.colOriginalQuantity1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOriginalQuantity1.FieldName = "OriginalQuantity";
            this.colOriginalQuantity1.Name = "colOriginalQuantity1";
            this.colOriginalQuantity1.OptionsColumn.AllowEdit = false;
            this.colOriginalQuantity1.OptionsColumn.AllowFocus = false;
            this.colOriginalQuantity1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colOriginalQuantity1.Summary"))), ((string)(resources.GetObject("colOriginalQuantity1.Summary1"))), resources.GetString("colOriginalQuantity1.Summary2"))});
            // 
            // colOriginalUnitPrice1
            // 
            this.colOriginalUnitPrice1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colOriginalUnitPrice1.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colOriginalUnitPrice1, "colOriginalUnitPrice1");
            this.colOriginalUnitPrice1.DisplayFormat.FormatString = "n2";
            this.colOriginalUnitPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOriginalUnitPrice1.FieldName = "OriginalUnitPrice";
            this.colOriginalUnitPrice1.Name = "colOriginalUnitPrice1";
            this.colOriginalUnitPrice1.OptionsColumn.AllowEdit = false;
            this.colOriginalUnitPrice1.OptionsColumn.AllowFocus = false;
            this.colOriginalUnitPrice1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colOriginalUnitPrice1.Summary"))), ((string)(resources.GetObject("colOriginalUnitPrice1.Summary1"))), resources.GetString("colOriginalUnitPrice1.Summary2"))});
            // 
            // colOriginalPostPrice1
            // 
            this.colOriginalPostPrice1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colOriginalPostPrice1.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colOriginalPostPrice1, "colOriginalPostPrice1");
            this.colOriginalPostPrice1.DisplayFormat.FormatString = "n2";
            this.colOriginalPostPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOriginalPostPrice1.FieldName = "OriginalPostPrice";
            this.colOriginalPostPrice1.Name = "colOriginalPostPrice1";
            this.colOriginalPostPrice1.OptionsColumn.AllowEdit = false;
            this.colOriginalPostPrice1.OptionsColumn.AllowFocus = false;
            this.colOriginalPostPrice1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colOriginalPostPrice1.Summary"))), ((string)(resources.GetObject("colOriginalPostPrice1.Summary1"))), resources.GetString("colOriginalPostPrice1.Summary2"))});
            // 
            // gridBand7
            // 
            this.gridBand7.Columns.Add(this.bandedGridColumn8);
            this.gridBand7.Columns.Add(this.colPeriodQuantity1);
            this.gridBand7.Columns.Add(this.colPeriodPostPrice1);
            this.gridBand7.Columns.Add(this.colPeriodPercentage1);
            this.gridBand7.VisibleIndex = 1;
            resources.ApplyResources(this.gridBand7, "gridBand7");
            // 
            // bandedGridColumn8
            // 
            this.bandedGridColumn8.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bandedGridColumn8.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.bandedGridColumn8, "bandedGridColumn8");
            this.bandedGridColumn8.DisplayFormat.FormatString = "n2";
            this.bandedGridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn8.FieldName = "VatAmount";
            this.bandedGridColumn8.Name = "bandedGridColumn8";
            this.bandedGridColumn8.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn8.OptionsColumn.AllowFocus = false;
            // 
            // colPeriodQuantity1
            // 
            resources.ApplyResources(this.colPeriodQuantity1, "colPeriodQuantity1");
            this.colPeriodQuantity1.DisplayFormat.FormatString = "n2";
            this.colPeriodQuantity1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPeriodQuantity1.FieldName = "PeriodQuantity";
            this.colPeriodQuantity1.Name = "colPeriodQuantity1";
            this.colPeriodQuantity1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPeriodQuantity1.Summary"))), ((string)(resources.GetObject("colPeriodQuantity1.Summary1"))), resources.GetString("colPeriodQuantity1.Summary2"))});
            // 
            // colPeriodPostPrice1
            // 
            resources.ApplyResources(this.colPeriodPostPrice1, "colPeriodPostPrice1");
            this.colPeriodPostPrice1.DisplayFormat.FormatString = "n2";
            this.colPeriodPostPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPeriodPostPrice1.FieldName = "PeriodPostPrice";
            this.colPeriodPostPrice1.Name = "colPeriodPostPrice1";
            this.colPeriodPostPrice1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPeriodPostPrice1.Summary"))), ((string)(resources.GetObject("colPeriodPostPrice1.Summary1"))), resources.GetString("colPeriodPostPrice1.Summary2"))});
            // 
            // colPeriodPercentage1
            // 
            resources.ApplyResources(this.colPeriodPercentage1, "colPeriodPercentage1");
            this.colPeriodPercentage1.DisplayFormat.FormatString = "n2";
            this.colPeriodPercentage1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPeriodPercentage1.FieldName = "PeriodPercent";
            this.colPeriodPercentage1.Name = "colPeriodPercentage1";
            this.colPeriodPercentage1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPeriodPercentage1.Summary"))), ((string)(resources.GetObject("colPeriodPercentage1.Summary1"))), resources.GetString("colPeriodPercentage1.Summary2"))});
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemRichTextEdit1
            // 
            this.repositoryItemRichTextEdit1.Name = "repositoryItemRichTextEdit1";
            this.repositoryItemRichTextEdit1.ShowCaretInReadOnly = false;
            // 
            // repositoryItemPopupContainerEdit1
            // 
            resources.ApplyResources(this.repositoryItemPopupContainerEdit1, "repositoryItemPopupContainerEdit1");
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemPopupContainerEdit1.Buttons"))))});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            // 
            // repositoryItemTextEdit7
            // 
            resources.ApplyResources(this.repositoryItemTextEdit7, "repositoryItemTextEdit7");
            this.repositoryItemTextEdit7.EditFormat.FormatString = "n2";
            this.repositoryItemTextEdit7.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit7.Name = "repositoryItemTextEdit7";
            // 
            // repositoryItemTextEdit8
            // 
            resources.ApplyResources(this.repositoryItemTextEdit8, "repositoryItemTextEdit8");
            this.repositoryItemTextEdit8.EditFormat.FormatString = "n2";
            this.repositoryItemTextEdit8.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit8.Name = "repositoryItemTextEdit8";
            // 
            // repositoryItemCheckEdit3
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit3, "repositoryItemCheckEdit3");
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // repositoryItemTextEdit9
            // 
            resources.ApplyResources(this.repositoryItemTextEdit9, "repositoryItemTextEdit9");
            this.repositoryItemTextEdit9.EditFormat.FormatString = "n2";
            this.repositoryItemTextEdit9.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit9.Name = "repositoryItemTextEdit9";
            // 
            // repositoryItemTextEdit10
            // 
            resources.ApplyResources(this.repositoryItemTextEdit10, "repositoryItemTextEdit10");
            this.repositoryItemTextEdit10.EditFormat.FormatString = "n2";
            this.repositoryItemTextEdit10.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit10.Name = "repositoryItemTextEdit10";
            // 
            // repositoryItemTextEdit11
            // 
            resources.ApplyResources(this.repositoryItemTextEdit11, "repositoryItemTextEdit11");
            this.repositoryItemTextEdit11.EditFormat.FormatString = "n2";
            this.repositoryItemTextEdit11.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit11.Name = "repositoryItemTextEdit11";
            // 
            // repositoryItemTextEdit12
            // 
            resources.ApplyResources(this.repositoryItemTextEdit12, "repositoryItemTextEdit12");
            this.repositoryItemTextEdit12.EditFormat.FormatString = "n2";
            this.repositoryItemTextEdit12.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit12.Name = "repositoryItemTextEdit12";
            // 
            // xtraTabPageTotals
            // 
            resources.ApplyResources(this.xtraTabPageTotals, "xtraTabPageTotals");
            this.xtraTabPageTotals.Controls.Add(this.layoutControl4);
            this.xtraTabPageTotals.Name = "xtraTabPageTotals";
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.TakeMetadataBtn);
            this.layoutControl4.Controls.Add(this.textEdit7);
            this.layoutControl4.Controls.Add(this.txtTotal);
            this.layoutControl4.Controls.Add(this.textEdit6);
            this.layoutControl4.Controls.Add(this.txtTotalPrevious);
            this.layoutControl4.Controls.Add(this.textEdit5);
            this.layoutControl4.Controls.Add(this.txtTotalThisPeriod);
            this.layoutControl4.Controls.Add(this.sumNettoTxt);
            this.layoutControl4.Controls.Add(this.txtDepAmount);
            this.layoutControl4.Controls.Add(this.txtDepPrevious);
            this.layoutControl4.Controls.Add(this.txtDepThisPeriod);
            this.layoutControl4.Controls.Add(this.mvaTxt);
            this.layoutControl4.Controls.Add(this.nettoTxt);
            resources.ApplyResources(this.layoutControl4, "layoutControl4");
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup8;
            // 
            // TakeMetadataBtn
            // 
            resources.ApplyResources(this.TakeMetadataBtn, "TakeMetadataBtn");
            this.TakeMetadataBtn.Name = "TakeMetadataBtn";
            this.TakeMetadataBtn.StyleController = this.layoutControl4;
            // 
            // textEdit7
            // 
            this.textEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcOutgoingInvoice, "PrepaymentRemainedAmount", true));
            resources.ApplyResources(this.textEdit7, "textEdit7");
            this.textEdit7.Name = "textEdit7";
            this.textEdit7.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit7.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit7.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textEdit7.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEdit7.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.textEdit7.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit7.Properties.DisplayFormat.FormatString = "n2";
            this.textEdit7.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit7.Properties.ReadOnly = true;
            this.textEdit7.StyleController = this.layoutControl4;
            // 
            // txtTotal
            // 
            this.txtTotal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTotals, "TotalAmount", true));
            resources.ApplyResources(this.txtTotal, "txtTotal");
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotal.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtTotal.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtTotal.Properties.DisplayFormat.FormatString = "n2";
            this.txtTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTotal.Properties.Mask.EditMask = resources.GetString("txtTotal.Properties.Mask.EditMask");
            this.txtTotal.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtTotal.Properties.Mask.MaskType")));
            this.txtTotal.Properties.ReadOnly = true;
            this.txtTotal.StyleController = this.layoutControl4;
            this.txtTotal.TabStop = false;
            // 
            // bindSrcTotals
            // 
            this.bindSrcTotals.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice);
            // 
            // textEdit6
            // 
            this.textEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcOutgoingInvoice, "PrepaymentPeriodAmount", true));
            resources.ApplyResources(this.textEdit6, "textEdit6");
            this.textEdit6.Name = "textEdit6";
            this.textEdit6.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit6.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit6.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textEdit6.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEdit6.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.textEdit6.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit6.Properties.DisplayFormat.FormatString = "n2";
            this.textEdit6.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit6.Properties.ReadOnly = true;
            this.textEdit6.StyleController = this.layoutControl4;
            // 
            // txtTotalPrevious
            // 
            this.txtTotalPrevious.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTotals, "PreviousAmount", true));
            resources.ApplyResources(this.txtTotalPrevious, "txtTotalPrevious");
            this.txtTotalPrevious.Name = "txtTotalPrevious";
            this.txtTotalPrevious.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalPrevious.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalPrevious.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtTotalPrevious.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtTotalPrevious.Properties.DisplayFormat.FormatString = "n2";
            this.txtTotalPrevious.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTotalPrevious.Properties.ReadOnly = true;
            this.txtTotalPrevious.StyleController = this.layoutControl4;
            this.txtTotalPrevious.TabStop = false;
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcOutgoingInvoice, "PrepaymentAmount", true));
            resources.ApplyResources(this.textEdit5, "textEdit5");
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit5.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textEdit5.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEdit5.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.textEdit5.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit5.Properties.DisplayFormat.FormatString = "n2";
            this.textEdit5.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit5.Properties.ReadOnly = true;
            this.textEdit5.StyleController = this.layoutControl4;
            // 
            // txtTotalThisPeriod
            // 
            this.txtTotalThisPeriod.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTotals, "PeriodAmount", true));
            resources.ApplyResources(this.txtTotalThisPeriod, "txtTotalThisPeriod");
            this.txtTotalThisPeriod.Name = "txtTotalThisPeriod";
            this.txtTotalThisPeriod.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalThisPeriod.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalThisPeriod.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtTotalThisPeriod.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtTotalThisPeriod.Properties.DisplayFormat.FormatString = "n2";
            this.txtTotalThisPeriod.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTotalThisPeriod.Properties.ReadOnly = true;
            this.txtTotalThisPeriod.StyleController = this.layoutControl4;
            this.txtTotalThisPeriod.TabStop = false;
            // 
            // sumNettoTxt
            // 
            this.sumNettoTxt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTotals, "AmountTaxIncluded", true));
            resources.ApplyResources(this.sumNettoTxt, "sumNettoTxt");
            this.sumNettoTxt.Name = "sumNettoTxt";
            this.sumNettoTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.sumNettoTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.sumNettoTxt.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.sumNettoTxt.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sumNettoTxt.Properties.DisplayFormat.FormatString = "n2";
            this.sumNettoTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sumNettoTxt.Properties.ReadOnly = true;
            this.sumNettoTxt.StyleController = this.layoutControl4;
            this.sumNettoTxt.TabStop = false;
            // 
            // txtDepAmount
            // 
            this.txtDepAmount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTotals, "DepositAmount", true));
            resources.ApplyResources(this.txtDepAmount, "txtDepAmount");
            this.txtDepAmount.Name = "txtDepAmount";
            this.txtDepAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDepAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDepAmount.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtDepAmount.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtDepAmount.Properties.DisplayFormat.FormatString = "n2";
            this.txtDepAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDepAmount.Properties.ReadOnly = true;
            this.txtDepAmount.StyleController = this.layoutControl4;
            this.txtDepAmount.TabStop = false;
            // 
            // txtDepPrevious
            // 
            this.txtDepPrevious.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTotals, "DepositPreviousAmount", true));
            resources.ApplyResources(this.txtDepPrevious, "txtDepPrevious");
            this.txtDepPrevious.Name = "txtDepPrevious";
            this.txtDepPrevious.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDepPrevious.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDepPrevious.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtDepPrevious.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtDepPrevious.Properties.DisplayFormat.FormatString = "n2";
            this.txtDepPrevious.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDepPrevious.Properties.ReadOnly = true;
            this.txtDepPrevious.StyleController = this.layoutControl4;
            this.txtDepPrevious.TabStop = false;
            // 
            // txtDepThisPeriod
            // 
            this.txtDepThisPeriod.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTotals, "DepositPeriodAmount", true));
            resources.ApplyResources(this.txtDepThisPeriod, "txtDepThisPeriod");
            this.txtDepThisPeriod.Name = "txtDepThisPeriod";
            this.txtDepThisPeriod.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDepThisPeriod.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDepThisPeriod.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtDepThisPeriod.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtDepThisPeriod.Properties.DisplayFormat.FormatString = "n2";
            this.txtDepThisPeriod.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDepThisPeriod.Properties.ReadOnly = true;
            this.txtDepThisPeriod.StyleController = this.layoutControl4;
            this.txtDepThisPeriod.TabStop = false;
            // 
            // mvaTxt
            // 
            this.mvaTxt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTotals, "VatAmount", true));
            resources.ApplyResources(this.mvaTxt, "mvaTxt");
            this.mvaTxt.Name = "mvaTxt";
            this.mvaTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.mvaTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mvaTxt.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.mvaTxt.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.mvaTxt.Properties.DisplayFormat.FormatString = "n2";
            this.mvaTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.mvaTxt.Properties.ReadOnly = true;
            this.mvaTxt.StyleController = this.layoutControl4;
            this.mvaTxt.TabStop = false;
            // 
            // nettoTxt
            // 
            this.nettoTxt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTotals, "AfterDepositAmount", true));
            resources.ApplyResources(this.nettoTxt, "nettoTxt");
            this.nettoTxt.Name = "nettoTxt";
            this.nettoTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.nettoTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nettoTxt.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.nettoTxt.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nettoTxt.Properties.DisplayFormat.FormatString = "n2";
            this.nettoTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nettoTxt.Properties.ReadOnly = true;
            this.nettoTxt.StyleController = this.layoutControl4;
            this.nettoTxt.TabStop = false;
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup8.GroupBordersVisible = false;
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItem5,
            this.emptySpaceItem1,
            this.layoutItem8,
            this.layoutItem11,
            this.layoutItemDepositedOf,
            this.layoutItem3,
            this.layoutItem4,
            this.layoutItem6,
            this.layoutItem7,
            this.layoutItem9,
            this.layoutItem10,
            this.layoutItem12,
            this.layoutItem13,
            this.layoutItem14});
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.layoutControlGroup8.Size = new System.Drawing.Size(350, 426);
            this.layoutControlGroup8.TextVisible = false;
            // 
            // layoutItem5
            // 
            this.layoutItem5.Control = this.txtTotal;
            this.layoutItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutItem5.Name = "layoutItem5";
            this.layoutItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutItem5.Size = new System.Drawing.Size(338, 26);
            resources.ApplyResources(this.layoutItem5, "layoutItem5");
            this.layoutItem5.TextSize = new System.Drawing.Size(145, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 368);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(338, 46);
            // 
            // layoutItem8
            // 
            this.layoutItem8.Control = this.txtTotalPrevious;
            this.layoutItem8.Location = new System.Drawing.Point(0, 26);
            this.layoutItem8.Name = "layoutItem8";
            this.layoutItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutItem8.Size = new System.Drawing.Size(338, 26);
            resources.ApplyResources(this.layoutItem8, "layoutItem8");
            this.layoutItem8.TextSize = new System.Drawing.Size(145, 13);
            // 
            // layoutItem11
            // 
            this.layoutItem11.Control = this.txtTotalThisPeriod;
            this.layoutItem11.Location = new System.Drawing.Point(0, 52);
            this.layoutItem11.Name = "layoutItem11";
            this.layoutItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutItem11.Size = new System.Drawing.Size(338, 26);
            resources.ApplyResources(this.layoutItem11, "layoutItem11");
            this.layoutItem11.TextSize = new System.Drawing.Size(145, 13);
            // 
            // layoutItemDepositedOf
            // 
            this.layoutItemDepositedOf.Control = this.txtDepAmount;
            this.layoutItemDepositedOf.Location = new System.Drawing.Point(0, 78);
            this.layoutItemDepositedOf.Name = "layoutItemDepositedOf";
            this.layoutItemDepositedOf.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 10, 3);
            this.layoutItemDepositedOf.Size = new System.Drawing.Size(338, 33);
            resources.ApplyResources(this.layoutItemDepositedOf, "layoutItemDepositedOf");
            this.layoutItemDepositedOf.TextSize = new System.Drawing.Size(145, 13);
            // 
            // layoutItem3
            // 
            this.layoutItem3.Control = this.txtDepPrevious;
            this.layoutItem3.Location = new System.Drawing.Point(0, 111);
            this.layoutItem3.Name = "layoutItem3";
            this.layoutItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutItem3.Size = new System.Drawing.Size(338, 26);
            resources.ApplyResources(this.layoutItem3, "layoutItem3");
            this.layoutItem3.TextSize = new System.Drawing.Size(145, 13);
            // 
            // layoutItem4
            // 
            this.layoutItem4.Control = this.txtDepThisPeriod;
            this.layoutItem4.Location = new System.Drawing.Point(0, 137);
            this.layoutItem4.Name = "layoutItem4";
            this.layoutItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutItem4.Size = new System.Drawing.Size(338, 26);
            resources.ApplyResources(this.layoutItem4, "layoutItem4");
            this.layoutItem4.TextSize = new System.Drawing.Size(145, 13);
            // 
            // layoutItem6
            // 
            this.layoutItem6.Control = this.nettoTxt;
            this.layoutItem6.Location = new System.Drawing.Point(0, 163);
            this.layoutItem6.Name = "layoutItem6";
            this.layoutItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 10, 3);
            this.layoutItem6.Size = new System.Drawing.Size(338, 33);
            resources.ApplyResources(this.layoutItem6, "layoutItem6");
            this.layoutItem6.TextSize = new System.Drawing.Size(145, 13);
            // 
            // layoutItem7
            // 
            this.layoutItem7.Control = this.mvaTxt;
            this.layoutItem7.Location = new System.Drawing.Point(0, 196);
            this.layoutItem7.Name = "layoutItem7";
            this.layoutItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutItem7.Size = new System.Drawing.Size(338, 26);
            resources.ApplyResources(this.layoutItem7, "layoutItem7");
            this.layoutItem7.TextSize = new System.Drawing.Size(145, 13);
            // 
            // layoutItem9
            // 
            this.layoutItem9.Control = this.sumNettoTxt;
            this.layoutItem9.Location = new System.Drawing.Point(0, 222);
            this.layoutItem9.Name = "layoutItem9";
            this.layoutItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutItem9.Size = new System.Drawing.Size(338, 26);
            resources.ApplyResources(this.layoutItem9, "layoutItem9");
            this.layoutItem9.TextSize = new System.Drawing.Size(145, 13);
            // 
            // layoutItem10
            // 
            this.layoutItem10.Control = this.textEdit5;
            this.layoutItem10.Location = new System.Drawing.Point(0, 248);
            this.layoutItem10.Name = "layoutItem10";
            this.layoutItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 10, 3);
            this.layoutItem10.Size = new System.Drawing.Size(338, 33);
            resources.ApplyResources(this.layoutItem10, "layoutItem10");
            this.layoutItem10.TextSize = new System.Drawing.Size(145, 13);
            // 
            // layoutItem12
            // 
            this.layoutItem12.Control = this.textEdit6;
            this.layoutItem12.Location = new System.Drawing.Point(0, 281);
            this.layoutItem12.Name = "layoutItem12";
            this.layoutItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutItem12.Size = new System.Drawing.Size(338, 26);
            resources.ApplyResources(this.layoutItem12, "layoutItem12");
            this.layoutItem12.TextSize = new System.Drawing.Size(145, 13);
            // 
            // layoutItem13
            // 
            this.layoutItem13.Control = this.textEdit7;
            this.layoutItem13.Location = new System.Drawing.Point(0, 307);
            this.layoutItem13.Name = "layoutItem13";
            this.layoutItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutItem13.Size = new System.Drawing.Size(338, 26);
            resources.ApplyResources(this.layoutItem13, "layoutItem13");
            this.layoutItem13.TextSize = new System.Drawing.Size(145, 13);
            // 
            // layoutItem14
            // 
            this.layoutItem14.Control = this.TakeMetadataBtn;
            resources.ApplyResources(this.layoutItem14, "layoutItem14");
            this.layoutItem14.Location = new System.Drawing.Point(0, 333);
            this.layoutItem14.Name = "layoutItem14";
            this.layoutItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 10, 3);
            this.layoutItem14.Size = new System.Drawing.Size(338, 35);
            this.layoutItem14.TextSize = new System.Drawing.Size(145, 13);
            // 
            // xtraTabPageGeneralData
            // 
            resources.ApplyResources(this.xtraTabPageGeneralData, "xtraTabPageGeneralData");
            this.xtraTabPageGeneralData.Controls.Add(this.splitContainerControl3);
            this.xtraTabPageGeneralData.Name = "xtraTabPageGeneralData";
            // 
            // splitContainerControl3
            // 
            resources.ApplyResources(this.splitContainerControl3, "splitContainerControl3");
            this.splitContainerControl3.Name = "splitContainerControl3";
            // 
            // splitContainerControl3.Panel1
            // 
            this.splitContainerControl3.Panel1.Controls.Add(this.splitContainerControl4);
            resources.ApplyResources(this.splitContainerControl3.Panel1, "splitContainerControl3.Panel1");
            // 
            // splitContainerControl3.Panel2
            // 
            this.splitContainerControl3.Panel2.Controls.Add(this.layoutControl3);
            resources.ApplyResources(this.splitContainerControl3.Panel2, "splitContainerControl3.Panel2");
            this.splitContainerControl3.SplitterPosition = 767;
            // 
            // splitContainerControl4
            // 
            resources.ApplyResources(this.splitContainerControl4, "splitContainerControl4");
            this.splitContainerControl4.Horizontal = false;
            this.splitContainerControl4.Name = "splitContainerControl4";
            // 
            // splitContainerControl4.Panel1
            // 
            this.splitContainerControl4.Panel1.Controls.Add(this.groupControl1);
            resources.ApplyResources(this.splitContainerControl4.Panel1, "splitContainerControl4.Panel1");
            // 
            // splitContainerControl4.Panel2
            // 
            this.splitContainerControl4.Panel2.Controls.Add(this.groupControl2);
            resources.ApplyResources(this.splitContainerControl4.Panel2, "splitContainerControl4.Panel2");
            this.splitContainerControl4.SplitterPosition = 120;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.memoEdit1);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // memoEdit1
            // 
            this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcOutgoingInvoice, "GeneralNotes", true));
            resources.ApplyResources(this.memoEdit1, "memoEdit1");
            this.memoEdit1.Name = "memoEdit1";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.memoEdit4);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // memoEdit4
            // 
            this.memoEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcOutgoingInvoice, "InvoiceNotes", true));
            resources.ApplyResources(this.memoEdit4, "memoEdit4");
            this.memoEdit4.Name = "memoEdit4";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.prepCurPeriodTxt);
            this.layoutControl3.Controls.Add(this.curPrepPeriodTxt);
            this.layoutControl3.Controls.Add(this.prepPeriodsTxt);
            this.layoutControl3.Controls.Add(this.prepaymentTxt);
            this.layoutControl3.Controls.Add(this.totalPrepTxt);
            resources.ApplyResources(this.layoutControl3, "layoutControl3");
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup4;
            // 
            // prepCurPeriodTxt
            // 
            this.prepCurPeriodTxt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcOutgoingInvoice, "PrepaymentTotalAmount", true));
            resources.ApplyResources(this.prepCurPeriodTxt, "prepCurPeriodTxt");
            this.prepCurPeriodTxt.Name = "prepCurPeriodTxt";
            this.prepCurPeriodTxt.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.prepCurPeriodTxt.Properties.Appearance.Options.UseForeColor = true;
            this.prepCurPeriodTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.prepCurPeriodTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.prepCurPeriodTxt.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.prepCurPeriodTxt.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.prepCurPeriodTxt.Properties.DisplayFormat.FormatString = "n2";
            this.prepCurPeriodTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prepCurPeriodTxt.StyleController = this.layoutControl3;
            // 
            // curPrepPeriodTxt
            // 
            this.curPrepPeriodTxt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcOutgoingInvoice, "SequenceNr", true));
            resources.ApplyResources(this.curPrepPeriodTxt, "curPrepPeriodTxt");
            this.curPrepPeriodTxt.Name = "curPrepPeriodTxt";
            this.curPrepPeriodTxt.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.curPrepPeriodTxt.Properties.Appearance.Options.UseForeColor = true;
            this.curPrepPeriodTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.curPrepPeriodTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.curPrepPeriodTxt.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.curPrepPeriodTxt.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.curPrepPeriodTxt.Properties.DisplayFormat.FormatString = "n2";
            this.curPrepPeriodTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.curPrepPeriodTxt.StyleController = this.layoutControl3;
            // 
            // prepPeriodsTxt
            // 
            this.prepPeriodsTxt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcOutgoingInvoice, "PrepaymentPeriods", true));
            resources.ApplyResources(this.prepPeriodsTxt, "prepPeriodsTxt");
            this.prepPeriodsTxt.Name = "prepPeriodsTxt";
            this.prepPeriodsTxt.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.prepPeriodsTxt.Properties.Appearance.Options.UseForeColor = true;
            this.prepPeriodsTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.prepPeriodsTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.prepPeriodsTxt.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.prepPeriodsTxt.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.prepPeriodsTxt.Properties.DisplayFormat.FormatString = "n2";
            this.prepPeriodsTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prepPeriodsTxt.Properties.EditFormat.FormatString = "n2";
            this.prepPeriodsTxt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prepPeriodsTxt.Properties.Mask.EditMask = resources.GetString("prepPeriodsTxt.Properties.Mask.EditMask");
            this.prepPeriodsTxt.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("prepPeriodsTxt.Properties.Mask.MaskType")));
            this.prepPeriodsTxt.StyleController = this.layoutControl3;
            // 
            // prepaymentTxt
            // 
            this.prepaymentTxt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcOutgoingInvoice, "PrepaymentAmount", true));
            resources.ApplyResources(this.prepaymentTxt, "prepaymentTxt");
            this.prepaymentTxt.Name = "prepaymentTxt";
            this.prepaymentTxt.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.prepaymentTxt.Properties.Appearance.Options.UseForeColor = true;
            this.prepaymentTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.prepaymentTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.prepaymentTxt.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.prepaymentTxt.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.prepaymentTxt.Properties.DisplayFormat.FormatString = "n2";
            this.prepaymentTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prepaymentTxt.Properties.EditFormat.FormatString = "n2";
            this.prepaymentTxt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prepaymentTxt.Properties.Mask.EditMask = resources.GetString("prepaymentTxt.Properties.Mask.EditMask");
            this.prepaymentTxt.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("prepaymentTxt.Properties.Mask.MaskType")));
            this.prepaymentTxt.StyleController = this.layoutControl3;
            // 
            // totalPrepTxt
            // 
            this.totalPrepTxt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcOutgoingInvoice, "PrepaymentRemainedAmount", true));
            resources.ApplyResources(this.totalPrepTxt, "totalPrepTxt");
            this.totalPrepTxt.Name = "totalPrepTxt";
            this.totalPrepTxt.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.totalPrepTxt.Properties.Appearance.Options.UseForeColor = true;
            this.totalPrepTxt.Properties.Appearance.Options.UseTextOptions = true;
            this.totalPrepTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalPrepTxt.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.totalPrepTxt.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalPrepTxt.Properties.DisplayFormat.FormatString = "n2";
            this.totalPrepTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalPrepTxt.StyleController = this.layoutControl3;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup6});
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup4.Size = new System.Drawing.Size(400, 426);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem35,
            this.layoutControlItem36,
            this.layoutControlItem37,
            this.layoutControlItem38,
            this.layoutControlItem39});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(394, 420);
            this.layoutControlGroup6.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            resources.ApplyResources(this.layoutControlGroup6, "layoutControlGroup6");
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.prepaymentTxt;
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem35.MaxSize = new System.Drawing.Size(238, 26);
            this.layoutControlItem35.MinSize = new System.Drawing.Size(238, 26);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem35.Size = new System.Drawing.Size(368, 26);
            this.layoutControlItem35.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem35, "layoutControlItem35");
            this.layoutControlItem35.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.prepPeriodsTxt;
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem36.MaxSize = new System.Drawing.Size(238, 26);
            this.layoutControlItem36.MinSize = new System.Drawing.Size(238, 26);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem36.Size = new System.Drawing.Size(368, 26);
            this.layoutControlItem36.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem36, "layoutControlItem36");
            this.layoutControlItem36.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.curPrepPeriodTxt;
            this.layoutControlItem37.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem37.MaxSize = new System.Drawing.Size(238, 26);
            this.layoutControlItem37.MinSize = new System.Drawing.Size(238, 26);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem37.Size = new System.Drawing.Size(368, 26);
            this.layoutControlItem37.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem37, "layoutControlItem37");
            this.layoutControlItem37.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.prepCurPeriodTxt;
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem38.MaxSize = new System.Drawing.Size(238, 26);
            this.layoutControlItem38.MinSize = new System.Drawing.Size(238, 26);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem38.Size = new System.Drawing.Size(368, 26);
            this.layoutControlItem38.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem38, "layoutControlItem38");
            this.layoutControlItem38.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.totalPrepTxt;
            this.layoutControlItem39.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem39.MaxSize = new System.Drawing.Size(238, 26);
            this.layoutControlItem39.MinSize = new System.Drawing.Size(238, 26);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem39.Size = new System.Drawing.Size(368, 269);
            this.layoutControlItem39.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem39, "layoutControlItem39");
            this.layoutControlItem39.TextSize = new System.Drawing.Size(129, 13);
            // 
            // tabContacts
            // 
            this.tabContacts.Controls.Add(this.layoutControl1);
            this.tabContacts.Name = "tabContacts";
            resources.ApplyResources(this.tabContacts, "tabContacts");
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelContacts);
            this.layoutControl1.Controls.Add(this.radioCustomerFrom);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            // 
            // panelContacts
            // 
            this.panelContacts.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelContacts.Appearance.Options.UseBackColor = true;
            this.panelContacts.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelContacts, "panelContacts");
            this.panelContacts.Name = "panelContacts";
            // 
            // radioCustomerFrom
            // 
            this.radioCustomerFrom.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcOutgoingInvoice, "CustomerFromAddition", true));
            resources.ApplyResources(this.radioCustomerFrom, "radioCustomerFrom");
            this.radioCustomerFrom.MenuManager = this.barManager1;
            this.radioCustomerFrom.Name = "radioCustomerFrom";
            this.radioCustomerFrom.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioCustomerFrom.Properties.Appearance.Options.UseBackColor = true;
            this.radioCustomerFrom.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioCustomerFrom.Properties.Columns = 2;
            this.radioCustomerFrom.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioCustomerFrom.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((bool)(resources.GetObject("radioCustomerFrom.Properties.Items"))), resources.GetString("radioCustomerFrom.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((bool)(resources.GetObject("radioCustomerFrom.Properties.Items2"))), resources.GetString("radioCustomerFrom.Properties.Items3"))});
            this.radioCustomerFrom.Properties.Padding = new System.Windows.Forms.Padding(0);
            this.radioCustomerFrom.StyleController = this.layoutControl1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemCustomerFrom,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1177, 426);
            this.Root.TextVisible = false;
            // 
            // layoutItemCustomerFrom
            // 
            this.layoutItemCustomerFrom.Control = this.radioCustomerFrom;
            this.layoutItemCustomerFrom.Location = new System.Drawing.Point(0, 0);
            this.layoutItemCustomerFrom.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutItemCustomerFrom.MinSize = new System.Drawing.Size(1, 36);
            this.layoutItemCustomerFrom.Name = "layoutItemCustomerFrom";
            this.layoutItemCustomerFrom.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.layoutItemCustomerFrom.Size = new System.Drawing.Size(1177, 36);
            this.layoutItemCustomerFrom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutItemCustomerFrom, "layoutItemCustomerFrom");
            this.layoutItemCustomerFrom.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelContacts;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1177, 390);
            this.layoutControlItem2.TextVisible = false;
            // 
            // xtraTabPageTimer
            // 
            this.xtraTabPageTimer.Name = "xtraTabPageTimer";
            resources.ApplyResources(this.xtraTabPageTimer, "xtraTabPageTimer");
            // 
            // tabPageInvoicingPlan
            // 
            this.tabPageInvoicingPlan.Name = "tabPageInvoicingPlan";
            resources.ApplyResources(this.tabPageInvoicingPlan, "tabPageInvoicingPlan");
            // 
            // tabPrognose
            // 
            this.tabPrognose.Name = "tabPrognose";
            resources.ApplyResources(this.tabPrognose, "tabPrognose");
            // 
            // tabDocs
            // 
            this.tabDocs.Controls.Add(this.splitContainerControl2);
            this.tabDocs.Name = "tabDocs";
            resources.ApplyResources(this.tabDocs, "tabDocs");
            // 
            // splitContainerControl2
            // 
            resources.ApplyResources(this.splitContainerControl2, "splitContainerControl2");
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            resources.ApplyResources(this.splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
            // 
            // splitContainerControl2.Panel2
            // 
            resources.ApplyResources(this.splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
            this.splitContainerControl2.SplitterPosition = 478;
            // 
            // colIsPrinted
            // 
            resources.ApplyResources(this.colIsPrinted, "colIsPrinted");
            this.colIsPrinted.FieldName = "IsPrinted";
            this.colIsPrinted.Name = "colIsPrinted";
            this.colIsPrinted.OptionsColumn.FixedWidth = true;
            // 
            // bindSrcInvoiceAddition
            // 
            this.bindSrcInvoiceAddition.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.InvoiceAddition);
            // 
            // groupNotes
            // 
            resources.ApplyResources(this.groupNotes, "groupNotes");
            this.groupNotes.Name = "groupNotes";
            // 
            // groupPostNotes
            // 
            resources.ApplyResources(this.groupPostNotes, "groupPostNotes");
            this.groupPostNotes.Name = "groupPostNotes";
            // 
            // hideContainerLeft
            // 
            this.hideContainerLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.hideContainerLeft.Controls.Add(this.panelContainer1);
            resources.ApplyResources(this.hideContainerLeft, "hideContainerLeft");
            this.hideContainerLeft.Name = "hideContainerLeft";
            // 
            // OutgoingInvoiceView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.hideContainerLeft);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "OutgoingInvoiceView";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl_OutgoingInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOutgoingInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvAddition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutgoingInvoiceGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_InvoiceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOutgoingInvoiceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryChkIsClosed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlInvoice)).EndInit();
            this.tabControlInvoice.ResumeLayout(false);
            this.xtraTabPosts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl_OutgoingInvoiceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOutgoingInvoiceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutgoingInvoiceItemGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryAutoFillPerc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel2.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl5.Panel1)).EndInit();
            this.splitContainerControl5.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl5.Panel2)).EndInit();
            this.splitContainerControl5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl5)).EndInit();
            this.splitContainerControl5.ResumeLayout(false);
            this.xtraTabCalculations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl_OutgoingInvoiceSubItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcOutgoingInvoiceSubItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutgoingInvoiceSubItemGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit12)).EndInit();
            this.xtraTabPageTotals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPrevious.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalThisPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sumNettoTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepPrevious.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepThisPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvaTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nettoTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDepositedOf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem14)).EndInit();
            this.xtraTabPageGeneralData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel1)).EndInit();
            this.splitContainerControl3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel2)).EndInit();
            this.splitContainerControl3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4.Panel1)).EndInit();
            this.splitContainerControl4.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4.Panel2)).EndInit();
            this.splitContainerControl4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).EndInit();
            this.splitContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.prepCurPeriodTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.curPrepPeriodTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prepPeriodsTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prepaymentTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalPrepTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            this.tabContacts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioCustomerFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCustomerFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.tabDocs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcInvoiceAddition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPostNotes)).EndInit();
            this.hideContainerLeft.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTab.XtraTabControl tabControlInvoice;
        private DevExpress.XtraTab.XtraTabPage xtraTabPosts;
        private DevExpress.XtraGrid.GridControl GridControl_OutgoingInvoice;
        private DevExpress.XtraGrid.GridControl GridControl_OutgoingInvoiceItem;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView grdvAddition;
        private DevExpress.XtraGrid.Columns.GridColumn colAddition;
        private DevExpress.XtraGrid.Columns.GridColumn colPreviousAmountA;
        private DevExpress.XtraGrid.Columns.GridColumn colPeriodAmountA;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalAmountA;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoicedPA;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageGeneralData;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.MemoEdit memoEdit4;
        private DevExpress.XtraEditors.GroupControl groupNotes;
        private DevExpress.XtraEditors.GroupControl groupPostNotes;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel2;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl5;
        private DevExpress.XtraTab.XtraTabPage tabContacts;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PanelControl panelContacts;
        private DevExpress.XtraEditors.RadioGroup radioCustomerFrom;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCustomerFrom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTimer;
        private DevExpress.XtraTab.XtraTabPage tabPageInvoicingPlan;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraTab.XtraTabPage tabPrognose;
        private DevExpress.XtraTab.XtraTabPage xtraTabCalculations;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTotals;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemDepositedOf;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem14;
        private DevExpress.XtraTab.XtraTabPage tabDocs;
         private DevExpress.XtraGrid.Columns.GridColumn colPreviousAmount;
         private DevExpress.XtraGrid.Columns.GridColumn colPeriodAmount2;
         private DevExpress.XtraGrid.Columns.GridColumn colTotalAmount;
         private DevExpress.XtraBars.BarSubItem barSubItem_NewInvoice;
         private DevExpress.XtraBars.BarButtonItem taxedRegularItem;
         private DevExpress.XtraBars.BarButtonItem taxedClosingItem;
         private DevExpress.XtraBars.BarButtonItem taxedAdditionItem;
         private DevExpress.XtraBars.BarButtonItem btnAutoFill;
         private Misazo.MeldeVan.Controls.BandedGridView OutgoingInvoiceItemGridView;
         private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostNr;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBudgetDescription;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalQuantity;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalUnitPrice;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalPostPrice;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCorrectedQuantity;
         private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPeriodQuantity;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPeriodPostPrice;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPeriodPercent;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
         private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalQuantity;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalPostPrice;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalPercent;
         private DevExpress.XtraGrid.Columns.GridColumn colIsClosed;
         private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryChkIsClosed;
         private DevExpress.XtraEditors.TextEdit curPrepPeriodTxt;
         private DevExpress.XtraEditors.TextEdit prepPeriodsTxt;
         private DevExpress.XtraEditors.TextEdit prepaymentTxt;
         private DevExpress.XtraEditors.TextEdit totalPrepTxt;
         private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
         private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
         private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
         private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
         private DevExpress.XtraEditors.TextEdit mvaTxt;
         private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
         private Misazo.MeldeVan.Controls.BandedGridView OutgoingInvoiceSubItemGridView;
         private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResourceName;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalQuantity1;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalUnitPrice1;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalPostPrice1;
         private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPeriodQuantity1;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPeriodPostPrice1;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPeriodPercentage1;
         private DevExpress.XtraEditors.TextEdit nettoTxt;
         private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit9;
         private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit10;
         private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit11;
         private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit12;
         private DevExpress.XtraEditors.TextEdit sumNettoTxt;
         private DevExpress.XtraEditors.TextEdit txtDepAmount;
         private DevExpress.XtraEditors.TextEdit txtDepPrevious;
         private DevExpress.XtraEditors.TextEdit txtDepThisPeriod;
         private DevExpress.XtraBars.BarButtonItem btnUpdMeasQuant;
         private DevExpress.XtraEditors.TextEdit textEdit7;
         private DevExpress.XtraEditors.TextEdit txtTotal;
         private DevExpress.XtraEditors.TextEdit textEdit6;
         private DevExpress.XtraEditors.TextEdit txtTotalPrevious;
         private DevExpress.XtraEditors.TextEdit textEdit5;
         private DevExpress.XtraEditors.TextEdit txtTotalThisPeriod;
         private DevExpress.XtraBars.BarEditItem editAutoFillPerc;
         private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryAutoFillPerc;
         private DevExpress.XtraEditors.TextEdit prepCurPeriodTxt;
         private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
         private DevExpress.XtraBars.BarButtonItem btnViewDisputed;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdditionID;
         private DevExpress.XtraBars.BarSubItem btnIsCompleted;
         private DevExpress.XtraBars.BarButtonItem btnCompletedAll;
         private DevExpress.XtraBars.BarButtonItem btnCompleted;
         private DevExpress.XtraBars.BarButtonItem btnNotCompleted;
         private DevExpress.XtraBars.BarButtonItem btnMarkCompleted;
         private DevExpress.XtraBars.BarButtonItem btnUnmarkCompleted;
         private DevExpress.XtraBars.BarEditItem dateMeasurements;
         private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
         private DevExpress.XtraBars.BarButtonItem btnInvoiceMeasurements;
         private DevExpress.XtraGrid.Columns.GridColumn colDepositAmount;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHasNotes;
         private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsCompleted;
         private DevExpress.XtraGrid.Columns.GridColumn colAdditions;
         private DevExpress.XtraBars.BarButtonItem btnInvoicePlan;
         private DevExpress.XtraBars.BarEditItem datePlan;
         private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
         private DevExpress.XtraGrid.Columns.GridColumn colCompany;
         private DevExpress.XtraBars.BarButtonItem btnExportToVisma;
         private DevExpress.XtraGrid.Columns.GridColumn colVismaExportDate;
         private DevExpress.XtraBars.BarSubItem ddVismaExport;
         private DevExpress.XtraBars.BarButtonItem btnAll;
         private DevExpress.XtraBars.BarButtonItem btnExported;
         private DevExpress.XtraBars.BarButtonItem btnNotExported;
         private DevExpress.XtraGrid.Columns.GridColumn colVismaInvoiceSum;
         private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private System.Windows.Forms.BindingSource bindSrcOutgoingInvoice;
        private System.Windows.Forms.BindingSource bindSrcOutgoingInvoiceType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_InvoiceType;
        private DevExpress.XtraGrid.Columns.GridColumn colSequenceNr;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNr;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDate;
        private DevExpress.XtraGrid.Columns.GridColumn colOutgoingInvoiceType;
        private DevExpress.XtraGrid.Columns.GridColumn colBudgetPostPrice;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_RegularInvoice;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ClosingInvoice;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AddInvoice;
        private System.Windows.Forms.BindingSource bindSrcOutgoingInvoiceItem;
        private System.Windows.Forms.BindingSource bindSrcOutgoingInvoiceSubItem;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private System.Windows.Forms.BindingSource bindSrcInvoiceAddition;
        private System.Windows.Forms.BindingSource bindSrcTotals;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.SimpleButton TakeMetadataBtn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsPrinted;
        private Misazo.MeldeVan.Controls.GridView OutgoingInvoiceGridView;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.GridControl GridControl_OutgoingInvoiceSubItem;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerLeft;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
    }
}
