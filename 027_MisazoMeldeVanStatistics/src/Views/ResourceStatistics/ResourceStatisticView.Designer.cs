namespace Misazo.MeldeVan.Statistics.Views.ResourceStatistics
{
    partial class ResourceStatisticView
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(ResourceStatisticView));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition10 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition11 = new DevExpress.XtraLayout.RowDefinition();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdcResourceGroup = new DevExpress.XtraGrid.GridControl();
            this.bindSrcStatResource = new System.Windows.Forms.BindingSource(this.components);
            this.grdvResourceGroup = new Misazo.MeldeVan.Controls.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTender = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOriginalCost1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrectedCost1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompletedCost1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemainedCost1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRealCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrognosis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIncome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContributionMarginPrognosis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOfferedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotDelivered = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnALL = new DevExpress.XtraBars.BarButtonItem();
            this.btnOWN = new DevExpress.XtraBars.BarButtonItem();
            this.btnSUB = new DevExpress.XtraBars.BarButtonItem();
            this.radioWithPriceRequest = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemRadioGroup2 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.btnWrongAdditions = new DevExpress.XtraBars.BarButtonItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.editResourceType = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindSrcResourceType = new System.Windows.Forms.BindingSource(this.components);
            this.editCountOrigin = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.tabCalculatedCost = new DevExpress.XtraTab.XtraTabPage();
            this.grdcResourceSummary = new DevExpress.XtraGrid.GridControl();
            this.bindSrcResourceSummary = new System.Windows.Forms.BindingSource(this.components);
            this.grdvResourceSummary = new Misazo.MeldeVan.Controls.GridView();
            this.colResourceName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResourceUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCalculatedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrectedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOriginalCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrectionsCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdditionsCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompletedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRevideredCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemainedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPosts = new DevExpress.XtraTab.XtraTabPage();
            this.grdcResourceSummaryByPost = new DevExpress.XtraGrid.GridControl();
            this.bindSrcResourceSummaryByPost = new System.Windows.Forms.BindingSource(this.components);
            this.grdvResourceSummaryByPost = new Misazo.MeldeVan.Controls.GridView();
            this.colPostNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrectedQuantity1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrectedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiEditDescription = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.tabHours = new DevExpress.XtraTab.XtraTabPage();
            this.grdcTimeworkSummary = new DevExpress.XtraGrid.GridControl();
            this.bindSrcStatTimework = new System.Windows.Forms.BindingSource(this.components);
            this.grdvTimeworkSummary = new Misazo.MeldeVan.Controls.GridView();
            this.colYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeek = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkerHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkersCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMachinesHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMachinesCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabInvoices = new DevExpress.XtraTab.XtraTabPage();
            this.grdcIncomingInvoice = new DevExpress.XtraGrid.GridControl();
            this.bindSrcStatIncomingInvoice = new System.Windows.Forms.BindingSource(this.components);
            this.grdvIncomingInvoice = new Misazo.MeldeVan.Controls.GridView();
            this.colCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPrognosis = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.editPrognosis = new DevExpress.XtraEditors.TextEdit();
            this.editLeftCost = new DevExpress.XtraEditors.TextEdit();
            this.editRemainingCost = new DevExpress.XtraEditors.TextEdit();
            this.editRealCost = new DevExpress.XtraEditors.TextEdit();
            this.editCompletedCost = new DevExpress.XtraEditors.TextEdit();
            this.editCostWithoutCover = new DevExpress.XtraEditors.TextEdit();
            this.editCorrectedCost = new DevExpress.XtraEditors.TextEdit();
            this.editCorrectionSum = new DevExpress.XtraEditors.TextEdit();
            this.editAdditionsCost = new DevExpress.XtraEditors.TextEdit();
            this.editIncoiceAmount = new DevExpress.XtraEditors.TextEdit();
            this.editTotalCost = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem3 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem5 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem6 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem7 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem8 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem9 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem10 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator4 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem11 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdcResourceGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcStatResource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvResourceGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResourceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.tabCalculatedCost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdcResourceSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResourceSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvResourceSummary)).BeginInit();
            this.tabPosts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdcResourceSummaryByPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResourceSummaryByPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvResourceSummaryByPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditDescription)).BeginInit();
            this.tabHours.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdcTimeworkSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcStatTimework)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvTimeworkSummary)).BeginInit();
            this.tabInvoices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdcIncomingInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcStatIncomingInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvIncomingInvoice)).BeginInit();
            this.tabPrognosis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editPrognosis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editLeftCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRemainingCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRealCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCompletedCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCostWithoutCover.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCorrectedCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCorrectionSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editAdditionsCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editIncoiceAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTotalCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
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
            this.splitContainerControl1.Panel1.Controls.Add(this.grdcResourceGroup);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraTabControl2);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 316;
            // 
            // grdcResourceGroup
            // 
            this.grdcResourceGroup.DataSource = this.bindSrcStatResource;
            resources.ApplyResources(this.grdcResourceGroup, "grdcResourceGroup");
            this.grdcResourceGroup.MainView = this.grdvResourceGroup;
            this.grdcResourceGroup.MenuManager = this.barManager1;
            this.grdcResourceGroup.Name = "grdcResourceGroup";
            this.grdcResourceGroup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvResourceGroup});
            // 
            // bindSrcStatResource
            // 
            this.bindSrcStatResource.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.StatResource);
            // 
            // grdvResourceGroup
            // 
            this.grdvResourceGroup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colTender,
            this.colOriginalCost1,
            this.colCorrectedCost1,
            this.colCompletedCost1,
            this.colRemainedCost1,
            this.colRealCost,
            this.colPrognosis,
            this.colIncome,
            this.colContributionMarginPrognosis,
            this.colOfferedCost,
            this.colNotDelivered});
            this.grdvResourceGroup.GridControl = this.grdcResourceGroup;
            this.grdvResourceGroup.Name = "grdvResourceGroup";
            this.grdvResourceGroup.OptionsView.ShowDetailButtons = false;
            this.grdvResourceGroup.OptionsView.ShowFooter = true;
            this.grdvResourceGroup.OptionsView.ShowGroupPanel = false;
            this.grdvResourceGroup.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.grdvResourceGroup_CustomSummaryCalculate);
            this.grdvResourceGroup.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdvResourceGroup_FocusedRowChanged);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.ReadOnly = true;
            // 
            // colTender
            // 
            resources.ApplyResources(this.colTender, "colTender");
            this.colTender.FieldName = "Tender";
            this.colTender.Name = "colTender";
            this.colTender.OptionsColumn.AllowEdit = false;
            this.colTender.OptionsColumn.ReadOnly = true;
            // 
            // colOriginalCost1
            // 
            resources.ApplyResources(this.colOriginalCost1, "colOriginalCost1");
            this.colOriginalCost1.DisplayFormat.FormatString = "{0:n2}";
            this.colOriginalCost1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOriginalCost1.FieldName = "OriginalCost";
            this.colOriginalCost1.Name = "colOriginalCost1";
            this.colOriginalCost1.OptionsColumn.AllowEdit = false;
            this.colOriginalCost1.OptionsColumn.ReadOnly = true;
            this.colOriginalCost1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colOriginalCost1.Summary"))), resources.GetString("colOriginalCost1.Summary1"), resources.GetString("colOriginalCost1.Summary2"))});
            // 
            // colCorrectedCost1
            // 
            resources.ApplyResources(this.colCorrectedCost1, "colCorrectedCost1");
            this.colCorrectedCost1.DisplayFormat.FormatString = "{0:n2}";
            this.colCorrectedCost1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCorrectedCost1.FieldName = "CorrectedCost";
            this.colCorrectedCost1.Name = "colCorrectedCost1";
            this.colCorrectedCost1.OptionsColumn.AllowEdit = false;
            this.colCorrectedCost1.OptionsColumn.ReadOnly = true;
            this.colCorrectedCost1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCorrectedCost1.Summary"))), resources.GetString("colCorrectedCost1.Summary1"), resources.GetString("colCorrectedCost1.Summary2"))});
            // 
            // colCompletedCost1
            // 
            resources.ApplyResources(this.colCompletedCost1, "colCompletedCost1");
            this.colCompletedCost1.DisplayFormat.FormatString = "{0:n2}";
            this.colCompletedCost1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCompletedCost1.FieldName = "CompletedCost";
            this.colCompletedCost1.Name = "colCompletedCost1";
            this.colCompletedCost1.OptionsColumn.AllowEdit = false;
            this.colCompletedCost1.OptionsColumn.ReadOnly = true;
            this.colCompletedCost1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCompletedCost1.Summary"))), resources.GetString("colCompletedCost1.Summary1"), resources.GetString("colCompletedCost1.Summary2"))});
            // 
            // colRemainedCost1
            // 
            resources.ApplyResources(this.colRemainedCost1, "colRemainedCost1");
            this.colRemainedCost1.DisplayFormat.FormatString = "{0:n2}";
            this.colRemainedCost1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRemainedCost1.FieldName = "RemainedCost";
            this.colRemainedCost1.Name = "colRemainedCost1";
            this.colRemainedCost1.OptionsColumn.AllowEdit = false;
            this.colRemainedCost1.OptionsColumn.ReadOnly = true;
            this.colRemainedCost1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colRemainedCost1.Summary"))), resources.GetString("colRemainedCost1.Summary1"), resources.GetString("colRemainedCost1.Summary2"))});
            // 
            // colRealCost
            // 
            resources.ApplyResources(this.colRealCost, "colRealCost");
            this.colRealCost.DisplayFormat.FormatString = "{0:n2}";
            this.colRealCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRealCost.FieldName = "RealCost";
            this.colRealCost.Name = "colRealCost";
            this.colRealCost.OptionsColumn.AllowEdit = false;
            this.colRealCost.OptionsColumn.ReadOnly = true;
            this.colRealCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colRealCost.Summary"))), resources.GetString("colRealCost.Summary1"), resources.GetString("colRealCost.Summary2"))});
            // 
            // colPrognosis
            // 
            resources.ApplyResources(this.colPrognosis, "colPrognosis");
            this.colPrognosis.DisplayFormat.FormatString = "{0:n2}";
            this.colPrognosis.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrognosis.FieldName = "Prognosis";
            this.colPrognosis.Name = "colPrognosis";
            this.colPrognosis.OptionsColumn.AllowEdit = false;
            this.colPrognosis.OptionsColumn.ReadOnly = true;
            this.colPrognosis.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPrognosis.Summary"))), resources.GetString("colPrognosis.Summary1"), resources.GetString("colPrognosis.Summary2"))});
            // 
            // colIncome
            // 
            resources.ApplyResources(this.colIncome, "colIncome");
            this.colIncome.DisplayFormat.FormatString = "{0:n2}";
            this.colIncome.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIncome.FieldName = "Income";
            this.colIncome.Name = "colIncome";
            this.colIncome.OptionsColumn.AllowEdit = false;
            this.colIncome.OptionsColumn.ReadOnly = true;
            this.colIncome.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colIncome.Summary"))), resources.GetString("colIncome.Summary1"), resources.GetString("colIncome.Summary2"))});
            // 
            // colContributionMarginPrognosis
            // 
            resources.ApplyResources(this.colContributionMarginPrognosis, "colContributionMarginPrognosis");
            this.colContributionMarginPrognosis.DisplayFormat.FormatString = "{0:n2}";
            this.colContributionMarginPrognosis.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colContributionMarginPrognosis.FieldName = "ContributionMarginPrognosis";
            this.colContributionMarginPrognosis.Name = "colContributionMarginPrognosis";
            this.colContributionMarginPrognosis.OptionsColumn.AllowEdit = false;
            this.colContributionMarginPrognosis.OptionsColumn.ReadOnly = true;
            this.colContributionMarginPrognosis.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colContributionMarginPrognosis.Summary"))), resources.GetString("colContributionMarginPrognosis.Summary1"), resources.GetString("colContributionMarginPrognosis.Summary2"))});
            // 
            // colOfferedCost
            // 
            resources.ApplyResources(this.colOfferedCost, "colOfferedCost");
            this.colOfferedCost.DisplayFormat.FormatString = "{0:n2}";
            this.colOfferedCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOfferedCost.FieldName = "OfferedCost";
            this.colOfferedCost.Name = "colOfferedCost";
            this.colOfferedCost.OptionsColumn.AllowEdit = false;
            this.colOfferedCost.OptionsColumn.ReadOnly = true;
            this.colOfferedCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colOfferedCost.Summary"))), resources.GetString("colOfferedCost.Summary1"), resources.GetString("colOfferedCost.Summary2"))});
            // 
            // colNotDelivered
            // 
            resources.ApplyResources(this.colNotDelivered, "colNotDelivered");
            this.colNotDelivered.DisplayFormat.FormatString = "{0:n2}";
            this.colNotDelivered.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNotDelivered.FieldName = "NotDelivered";
            this.colNotDelivered.Name = "colNotDelivered";
            this.colNotDelivered.OptionsColumn.AllowEdit = false;
            this.colNotDelivered.OptionsColumn.ReadOnly = true;
            this.colNotDelivered.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colNotDelivered.Summary"))), resources.GetString("colNotDelivered.Summary1"), resources.GetString("colNotDelivered.Summary2"))});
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
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.editResourceType,
            this.barStaticItem1,
            this.editCountOrigin,
            this.btnPrint,
            this.barButtonItem3,
            this.btnALL,
            this.btnOWN,
            this.btnSUB,
            this.radioWithPriceRequest,
            this.btnWrongAdditions});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 25;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemRadioGroup1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemRadioGroup2});
            this.barManager1.TransparentEditorsMode = DevExpress.Utils.DefaultBoolean.True;
            // 
            // bar2
            // 
            this.bar2.BarItemHorzIndent = 10;
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnALL),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOWN),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSUB),
            new DevExpress.XtraBars.LinkPersistInfo(this.radioWithPriceRequest),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWrongAdditions)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Id = 6;
            this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrint_ItemClick);
            // 
            // btnALL
            // 
            this.btnALL.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnALL, "btnALL");
            this.btnALL.Down = true;
            this.btnALL.GroupIndex = 1;
            this.btnALL.Id = 19;
            this.btnALL.Name = "btnALL";
            this.btnALL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnALL_ItemClick);
            // 
            // btnOWN
            // 
            this.btnOWN.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnOWN, "btnOWN");
            this.btnOWN.GroupIndex = 1;
            this.btnOWN.Id = 20;
            this.btnOWN.Name = "btnOWN";
            this.btnOWN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOWN_ItemClick);
            // 
            // btnSUB
            // 
            this.btnSUB.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btnSUB, "btnSUB");
            this.btnSUB.GroupIndex = 1;
            this.btnSUB.Id = 21;
            this.btnSUB.Name = "btnSUB";
            this.btnSUB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSUB_ItemClick);
            // 
            // radioWithPriceRequest
            // 
            resources.ApplyResources(this.radioWithPriceRequest, "radioWithPriceRequest");
            this.radioWithPriceRequest.Edit = this.repositoryItemRadioGroup2;
            this.radioWithPriceRequest.EditValue = true;
            this.radioWithPriceRequest.Enabled = false;
            this.radioWithPriceRequest.Id = 22;
            this.radioWithPriceRequest.Name = "radioWithPriceRequest";
            this.radioWithPriceRequest.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // repositoryItemRadioGroup2
            // 
            this.repositoryItemRadioGroup2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemRadioGroup2.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("repositoryItemRadioGroup2.Items"), resources.GetString("repositoryItemRadioGroup2.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("repositoryItemRadioGroup2.Items2"), resources.GetString("repositoryItemRadioGroup2.Items3"))});
            this.repositoryItemRadioGroup2.Name = "repositoryItemRadioGroup2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 9;
            this.barButtonItem3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem3.ImageOptions.Image")));
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // btnWrongAdditions
            // 
            resources.ApplyResources(this.btnWrongAdditions, "btnWrongAdditions");
            this.btnWrongAdditions.Id = 24;
            this.btnWrongAdditions.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnWrongAdditions.ImageOptions.Image")));
            this.btnWrongAdditions.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Red;
            this.btnWrongAdditions.ItemAppearance.Normal.Options.UseForeColor = true;
            this.btnWrongAdditions.Name = "btnWrongAdditions";
            this.btnWrongAdditions.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnWrongAdditions.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bar1
            // 
            this.bar1.BarItemHorzIndent = 10;
            this.bar1.BarName = "Custom 3";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.FloatLocation = new System.Drawing.Point(58, 516);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.editResourceType, "", false, true, true, 128),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.editCountOrigin, "", false, true, true, 331)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // editResourceType
            // 
            resources.ApplyResources(this.editResourceType, "editResourceType");
            this.editResourceType.Edit = this.repositoryItemLookUpEdit1;
            this.editResourceType.Id = 2;
            this.editResourceType.Name = "editResourceType";
            this.editResourceType.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // repositoryItemLookUpEdit1
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons"))))});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), resources.GetString("repositoryItemLookUpEdit1.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit1.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit1.Columns3"))), resources.GetString("repositoryItemLookUpEdit1.Columns4"), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit1.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit1.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit1.Columns8"))))});
            this.repositoryItemLookUpEdit1.DataSource = this.bindSrcResourceType;
            this.repositoryItemLookUpEdit1.DisplayMember = "Text";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ShowFooter = false;
            this.repositoryItemLookUpEdit1.ShowHeader = false;
            this.repositoryItemLookUpEdit1.ValueMember = "Value";
            // 
            // bindSrcResourceType
            // 
            this.bindSrcResourceType.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
            // 
            // editCountOrigin
            // 
            resources.ApplyResources(this.editCountOrigin, "editCountOrigin");
            this.editCountOrigin.Edit = this.repositoryItemRadioGroup1;
            this.editCountOrigin.Id = 5;
            this.editCountOrigin.Name = "editCountOrigin";
            this.editCountOrigin.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // repositoryItemRadioGroup1
            // 
            this.repositoryItemRadioGroup1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemRadioGroup1.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // 
            // standaloneBarDockControl1
            // 
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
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
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 4;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // xtraTabControl2
            // 
            resources.ApplyResources(editorButtonImageOptions1, "editorButtonImageOptions1");
            this.xtraTabControl2.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
            new DevExpress.XtraTab.Buttons.CustomHeaderButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("xtraTabControl2.CustomHeaderButtons"))), resources.GetString("xtraTabControl2.CustomHeaderButtons1"), ((int)(resources.GetObject("xtraTabControl2.CustomHeaderButtons2"))), ((bool)(resources.GetObject("xtraTabControl2.CustomHeaderButtons3"))), ((bool)(resources.GetObject("xtraTabControl2.CustomHeaderButtons4"))), editorButtonImageOptions1, serializableAppearanceObject1, resources.GetString("xtraTabControl2.CustomHeaderButtons5"), resources.GetString("xtraTabControl2.CustomHeaderButtons6"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("xtraTabControl2.CustomHeaderButtons7"))))});
            resources.ApplyResources(this.xtraTabControl2, "xtraTabControl2");
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.tabCalculatedCost;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabCalculatedCost,
            this.tabPosts,
            this.tabHours,
            this.tabInvoices,
            this.tabPrognosis});
            this.xtraTabControl2.CustomHeaderButtonClick += new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler(this.xtraTabControl2_CustomHeaderButtonClick);
            // 
            // tabCalculatedCost
            // 
            this.tabCalculatedCost.Controls.Add(this.grdcResourceSummary);
            this.tabCalculatedCost.Name = "tabCalculatedCost";
            resources.ApplyResources(this.tabCalculatedCost, "tabCalculatedCost");
            // 
            // grdcResourceSummary
            // 
            this.grdcResourceSummary.DataSource = this.bindSrcResourceSummary;
            resources.ApplyResources(this.grdcResourceSummary, "grdcResourceSummary");
            this.grdcResourceSummary.MainView = this.grdvResourceSummary;
            this.grdcResourceSummary.MenuManager = this.barManager1;
            this.grdcResourceSummary.Name = "grdcResourceSummary";
            this.grdcResourceSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvResourceSummary});
            // 
            // bindSrcResourceSummary
            // 
            this.bindSrcResourceSummary.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ResourceSummary);
            // 
            // grdvResourceSummary
            // 
            this.grdvResourceSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colResourceName,
            this.colResourceUnit,
            this.colCalculatedQuantity,
            this.colCorrectedQuantity,
            this.colOriginalCost,
            this.colCorrectionsCost,
            this.colAdditionsCost,
            this.colCompletedCost,
            this.colRevideredCost,
            this.colRemainedCost});
            this.grdvResourceSummary.GridControl = this.grdcResourceSummary;
            this.grdvResourceSummary.Name = "grdvResourceSummary";
            this.grdvResourceSummary.OptionsView.ShowDetailButtons = false;
            this.grdvResourceSummary.OptionsView.ShowFooter = true;
            this.grdvResourceSummary.OptionsView.ShowGroupPanel = false;
            // 
            // colResourceName
            // 
            resources.ApplyResources(this.colResourceName, "colResourceName");
            this.colResourceName.FieldName = "Name";
            this.colResourceName.Name = "colResourceName";
            this.colResourceName.OptionsColumn.AllowEdit = false;
            this.colResourceName.OptionsColumn.ReadOnly = true;
            // 
            // colResourceUnit
            // 
            resources.ApplyResources(this.colResourceUnit, "colResourceUnit");
            this.colResourceUnit.FieldName = "Unit";
            this.colResourceUnit.Name = "colResourceUnit";
            this.colResourceUnit.OptionsColumn.AllowEdit = false;
            this.colResourceUnit.OptionsColumn.ReadOnly = true;
            // 
            // colCalculatedQuantity
            // 
            resources.ApplyResources(this.colCalculatedQuantity, "colCalculatedQuantity");
            this.colCalculatedQuantity.DisplayFormat.FormatString = "n2";
            this.colCalculatedQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCalculatedQuantity.FieldName = "CalculatedQuantity";
            this.colCalculatedQuantity.Name = "colCalculatedQuantity";
            this.colCalculatedQuantity.OptionsColumn.AllowEdit = false;
            this.colCalculatedQuantity.OptionsColumn.ReadOnly = true;
            this.colCalculatedQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCalculatedQuantity.Summary"))), resources.GetString("colCalculatedQuantity.Summary1"), resources.GetString("colCalculatedQuantity.Summary2"))});
            // 
            // colCorrectedQuantity
            // 
            resources.ApplyResources(this.colCorrectedQuantity, "colCorrectedQuantity");
            this.colCorrectedQuantity.DisplayFormat.FormatString = "{0:n2}";
            this.colCorrectedQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCorrectedQuantity.FieldName = "CorrectedQuantity";
            this.colCorrectedQuantity.Name = "colCorrectedQuantity";
            this.colCorrectedQuantity.OptionsColumn.AllowEdit = false;
            this.colCorrectedQuantity.OptionsColumn.ReadOnly = true;
            this.colCorrectedQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCorrectedQuantity.Summary"))), resources.GetString("colCorrectedQuantity.Summary1"), resources.GetString("colCorrectedQuantity.Summary2"))});
            // 
            // colOriginalCost
            // 
            resources.ApplyResources(this.colOriginalCost, "colOriginalCost");
            this.colOriginalCost.DisplayFormat.FormatString = "{0:n2}";
            this.colOriginalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOriginalCost.FieldName = "OriginalCost";
            this.colOriginalCost.Name = "colOriginalCost";
            this.colOriginalCost.OptionsColumn.AllowEdit = false;
            this.colOriginalCost.OptionsColumn.ReadOnly = true;
            this.colOriginalCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colOriginalCost.Summary"))), resources.GetString("colOriginalCost.Summary1"), resources.GetString("colOriginalCost.Summary2"))});
            // 
            // colCorrectionsCost
            // 
            resources.ApplyResources(this.colCorrectionsCost, "colCorrectionsCost");
            this.colCorrectionsCost.DisplayFormat.FormatString = "{0:n2}";
            this.colCorrectionsCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCorrectionsCost.FieldName = "CorrectionsCost";
            this.colCorrectionsCost.Name = "colCorrectionsCost";
            this.colCorrectionsCost.OptionsColumn.AllowEdit = false;
            this.colCorrectionsCost.OptionsColumn.ReadOnly = true;
            this.colCorrectionsCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCorrectionsCost.Summary"))), resources.GetString("colCorrectionsCost.Summary1"), resources.GetString("colCorrectionsCost.Summary2"))});
            // 
            // colAdditionsCost
            // 
            resources.ApplyResources(this.colAdditionsCost, "colAdditionsCost");
            this.colAdditionsCost.DisplayFormat.FormatString = "{0:n2}";
            this.colAdditionsCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAdditionsCost.FieldName = "AdditionsCost";
            this.colAdditionsCost.Name = "colAdditionsCost";
            this.colAdditionsCost.OptionsColumn.AllowEdit = false;
            this.colAdditionsCost.OptionsColumn.ReadOnly = true;
            this.colAdditionsCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colAdditionsCost.Summary"))), resources.GetString("colAdditionsCost.Summary1"), resources.GetString("colAdditionsCost.Summary2"))});
            // 
            // colCompletedCost
            // 
            resources.ApplyResources(this.colCompletedCost, "colCompletedCost");
            this.colCompletedCost.DisplayFormat.FormatString = "{0:n2}";
            this.colCompletedCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCompletedCost.FieldName = "CompletedCost";
            this.colCompletedCost.Name = "colCompletedCost";
            this.colCompletedCost.OptionsColumn.AllowEdit = false;
            this.colCompletedCost.OptionsColumn.ReadOnly = true;
            this.colCompletedCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCompletedCost.Summary"))), resources.GetString("colCompletedCost.Summary1"), resources.GetString("colCompletedCost.Summary2"))});
            // 
            // colRevideredCost
            // 
            resources.ApplyResources(this.colRevideredCost, "colRevideredCost");
            this.colRevideredCost.DisplayFormat.FormatString = "{0:n2}";
            this.colRevideredCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRevideredCost.FieldName = "RevideredCost";
            this.colRevideredCost.Name = "colRevideredCost";
            this.colRevideredCost.OptionsColumn.AllowEdit = false;
            this.colRevideredCost.OptionsColumn.ReadOnly = true;
            this.colRevideredCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colRevideredCost.Summary"))), resources.GetString("colRevideredCost.Summary1"), resources.GetString("colRevideredCost.Summary2"))});
            // 
            // colRemainedCost
            // 
            resources.ApplyResources(this.colRemainedCost, "colRemainedCost");
            this.colRemainedCost.DisplayFormat.FormatString = "{0:n2}";
            this.colRemainedCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRemainedCost.FieldName = "RemainedCost";
            this.colRemainedCost.Name = "colRemainedCost";
            this.colRemainedCost.OptionsColumn.AllowEdit = false;
            this.colRemainedCost.OptionsColumn.ReadOnly = true;
            this.colRemainedCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colRemainedCost.Summary"))), resources.GetString("colRemainedCost.Summary1"), resources.GetString("colRemainedCost.Summary2"))});
            // 
            // tabPosts
            // 
            this.tabPosts.Controls.Add(this.standaloneBarDockControl1);
            this.tabPosts.Controls.Add(this.grdcResourceSummaryByPost);
            this.tabPosts.Name = "tabPosts";
            resources.ApplyResources(this.tabPosts, "tabPosts");
            // 
            // grdcResourceSummaryByPost
            // 
            resources.ApplyResources(this.grdcResourceSummaryByPost, "grdcResourceSummaryByPost");
            this.grdcResourceSummaryByPost.DataSource = this.bindSrcResourceSummaryByPost;
            this.grdcResourceSummaryByPost.MainView = this.grdvResourceSummaryByPost;
            this.grdcResourceSummaryByPost.MenuManager = this.barManager1;
            this.grdcResourceSummaryByPost.Name = "grdcResourceSummaryByPost";
            this.grdcResourceSummaryByPost.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiEditDescription});
            this.grdcResourceSummaryByPost.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvResourceSummaryByPost});
            // 
            // bindSrcResourceSummaryByPost
            // 
            this.bindSrcResourceSummaryByPost.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ResourceSummary);
            // 
            // grdvResourceSummaryByPost
            // 
            this.grdvResourceSummaryByPost.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPostNr,
            this.colCorrectedQuantity1,
            this.colCorrectedCost,
            this.colDescription});
            this.grdvResourceSummaryByPost.GridControl = this.grdcResourceSummaryByPost;
            this.grdvResourceSummaryByPost.Name = "grdvResourceSummaryByPost";
            this.grdvResourceSummaryByPost.OptionsView.ShowDetailButtons = false;
            this.grdvResourceSummaryByPost.OptionsView.ShowFooter = true;
            this.grdvResourceSummaryByPost.OptionsView.ShowGroupPanel = false;
            // 
            // colPostNr
            // 
            resources.ApplyResources(this.colPostNr, "colPostNr");
            this.colPostNr.FieldName = "PostNr";
            this.colPostNr.Name = "colPostNr";
            this.colPostNr.OptionsColumn.AllowEdit = false;
            this.colPostNr.OptionsColumn.ReadOnly = true;
            // 
            // colCorrectedQuantity1
            // 
            resources.ApplyResources(this.colCorrectedQuantity1, "colCorrectedQuantity1");
            this.colCorrectedQuantity1.DisplayFormat.FormatString = "{0:n2}";
            this.colCorrectedQuantity1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCorrectedQuantity1.FieldName = "CorrectedQuantity";
            this.colCorrectedQuantity1.Name = "colCorrectedQuantity1";
            this.colCorrectedQuantity1.OptionsColumn.AllowEdit = false;
            this.colCorrectedQuantity1.OptionsColumn.ReadOnly = true;
            this.colCorrectedQuantity1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCorrectedQuantity1.Summary"))), resources.GetString("colCorrectedQuantity1.Summary1"), resources.GetString("colCorrectedQuantity1.Summary2"))});
            // 
            // colCorrectedCost
            // 
            resources.ApplyResources(this.colCorrectedCost, "colCorrectedCost");
            this.colCorrectedCost.DisplayFormat.FormatString = "{0:n2}";
            this.colCorrectedCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCorrectedCost.FieldName = "CorrectedCost";
            this.colCorrectedCost.Name = "colCorrectedCost";
            this.colCorrectedCost.OptionsColumn.AllowEdit = false;
            this.colCorrectedCost.OptionsColumn.ReadOnly = true;
            this.colCorrectedCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colCorrectedCost.Summary"))), resources.GetString("colCorrectedCost.Summary1"), resources.GetString("colCorrectedCost.Summary2"))});
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.ColumnEdit = this.rpiEditDescription;
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.ReadOnly = true;
            // 
            // rpiEditDescription
            // 
            resources.ApplyResources(this.rpiEditDescription, "rpiEditDescription");
            this.rpiEditDescription.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiEditDescription.Buttons"))))});
            this.rpiEditDescription.Name = "rpiEditDescription";
            this.rpiEditDescription.ReadOnly = true;
            this.rpiEditDescription.ShowIcon = false;
            // 
            // tabHours
            // 
            this.tabHours.Controls.Add(this.grdcTimeworkSummary);
            this.tabHours.Name = "tabHours";
            resources.ApplyResources(this.tabHours, "tabHours");
            // 
            // grdcTimeworkSummary
            // 
            this.grdcTimeworkSummary.DataSource = this.bindSrcStatTimework;
            resources.ApplyResources(this.grdcTimeworkSummary, "grdcTimeworkSummary");
            this.grdcTimeworkSummary.MainView = this.grdvTimeworkSummary;
            this.grdcTimeworkSummary.MenuManager = this.barManager1;
            this.grdcTimeworkSummary.Name = "grdcTimeworkSummary";
            this.grdcTimeworkSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvTimeworkSummary});
            // 
            // bindSrcStatTimework
            // 
            this.bindSrcStatTimework.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.StatTimework);
            // 
            // grdvTimeworkSummary
            // 
            this.grdvTimeworkSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colYear,
            this.colWeek,
            this.colWorkerHours,
            this.colWorkersCost,
            this.colMachinesHours,
            this.colMachinesCost,
            this.colTotalCost});
            this.grdvTimeworkSummary.GridControl = this.grdcTimeworkSummary;
            this.grdvTimeworkSummary.Name = "grdvTimeworkSummary";
            this.grdvTimeworkSummary.OptionsView.ShowDetailButtons = false;
            this.grdvTimeworkSummary.OptionsView.ShowFooter = true;
            this.grdvTimeworkSummary.OptionsView.ShowGroupPanel = false;
            // 
            // colYear
            // 
            resources.ApplyResources(this.colYear, "colYear");
            this.colYear.FieldName = "Year";
            this.colYear.Name = "colYear";
            this.colYear.OptionsColumn.AllowEdit = false;
            this.colYear.OptionsColumn.ReadOnly = true;
            // 
            // colWeek
            // 
            resources.ApplyResources(this.colWeek, "colWeek");
            this.colWeek.FieldName = "Week";
            this.colWeek.Name = "colWeek";
            this.colWeek.OptionsColumn.AllowEdit = false;
            this.colWeek.OptionsColumn.ReadOnly = true;
            // 
            // colWorkerHours
            // 
            resources.ApplyResources(this.colWorkerHours, "colWorkerHours");
            this.colWorkerHours.DisplayFormat.FormatString = "{0:n2}";
            this.colWorkerHours.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colWorkerHours.FieldName = "WorkerHours";
            this.colWorkerHours.Name = "colWorkerHours";
            this.colWorkerHours.OptionsColumn.AllowEdit = false;
            this.colWorkerHours.OptionsColumn.ReadOnly = true;
            this.colWorkerHours.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colWorkerHours.Summary"))), resources.GetString("colWorkerHours.Summary1"), resources.GetString("colWorkerHours.Summary2"))});
            // 
            // colWorkersCost
            // 
            resources.ApplyResources(this.colWorkersCost, "colWorkersCost");
            this.colWorkersCost.DisplayFormat.FormatString = "{0:n2}";
            this.colWorkersCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colWorkersCost.FieldName = "WorkerCost";
            this.colWorkersCost.Name = "colWorkersCost";
            this.colWorkersCost.OptionsColumn.AllowEdit = false;
            this.colWorkersCost.OptionsColumn.ReadOnly = true;
            this.colWorkersCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colWorkersCost.Summary"))), resources.GetString("colWorkersCost.Summary1"), resources.GetString("colWorkersCost.Summary2"))});
            // 
            // colMachinesHours
            // 
            resources.ApplyResources(this.colMachinesHours, "colMachinesHours");
            this.colMachinesHours.DisplayFormat.FormatString = "{0:n2}";
            this.colMachinesHours.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMachinesHours.FieldName = "MachineHours";
            this.colMachinesHours.Name = "colMachinesHours";
            this.colMachinesHours.OptionsColumn.AllowEdit = false;
            this.colMachinesHours.OptionsColumn.ReadOnly = true;
            this.colMachinesHours.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colMachinesHours.Summary"))), resources.GetString("colMachinesHours.Summary1"), resources.GetString("colMachinesHours.Summary2"))});
            // 
            // colMachinesCost
            // 
            resources.ApplyResources(this.colMachinesCost, "colMachinesCost");
            this.colMachinesCost.DisplayFormat.FormatString = "{0:n2}";
            this.colMachinesCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMachinesCost.FieldName = "MachineCost";
            this.colMachinesCost.Name = "colMachinesCost";
            this.colMachinesCost.OptionsColumn.AllowEdit = false;
            this.colMachinesCost.OptionsColumn.ReadOnly = true;
            this.colMachinesCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colMachinesCost.Summary"))), resources.GetString("colMachinesCost.Summary1"), resources.GetString("colMachinesCost.Summary2"))});
            // 
            // colTotalCost
            // 
            resources.ApplyResources(this.colTotalCost, "colTotalCost");
            this.colTotalCost.DisplayFormat.FormatString = "{0:n2}";
            this.colTotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalCost.FieldName = "TotalCost";
            this.colTotalCost.Name = "colTotalCost";
            this.colTotalCost.OptionsColumn.AllowEdit = false;
            this.colTotalCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colTotalCost.Summary"))), resources.GetString("colTotalCost.Summary1"), resources.GetString("colTotalCost.Summary2"))});
            // 
            // tabInvoices
            // 
            this.tabInvoices.Controls.Add(this.grdcIncomingInvoice);
            this.tabInvoices.Name = "tabInvoices";
            resources.ApplyResources(this.tabInvoices, "tabInvoices");
            // 
            // grdcIncomingInvoice
            // 
            this.grdcIncomingInvoice.DataSource = this.bindSrcStatIncomingInvoice;
            resources.ApplyResources(this.grdcIncomingInvoice, "grdcIncomingInvoice");
            this.grdcIncomingInvoice.MainView = this.grdvIncomingInvoice;
            this.grdcIncomingInvoice.MenuManager = this.barManager1;
            this.grdcIncomingInvoice.Name = "grdcIncomingInvoice";
            this.grdcIncomingInvoice.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvIncomingInvoice});
            // 
            // bindSrcStatIncomingInvoice
            // 
            this.bindSrcStatIncomingInvoice.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.StatIncomingInvoice);
            // 
            // grdvIncomingInvoice
            // 
            this.grdvIncomingInvoice.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCustomer,
            this.colAmount,
            this.colInvoiceDate,
            this.colInvoiceNr});
            this.grdvIncomingInvoice.GridControl = this.grdcIncomingInvoice;
            this.grdvIncomingInvoice.Name = "grdvIncomingInvoice";
            this.grdvIncomingInvoice.OptionsView.ShowDetailButtons = false;
            this.grdvIncomingInvoice.OptionsView.ShowFooter = true;
            this.grdvIncomingInvoice.OptionsView.ShowGroupPanel = false;
            this.grdvIncomingInvoice.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colInvoiceDate, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colCustomer
            // 
            resources.ApplyResources(this.colCustomer, "colCustomer");
            this.colCustomer.FieldName = "CustomerName";
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.OptionsColumn.AllowEdit = false;
            this.colCustomer.OptionsColumn.ReadOnly = true;
            this.colCustomer.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // colAmount
            // 
            resources.ApplyResources(this.colAmount, "colAmount");
            this.colAmount.DisplayFormat.FormatString = "{0:n2}";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.AllowEdit = false;
            this.colAmount.OptionsColumn.ReadOnly = true;
            this.colAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colAmount.Summary"))), resources.GetString("colAmount.Summary1"), resources.GetString("colAmount.Summary2"))});
            // 
            // colInvoiceDate
            // 
            resources.ApplyResources(this.colInvoiceDate, "colInvoiceDate");
            this.colInvoiceDate.DisplayFormat.FormatString = "d";
            this.colInvoiceDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colInvoiceDate.FieldName = "InvoiceDate";
            this.colInvoiceDate.Name = "colInvoiceDate";
            this.colInvoiceDate.OptionsColumn.AllowEdit = false;
            this.colInvoiceDate.OptionsColumn.ReadOnly = true;
            // 
            // colInvoiceNr
            // 
            resources.ApplyResources(this.colInvoiceNr, "colInvoiceNr");
            this.colInvoiceNr.FieldName = "InvoiceNr";
            this.colInvoiceNr.Name = "colInvoiceNr";
            this.colInvoiceNr.OptionsColumn.AllowEdit = false;
            this.colInvoiceNr.OptionsColumn.ReadOnly = true;
            // 
            // tabPrognosis
            // 
            this.tabPrognosis.Controls.Add(this.layoutControl1);
            this.tabPrognosis.Name = "tabPrognosis";
            resources.ApplyResources(this.tabPrognosis, "tabPrognosis");
            // 
            // layoutControl1
            // 
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.Color.Black;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.editPrognosis);
            this.layoutControl1.Controls.Add(this.editLeftCost);
            this.layoutControl1.Controls.Add(this.editRemainingCost);
            this.layoutControl1.Controls.Add(this.editRealCost);
            this.layoutControl1.Controls.Add(this.editCompletedCost);
            this.layoutControl1.Controls.Add(this.editCostWithoutCover);
            this.layoutControl1.Controls.Add(this.editCorrectedCost);
            this.layoutControl1.Controls.Add(this.editCorrectionSum);
            this.layoutControl1.Controls.Add(this.editAdditionsCost);
            this.layoutControl1.Controls.Add(this.editIncoiceAmount);
            this.layoutControl1.Controls.Add(this.editTotalCost);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(694, 469, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // editPrognosis
            // 
            resources.ApplyResources(this.editPrognosis, "editPrognosis");
            this.editPrognosis.Name = "editPrognosis";
            this.editPrognosis.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.editPrognosis.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.editPrognosis.Properties.DisplayFormat.FormatString = "n2";
            this.editPrognosis.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editPrognosis.Properties.EditFormat.FormatString = "n2";
            this.editPrognosis.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editPrognosis.StyleController = this.layoutControl1;
            // 
            // editLeftCost
            // 
            resources.ApplyResources(this.editLeftCost, "editLeftCost");
            this.editLeftCost.Name = "editLeftCost";
            this.editLeftCost.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.editLeftCost.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.editLeftCost.Properties.DisplayFormat.FormatString = "n2";
            this.editLeftCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editLeftCost.Properties.EditFormat.FormatString = "n2";
            this.editLeftCost.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editLeftCost.StyleController = this.layoutControl1;
            // 
            // editRemainingCost
            // 
            resources.ApplyResources(this.editRemainingCost, "editRemainingCost");
            this.editRemainingCost.Name = "editRemainingCost";
            this.editRemainingCost.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.editRemainingCost.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.editRemainingCost.Properties.DisplayFormat.FormatString = "n2";
            this.editRemainingCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editRemainingCost.Properties.EditFormat.FormatString = "n2";
            this.editRemainingCost.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editRemainingCost.StyleController = this.layoutControl1;
            // 
            // editRealCost
            // 
            resources.ApplyResources(this.editRealCost, "editRealCost");
            this.editRealCost.Name = "editRealCost";
            this.editRealCost.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.editRealCost.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.editRealCost.Properties.DisplayFormat.FormatString = "n2";
            this.editRealCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editRealCost.Properties.EditFormat.FormatString = "n2";
            this.editRealCost.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editRealCost.StyleController = this.layoutControl1;
            // 
            // editCompletedCost
            // 
            resources.ApplyResources(this.editCompletedCost, "editCompletedCost");
            this.editCompletedCost.Name = "editCompletedCost";
            this.editCompletedCost.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.editCompletedCost.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.editCompletedCost.Properties.DisplayFormat.FormatString = "n2";
            this.editCompletedCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editCompletedCost.Properties.EditFormat.FormatString = "n2";
            this.editCompletedCost.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editCompletedCost.StyleController = this.layoutControl1;
            // 
            // editCostWithoutCover
            // 
            resources.ApplyResources(this.editCostWithoutCover, "editCostWithoutCover");
            this.editCostWithoutCover.Name = "editCostWithoutCover";
            this.editCostWithoutCover.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.editCostWithoutCover.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.editCostWithoutCover.Properties.DisplayFormat.FormatString = "n2";
            this.editCostWithoutCover.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editCostWithoutCover.Properties.EditFormat.FormatString = "n2";
            this.editCostWithoutCover.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editCostWithoutCover.StyleController = this.layoutControl1;
            // 
            // editCorrectedCost
            // 
            resources.ApplyResources(this.editCorrectedCost, "editCorrectedCost");
            this.editCorrectedCost.Name = "editCorrectedCost";
            this.editCorrectedCost.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.editCorrectedCost.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.editCorrectedCost.Properties.DisplayFormat.FormatString = "n2";
            this.editCorrectedCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editCorrectedCost.Properties.EditFormat.FormatString = "n2";
            this.editCorrectedCost.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editCorrectedCost.StyleController = this.layoutControl1;
            // 
            // editCorrectionSum
            // 
            resources.ApplyResources(this.editCorrectionSum, "editCorrectionSum");
            this.editCorrectionSum.Name = "editCorrectionSum";
            this.editCorrectionSum.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.editCorrectionSum.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.editCorrectionSum.Properties.DisplayFormat.FormatString = "n2";
            this.editCorrectionSum.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editCorrectionSum.Properties.EditFormat.FormatString = "n2";
            this.editCorrectionSum.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editCorrectionSum.StyleController = this.layoutControl1;
            // 
            // editAdditionsCost
            // 
            resources.ApplyResources(this.editAdditionsCost, "editAdditionsCost");
            this.editAdditionsCost.Name = "editAdditionsCost";
            this.editAdditionsCost.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.editAdditionsCost.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.editAdditionsCost.Properties.DisplayFormat.FormatString = "n2";
            this.editAdditionsCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editAdditionsCost.Properties.EditFormat.FormatString = "n2";
            this.editAdditionsCost.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editAdditionsCost.StyleController = this.layoutControl1;
            // 
            // editIncoiceAmount
            // 
            resources.ApplyResources(this.editIncoiceAmount, "editIncoiceAmount");
            this.editIncoiceAmount.Name = "editIncoiceAmount";
            this.editIncoiceAmount.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.editIncoiceAmount.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.editIncoiceAmount.Properties.DisplayFormat.FormatString = "n2";
            this.editIncoiceAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editIncoiceAmount.Properties.EditFormat.FormatString = "n2";
            this.editIncoiceAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editIncoiceAmount.Properties.Mask.EditMask = resources.GetString("editIncoiceAmount.Properties.Mask.EditMask");
            this.editIncoiceAmount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editIncoiceAmount.Properties.Mask.MaskType")));
            this.editIncoiceAmount.StyleController = this.layoutControl1;
            // 
            // editTotalCost
            // 
            resources.ApplyResources(this.editTotalCost, "editTotalCost");
            this.editTotalCost.Name = "editTotalCost";
            this.editTotalCost.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.editTotalCost.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.editTotalCost.Properties.DisplayFormat.FormatString = "n2";
            this.editTotalCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editTotalCost.Properties.EditFormat.FormatString = "n2";
            this.editTotalCost.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editTotalCost.StyleController = this.layoutControl1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.simpleLabelItem1,
            this.simpleLabelItem2,
            this.simpleLabelItem3,
            this.simpleSeparator1,
            this.simpleSeparator2,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.simpleLabelItem5,
            this.simpleLabelItem6,
            this.layoutControlItem9,
            this.simpleLabelItem7,
            this.simpleSeparator3,
            this.layoutControlItem10,
            this.simpleLabelItem8,
            this.simpleLabelItem9,
            this.simpleLabelItem10,
            this.layoutControlItem11,
            this.simpleSeparator4,
            this.layoutControlItem12,
            this.simpleLabelItem11});
            this.layoutControlGroup1.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroup1.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition1.Width = 30D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 50D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition3.Width = 70D;
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition4.Width = 30D;
            columnDefinition5.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition5.Width = 50D;
            this.layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3,
            columnDefinition4,
            columnDefinition5});
            rowDefinition1.Height = 26D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition2.Height = 26D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition3.Height = 26D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition4.Height = 21D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition5.Height = 26D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition6.Height = 26D;
            rowDefinition6.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition7.Height = 21D;
            rowDefinition7.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition8.Height = 26D;
            rowDefinition8.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition9.Height = 21D;
            rowDefinition9.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition10.Height = 19D;
            rowDefinition10.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition11.Height = 30D;
            rowDefinition11.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this.layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4,
            rowDefinition5,
            rowDefinition6,
            rowDefinition7,
            rowDefinition8,
            rowDefinition9,
            rowDefinition10,
            rowDefinition11});
            this.layoutControlGroup1.Size = new System.Drawing.Size(700, 288);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.editCostWithoutCover;
            this.layoutControlItem1.Location = new System.Drawing.Point(30, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem1.Size = new System.Drawing.Size(275, 26);
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.editCorrectionSum;
            this.layoutControlItem2.Location = new System.Drawing.Point(30, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem2.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem2.Size = new System.Drawing.Size(275, 26);
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.editAdditionsCost;
            this.layoutControlItem3.Location = new System.Drawing.Point(30, 52);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem3.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem3.Size = new System.Drawing.Size(275, 26);
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.editIncoiceAmount;
            this.layoutControlItem4.Location = new System.Drawing.Point(405, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.OptionsTableLayoutItem.ColumnIndex = 4;
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem4.Size = new System.Drawing.Size(275, 26);
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.editTotalCost;
            this.layoutControlItem5.Location = new System.Drawing.Point(405, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.OptionsTableLayoutItem.ColumnIndex = 4;
            this.layoutControlItem5.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem5.Size = new System.Drawing.Size(275, 26);
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 26);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.OptionsTableLayoutItem.RowIndex = 1;
            this.simpleLabelItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.simpleLabelItem1.Size = new System.Drawing.Size(30, 26);
            resources.ApplyResources(this.simpleLabelItem1, "simpleLabelItem1");
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.Location = new System.Drawing.Point(0, 52);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.OptionsTableLayoutItem.RowIndex = 2;
            this.simpleLabelItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.simpleLabelItem2.Size = new System.Drawing.Size(30, 26);
            resources.ApplyResources(this.simpleLabelItem2, "simpleLabelItem2");
            // 
            // simpleLabelItem3
            // 
            this.simpleLabelItem3.Location = new System.Drawing.Point(375, 26);
            this.simpleLabelItem3.Name = "simpleLabelItem3";
            this.simpleLabelItem3.OptionsTableLayoutItem.ColumnIndex = 3;
            this.simpleLabelItem3.OptionsTableLayoutItem.RowIndex = 1;
            this.simpleLabelItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.simpleLabelItem3.Size = new System.Drawing.Size(30, 26);
            resources.ApplyResources(this.simpleLabelItem3, "simpleLabelItem3");
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.Location = new System.Drawing.Point(30, 78);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.OptionsTableLayoutItem.ColumnIndex = 1;
            this.simpleSeparator1.OptionsTableLayoutItem.RowIndex = 3;
            this.simpleSeparator1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.simpleSeparator1.Size = new System.Drawing.Size(275, 21);
            this.simpleSeparator1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 10);
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.Location = new System.Drawing.Point(405, 78);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.OptionsTableLayoutItem.ColumnIndex = 4;
            this.simpleSeparator2.OptionsTableLayoutItem.RowIndex = 3;
            this.simpleSeparator2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.simpleSeparator2.Size = new System.Drawing.Size(275, 21);
            this.simpleSeparator2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 10);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.editCorrectedCost;
            this.layoutControlItem7.Location = new System.Drawing.Point(30, 99);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem7.OptionsTableLayoutItem.RowIndex = 4;
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem7.Size = new System.Drawing.Size(275, 26);
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.editCompletedCost;
            this.layoutControlItem8.Location = new System.Drawing.Point(30, 125);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem8.OptionsTableLayoutItem.RowIndex = 5;
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem8.Size = new System.Drawing.Size(275, 26);
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            // 
            // simpleLabelItem5
            // 
            this.simpleLabelItem5.Location = new System.Drawing.Point(0, 99);
            this.simpleLabelItem5.Name = "simpleLabelItem5";
            this.simpleLabelItem5.OptionsTableLayoutItem.RowIndex = 4;
            this.simpleLabelItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.simpleLabelItem5.Size = new System.Drawing.Size(30, 26);
            resources.ApplyResources(this.simpleLabelItem5, "simpleLabelItem5");
            // 
            // simpleLabelItem6
            // 
            this.simpleLabelItem6.Location = new System.Drawing.Point(0, 125);
            this.simpleLabelItem6.Name = "simpleLabelItem6";
            this.simpleLabelItem6.OptionsTableLayoutItem.RowIndex = 5;
            this.simpleLabelItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.simpleLabelItem6.Size = new System.Drawing.Size(30, 26);
            resources.ApplyResources(this.simpleLabelItem6, "simpleLabelItem6");
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.editRealCost;
            this.layoutControlItem9.Location = new System.Drawing.Point(405, 99);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.OptionsTableLayoutItem.ColumnIndex = 4;
            this.layoutControlItem9.OptionsTableLayoutItem.RowIndex = 4;
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem9.Size = new System.Drawing.Size(275, 26);
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            // 
            // simpleLabelItem7
            // 
            this.simpleLabelItem7.Location = new System.Drawing.Point(375, 99);
            this.simpleLabelItem7.Name = "simpleLabelItem7";
            this.simpleLabelItem7.OptionsTableLayoutItem.ColumnIndex = 3;
            this.simpleLabelItem7.OptionsTableLayoutItem.RowIndex = 4;
            this.simpleLabelItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.simpleLabelItem7.Size = new System.Drawing.Size(30, 26);
            resources.ApplyResources(this.simpleLabelItem7, "simpleLabelItem7");
            // 
            // simpleSeparator3
            // 
            this.simpleSeparator3.Location = new System.Drawing.Point(30, 151);
            this.simpleSeparator3.Name = "simpleSeparator3";
            this.simpleSeparator3.OptionsTableLayoutItem.ColumnIndex = 1;
            this.simpleSeparator3.OptionsTableLayoutItem.RowIndex = 6;
            this.simpleSeparator3.Size = new System.Drawing.Size(275, 21);
            this.simpleSeparator3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 10);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.editLeftCost;
            this.layoutControlItem10.Location = new System.Drawing.Point(30, 172);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem10.OptionsTableLayoutItem.RowIndex = 7;
            this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem10.Size = new System.Drawing.Size(275, 26);
            resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
            // 
            // simpleLabelItem8
            // 
            this.simpleLabelItem8.Location = new System.Drawing.Point(0, 172);
            this.simpleLabelItem8.Name = "simpleLabelItem8";
            this.simpleLabelItem8.OptionsTableLayoutItem.RowIndex = 7;
            this.simpleLabelItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.simpleLabelItem8.Size = new System.Drawing.Size(30, 26);
            resources.ApplyResources(this.simpleLabelItem8, "simpleLabelItem8");
            // 
            // simpleLabelItem9
            // 
            this.simpleLabelItem9.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem9.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem9.Location = new System.Drawing.Point(305, 172);
            this.simpleLabelItem9.Name = "simpleLabelItem9";
            this.simpleLabelItem9.OptionsTableLayoutItem.ColumnIndex = 2;
            this.simpleLabelItem9.OptionsTableLayoutItem.RowIndex = 7;
            this.simpleLabelItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.simpleLabelItem9.Size = new System.Drawing.Size(70, 26);
            resources.ApplyResources(this.simpleLabelItem9, "simpleLabelItem9");
            // 
            // simpleLabelItem10
            // 
            this.simpleLabelItem10.Location = new System.Drawing.Point(375, 172);
            this.simpleLabelItem10.Name = "simpleLabelItem10";
            this.simpleLabelItem10.OptionsTableLayoutItem.ColumnIndex = 3;
            this.simpleLabelItem10.OptionsTableLayoutItem.RowIndex = 7;
            this.simpleLabelItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.simpleLabelItem10.Size = new System.Drawing.Size(30, 26);
            resources.ApplyResources(this.simpleLabelItem10, "simpleLabelItem10");
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.editRemainingCost;
            this.layoutControlItem11.Location = new System.Drawing.Point(405, 172);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.OptionsTableLayoutItem.ColumnIndex = 4;
            this.layoutControlItem11.OptionsTableLayoutItem.RowIndex = 7;
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem11.Size = new System.Drawing.Size(275, 26);
            resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
            // 
            // simpleSeparator4
            // 
            this.simpleSeparator4.Location = new System.Drawing.Point(405, 198);
            this.simpleSeparator4.Name = "simpleSeparator4";
            this.simpleSeparator4.OptionsTableLayoutItem.ColumnIndex = 4;
            this.simpleSeparator4.OptionsTableLayoutItem.RowIndex = 8;
            this.simpleSeparator4.Size = new System.Drawing.Size(275, 21);
            this.simpleSeparator4.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 10);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.editPrognosis;
            this.layoutControlItem12.Location = new System.Drawing.Point(405, 238);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.OptionsTableLayoutItem.ColumnIndex = 4;
            this.layoutControlItem12.OptionsTableLayoutItem.RowIndex = 10;
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem12.Size = new System.Drawing.Size(275, 30);
            resources.ApplyResources(this.layoutControlItem12, "layoutControlItem12");
            // 
            // simpleLabelItem11
            // 
            this.simpleLabelItem11.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem11.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.simpleLabelItem11.Location = new System.Drawing.Point(30, 219);
            this.simpleLabelItem11.Name = "simpleLabelItem11";
            this.simpleLabelItem11.OptionsTableLayoutItem.ColumnIndex = 1;
            this.simpleLabelItem11.OptionsTableLayoutItem.ColumnSpan = 4;
            this.simpleLabelItem11.OptionsTableLayoutItem.RowIndex = 9;
            this.simpleLabelItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.simpleLabelItem11.Size = new System.Drawing.Size(650, 19);
            resources.ApplyResources(this.simpleLabelItem11, "simpleLabelItem11");
            this.simpleLabelItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.repositoryItemTextEdit1.AppearanceDisabled.Options.UseForeColor = true;
            this.repositoryItemTextEdit1.DisplayFormat.FormatString = "n2";
            this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit1.EditFormat.FormatString = "n2";
            this.repositoryItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // ResourceStatisticView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ResourceStatisticView";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdcResourceGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcStatResource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvResourceGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResourceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.tabCalculatedCost.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdcResourceSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResourceSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvResourceSummary)).EndInit();
            this.tabPosts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdcResourceSummaryByPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResourceSummaryByPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvResourceSummaryByPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEditDescription)).EndInit();
            this.tabHours.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdcTimeworkSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcStatTimework)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvTimeworkSummary)).EndInit();
            this.tabInvoices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdcIncomingInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcStatIncomingInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvIncomingInvoice)).EndInit();
            this.tabPrognosis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editPrognosis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editLeftCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRemainingCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRealCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCompletedCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCostWithoutCover.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCorrectedCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCorrectionSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editAdditionsCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editIncoiceAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTotalCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl grdcResourceGroup;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage tabCalculatedCost;
        private DevExpress.XtraTab.XtraTabPage tabPosts;
        private DevExpress.XtraTab.XtraTabPage tabHours;
        private DevExpress.XtraTab.XtraTabPage tabInvoices;
        private DevExpress.XtraGrid.GridControl grdcResourceSummary;
        private DevExpress.XtraTab.XtraTabPage tabPrognosis;
        private System.Windows.Forms.BindingSource bindSrcResourceSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colResourceName;
        private DevExpress.XtraGrid.Columns.GridColumn colResourceUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectedQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colOriginalCost;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectionsCost;
        private DevExpress.XtraGrid.Columns.GridColumn colAdditionsCost;
        private DevExpress.XtraGrid.Columns.GridColumn colCompletedCost;
        private DevExpress.XtraGrid.Columns.GridColumn colRevideredCost;
        private DevExpress.XtraGrid.Columns.GridColumn colRemainedCost;
        private System.Windows.Forms.BindingSource bindSrcResourceSummaryByPost;
        private DevExpress.XtraGrid.GridControl grdcResourceSummaryByPost;
        private DevExpress.XtraGrid.Columns.GridColumn colPostNr;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectedQuantity1;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectedCost;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiEditDescription;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private System.Windows.Forms.BindingSource bindSrcResourceType;
        private DevExpress.XtraBars.BarEditItem editResourceType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarEditItem editCountOrigin;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private System.Windows.Forms.BindingSource bindSrcStatTimework;
        private DevExpress.XtraGrid.GridControl grdcTimeworkSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colYear;
        private DevExpress.XtraGrid.Columns.GridColumn colWeek;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkerHours;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkersCost;
        private DevExpress.XtraGrid.Columns.GridColumn colMachinesHours;
        private DevExpress.XtraGrid.Columns.GridColumn colMachinesCost;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalCost;
        private System.Windows.Forms.BindingSource bindSrcStatIncomingInvoice;
        private DevExpress.XtraGrid.GridControl grdcIncomingInvoice;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNr;
        private DevExpress.XtraEditors.TextEdit editLeftCost;
        private DevExpress.XtraEditors.TextEdit editPrognosis;
        private DevExpress.XtraEditors.TextEdit editRemainingCost;
        private DevExpress.XtraEditors.TextEdit editCompletedCost;
        private DevExpress.XtraEditors.TextEdit editIncoiceAmount;
        private DevExpress.XtraEditors.TextEdit editTotalCost;
        private DevExpress.XtraEditors.TextEdit editRealCost;
        private DevExpress.XtraEditors.TextEdit editCorrectedCost;
        private DevExpress.XtraEditors.TextEdit editAdditionsCost;
        private DevExpress.XtraEditors.TextEdit editCorrectionSum;
        private DevExpress.XtraEditors.TextEdit editCostWithoutCover;
        private System.Windows.Forms.BindingSource bindSrcStatResource;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colOriginalCost1;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrectedCost1;
        private DevExpress.XtraGrid.Columns.GridColumn colCompletedCost1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemainedCost1;
        private DevExpress.XtraGrid.Columns.GridColumn colRealCost;
        private DevExpress.XtraGrid.Columns.GridColumn colPrognosis;
        private DevExpress.XtraGrid.Columns.GridColumn colIncome;
        private DevExpress.XtraGrid.Columns.GridColumn colContributionMarginPrognosis;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem btnALL;
        private DevExpress.XtraBars.BarButtonItem btnOWN;
        private DevExpress.XtraBars.BarButtonItem btnSUB;
        private DevExpress.XtraGrid.Columns.GridColumn colTender;
        private DevExpress.XtraGrid.Columns.GridColumn colOfferedCost;
        private DevExpress.XtraGrid.Columns.GridColumn colNotDelivered;
        private DevExpress.XtraBars.BarEditItem radioWithPriceRequest;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup2;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem3;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem5;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem7;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem8;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem9;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem11;
        private Misazo.MeldeVan.Controls.GridView grdvResourceGroup;
        private Misazo.MeldeVan.Controls.GridView grdvResourceSummary;
        private Misazo.MeldeVan.Controls.GridView grdvResourceSummaryByPost;
        private Misazo.MeldeVan.Controls.GridView grdvTimeworkSummary;
        private Misazo.MeldeVan.Controls.GridView grdvIncomingInvoice;
        private DevExpress.XtraBars.BarButtonItem btnWrongAdditions;
        private DevExpress.XtraGrid.Columns.GridColumn colCalculatedQuantity;
    }
}
