namespace Misazo.MeldeVan.MasterProject.Views.Budget;

partial class BudgetView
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.grdcBudgetPost = new DevExpress.XtraGrid.GridControl();
        this.bindSrcBudgetPost = new System.Windows.Forms.BindingSource(this.components);
        this.grdvBudgetPost = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colPostNr = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colWorkCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDescriptionPlainText = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnitName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPostCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colMarkupPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colContributionMargin = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
        this.dockChapters = new DevExpress.XtraBars.Docking.DockPanel();
        this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        this.treeChapter = new DevExpress.XtraTreeList.TreeList();
        this.colCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        this.tabControl1 = new DevExpress.XtraTab.XtraTabControl();
        this.tabDescription = new DevExpress.XtraTab.XtraTabPage();
        this.richDescription = new DevExpress.XtraRichEdit.RichEditControl();
        this.tabExtNotes = new DevExpress.XtraTab.XtraTabPage();
        this.richExtNotes = new DevExpress.XtraRichEdit.RichEditControl();
        this.tabIntNotes = new DevExpress.XtraTab.XtraTabPage();
        this.textIntNotes = new DevExpress.XtraEditors.MemoEdit();
        this.tabCalculation = new DevExpress.XtraTab.XtraTabPage();
        this.gcCalculation = new DevExpress.XtraGrid.GridControl();
        this.gvCalculation = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.bindSrcCalculation = new System.Windows.Forms.BindingSource(this.components);
        this.colRisk1Percent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRisk2Percent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPostUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPostUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colContributionMargin1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colContributionMarginPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRisk1Amount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRisk2Amount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colFormula = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnitQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colResourceQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPostCost1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colLossPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colResourceSelfCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPostPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colMarkupPercent1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colVatRate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colResourceName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colResourceShortName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colResourceNotes = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colFormula2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colFrequency = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCalculationGroupId = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnitName1 = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)(this.grdcBudgetPost)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcBudgetPost)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvBudgetPost)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
        this.dockChapters.SuspendLayout();
        this.dockPanel1_Container.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.treeChapter)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
        this.splitContainerControl1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
        this.splitContainerControl1.Panel2.SuspendLayout();
        this.splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
        this.tabControl1.SuspendLayout();
        this.tabDescription.SuspendLayout();
        this.tabExtNotes.SuspendLayout();
        this.tabIntNotes.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.textIntNotes.Properties)).BeginInit();
        this.tabCalculation.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gcCalculation)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvCalculation)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcCalculation)).BeginInit();
        this.SuspendLayout();
        // 
        // grdcBudgetPost
        // 
        this.grdcBudgetPost.DataSource = this.bindSrcBudgetPost;
        this.grdcBudgetPost.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grdcBudgetPost.Location = new System.Drawing.Point(0, 0);
        this.grdcBudgetPost.MainView = this.grdvBudgetPost;
        this.grdcBudgetPost.Name = "grdcBudgetPost";
        this.grdcBudgetPost.Size = new System.Drawing.Size(900, 400);
        this.grdcBudgetPost.TabIndex = 0;
        this.grdcBudgetPost.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.grdvBudgetPost});
        // 
        // bindSrcBudgetPost
        // 
        this.bindSrcBudgetPost.DataSource = typeof(Misazo.MeldeVan.Application.MasterProject.Models.BudgetPost);
        // 
        // grdvBudgetPost
        // 
        this.grdvBudgetPost.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colPostNr,
        this.colWorkCode,
        this.colDescriptionPlainText,
        this.colQuantity,
        this.colUnitName,
        this.colUnitCost,
        this.colPostCost,
        this.colMarkupPercent,
        this.colContributionMargin,
        this.colPostPrice,
        this.colUnitPrice});
        this.grdvBudgetPost.DetailHeight = 303;
        this.grdvBudgetPost.GridControl = this.grdcBudgetPost;
        this.grdvBudgetPost.Name = "grdvBudgetPost";
        this.grdvBudgetPost.OptionsBehavior.Editable = false;
        this.grdvBudgetPost.OptionsDetail.EnableMasterViewMode = false;
        this.grdvBudgetPost.OptionsView.ShowFooter = true;
        // 
        // colPostNr
        // 
        this.colPostNr.Caption = "PostNr";
        this.colPostNr.FieldName = "PostNr";
        this.colPostNr.Name = "colPostNr";
        this.colPostNr.Visible = true;
        this.colPostNr.VisibleIndex = 0;
        // 
        // colWorkCode
        // 
        this.colWorkCode.Caption = "WorkCode";
        this.colWorkCode.FieldName = "WorkCode";
        this.colWorkCode.Name = "colWorkCode";
        this.colWorkCode.Visible = true;
        this.colWorkCode.VisibleIndex = 1;
        // 
        // colDescriptionPlainText
        // 
        this.colDescriptionPlainText.Caption = "Description";
        this.colDescriptionPlainText.FieldName = "DescriptionPlainText";
        this.colDescriptionPlainText.Name = "colDescriptionPlainText";
        this.colDescriptionPlainText.Visible = true;
        this.colDescriptionPlainText.VisibleIndex = 2;
        // 
        // colQuantity
        // 
        this.colQuantity.Caption = "Quantity";
        this.colQuantity.DisplayFormat.FormatString = "n2";
        this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colQuantity.FieldName = "Quantity";
        this.colQuantity.Name = "colQuantity";
        this.colQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0:n2}")});
        this.colQuantity.Visible = true;
        this.colQuantity.VisibleIndex = 3;
        // 
        // colUnitName
        // 
        this.colUnitName.Caption = "Unit";
        this.colUnitName.FieldName = "UnitName";
        this.colUnitName.Name = "colUnitName";
        this.colUnitName.Visible = true;
        this.colUnitName.VisibleIndex = 4;
        // 
        // colUnitCost
        // 
        this.colUnitCost.Caption = "Unit cost";
        this.colUnitCost.DisplayFormat.FormatString = "n2";
        this.colUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colUnitCost.FieldName = "UnitCost";
        this.colUnitCost.Name = "colUnitCost";
        this.colUnitCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "UnitCost", "{0:n2}")});
        this.colUnitCost.Visible = true;
        this.colUnitCost.VisibleIndex = 5;
        // 
        // colPostCost
        // 
        this.colPostCost.Caption = "Post cost";
        this.colPostCost.DisplayFormat.FormatString = "n2";
        this.colPostCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colPostCost.FieldName = "PostCost";
        this.colPostCost.Name = "colPostCost";
        this.colPostCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PostCost", "{0:n2}")});
        this.colPostCost.Visible = true;
        this.colPostCost.VisibleIndex = 6;
        // 
        // colMarkupPercent
        // 
        this.colMarkupPercent.Caption = "Markup %";
        this.colMarkupPercent.DisplayFormat.FormatString = "n2";
        this.colMarkupPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colMarkupPercent.FieldName = "MarkupPercent";
        this.colMarkupPercent.Name = "colMarkupPercent";
        this.colMarkupPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "MarkupPercent", "{0:n2}")});
        this.colMarkupPercent.Visible = true;
        this.colMarkupPercent.VisibleIndex = 7;
        // 
        // colContributionMargin
        // 
        this.colContributionMargin.Caption = "Margin";
        this.colContributionMargin.DisplayFormat.FormatString = "n2";
        this.colContributionMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colContributionMargin.FieldName = "ContributionMargin";
        this.colContributionMargin.Name = "colContributionMargin";
        this.colContributionMargin.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ContributionMargin", "{0:n2}")});
        this.colContributionMargin.Visible = true;
        this.colContributionMargin.VisibleIndex = 8;
        // 
        // colPostPrice
        // 
        this.colPostPrice.Caption = "Post price";
        this.colPostPrice.DisplayFormat.FormatString = "n2";
        this.colPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colPostPrice.FieldName = "PostPrice";
        this.colPostPrice.Name = "colPostPrice";
        this.colPostPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PostPrice", "{0:n2}")});
        this.colPostPrice.Visible = true;
        this.colPostPrice.VisibleIndex = 9;
        // 
        // colUnitPrice
        // 
        this.colUnitPrice.Caption = "Unit price";
        this.colUnitPrice.DisplayFormat.FormatString = "n2";
        this.colUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colUnitPrice.FieldName = "UnitPrice";
        this.colUnitPrice.Name = "colUnitPrice";
        this.colUnitPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "UnitPrice", "{0:n2}")});
        this.colUnitPrice.Visible = true;
        this.colUnitPrice.VisibleIndex = 10;
        // 
        // dockManager1
        // 
        this.dockManager1.Form = this;
        this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
        this.dockChapters});
        this.dockManager1.TopZIndexControls.AddRange(new string[] {
        "DevExpress.XtraBars.BarDockControl",
        "DevExpress.XtraBars.StandaloneBarDockControl",
        "System.Windows.Forms.MenuStrip",
        "System.Windows.Forms.StatusStrip",
        "System.Windows.Forms.StatusBar",
        "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
        "DevExpress.XtraBars.Ribbon.RibbonControl",
        "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
        "DevExpress.XtraBars.Navigation.TileNavPane",
        "DevExpress.XtraBars.TabFormControl",
        "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl",
        "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"});
        // 
        // dockChapters
        // 
        this.dockChapters.Controls.Add(this.dockPanel1_Container);
        this.dockChapters.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        this.dockChapters.ID = new System.Guid("22f0bb08-65ac-4aa9-a017-cebc04118b94");
        this.dockChapters.Location = new System.Drawing.Point(0, 0);
        this.dockChapters.Name = "dockChapters";
        this.dockChapters.Options.ShowCloseButton = false;
        this.dockChapters.OriginalSize = new System.Drawing.Size(300, 200);
        this.dockChapters.Size = new System.Drawing.Size(300, 700);
        this.dockChapters.Text = "Postnr chapters";
        // 
        // dockPanel1_Container
        // 
        this.dockPanel1_Container.Controls.Add(this.treeChapter);
        this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
        this.dockPanel1_Container.Name = "dockPanel1_Container";
        this.dockPanel1_Container.Size = new System.Drawing.Size(291, 673);
        this.dockPanel1_Container.TabIndex = 0;
        // 
        // treeChapter
        // 
        this.treeChapter.ChildListFieldName = "Children";
        this.treeChapter.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        this.colCode,
        this.colName});
        this.treeChapter.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treeChapter.Location = new System.Drawing.Point(0, 0);
        this.treeChapter.Name = "treeChapter";
        this.treeChapter.OptionsBehavior.Editable = false;
        this.treeChapter.OptionsBehavior.PopulateServiceColumns = true;
        this.treeChapter.Size = new System.Drawing.Size(291, 673);
        this.treeChapter.TabIndex = 0;
        // 
        // colCode
        // 
        this.colCode.Caption = "Code";
        this.colCode.FieldName = "Code";
        this.colCode.Name = "colCode";
        this.colCode.Visible = true;
        this.colCode.VisibleIndex = 0;
        this.colCode.Width = 60;
        // 
        // colName
        // 
        this.colName.Caption = "Name";
        this.colName.FieldName = "Name";
        this.colName.Name = "colName";
        this.colName.Visible = true;
        this.colName.VisibleIndex = 1;
        this.colName.Width = 213;
        // 
        // splitContainerControl1
        // 
        this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainerControl1.Horizontal = false;
        this.splitContainerControl1.Location = new System.Drawing.Point(300, 0);
        this.splitContainerControl1.Name = "splitContainerControl1";
        // 
        // splitContainerControl1.Panel1
        // 
        this.splitContainerControl1.Panel1.Controls.Add(this.grdcBudgetPost);
        this.splitContainerControl1.Panel1.Text = "Panel1";
        // 
        // splitContainerControl1.Panel2
        // 
        this.splitContainerControl1.Panel2.Controls.Add(this.tabControl1);
        this.splitContainerControl1.Panel2.Text = "Panel2";
        this.splitContainerControl1.Size = new System.Drawing.Size(900, 700);
        this.splitContainerControl1.SplitterPosition = 400;
        this.splitContainerControl1.TabIndex = 2;
        // 
        // tabControl1
        // 
        this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl1.Location = new System.Drawing.Point(0, 0);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedTabPage = this.tabDescription;
        this.tabControl1.Size = new System.Drawing.Size(900, 295);
        this.tabControl1.TabIndex = 0;
        this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.tabDescription,
        this.tabExtNotes,
        this.tabIntNotes,
        this.tabCalculation});
        // 
        // tabDescription
        // 
        this.tabDescription.Controls.Add(this.richDescription);
        this.tabDescription.Name = "tabDescription";
        this.tabDescription.Size = new System.Drawing.Size(894, 267);
        this.tabDescription.Text = "Description";
        // 
        // richDescription
        // 
        this.richDescription.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        this.richDescription.Dock = System.Windows.Forms.DockStyle.Fill;
        this.richDescription.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
        this.richDescription.Location = new System.Drawing.Point(0, 0);
        this.richDescription.Name = "richDescription";
        this.richDescription.ReadOnly = true;
        this.richDescription.Size = new System.Drawing.Size(894, 267);
        this.richDescription.TabIndex = 0;
        // 
        // tabExtNotes
        // 
        this.tabExtNotes.Controls.Add(this.richExtNotes);
        this.tabExtNotes.Name = "tabExtNotes";
        this.tabExtNotes.Size = new System.Drawing.Size(894, 267);
        this.tabExtNotes.Text = "External notes";
        // 
        // richExtNotes
        // 
        this.richExtNotes.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        this.richExtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
        this.richExtNotes.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
        this.richExtNotes.Location = new System.Drawing.Point(0, 0);
        this.richExtNotes.Name = "richExtNotes";
        this.richExtNotes.ReadOnly = true;
        this.richExtNotes.Size = new System.Drawing.Size(894, 267);
        this.richExtNotes.TabIndex = 0;
        // 
        // tabIntNotes
        // 
        this.tabIntNotes.Controls.Add(this.textIntNotes);
        this.tabIntNotes.Name = "tabIntNotes";
        this.tabIntNotes.Size = new System.Drawing.Size(894, 267);
        this.tabIntNotes.Text = "Internal notes";
        // 
        // textIntNotes
        // 
        this.textIntNotes.Dock = System.Windows.Forms.DockStyle.Fill;
        this.textIntNotes.Location = new System.Drawing.Point(0, 0);
        this.textIntNotes.Name = "textIntNotes";
        this.textIntNotes.Properties.ReadOnly = true;
        this.textIntNotes.Size = new System.Drawing.Size(894, 267);
        this.textIntNotes.TabIndex = 0;
        // 
        // tabCalculation
        // 
        this.tabCalculation.Controls.Add(this.gcCalculation);
        this.tabCalculation.Name = "tabCalculation";
        this.tabCalculation.Size = new System.Drawing.Size(894, 267);
        this.tabCalculation.Text = "Calculation";
        // 
        // gcCalculation
        // 
        this.gcCalculation.DataSource = this.bindSrcCalculation;
        this.gcCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gcCalculation.Location = new System.Drawing.Point(0, 0);
        this.gcCalculation.MainView = this.gvCalculation;
        this.gcCalculation.Name = "gcCalculation";
        this.gcCalculation.Size = new System.Drawing.Size(894, 267);
        this.gcCalculation.TabIndex = 0;
        this.gcCalculation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gvCalculation});
        // 
        // gvCalculation
        // 
        this.gvCalculation.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colResourceName,
        this.colResourceShortName,
        this.colPostUnitCost,
        this.colPostUnitPrice,
        this.colContributionMargin1,
        this.colContributionMarginPercent,
        this.colFormula,
        this.colUnitQuantity,
        this.colResourceQuantity,
        this.colPostCost1,
        this.colLossPercent,
        this.colResourceSelfCost,
        this.colPostPrice1,
        this.colMarkupPercent1,
        this.colNotes,
        this.colResourceNotes,
        this.colFormula2,
        this.colFrequency,
        this.colUnitName1,
        this.colCalculationGroupId,
        this.colRisk1Percent,
        this.colRisk2Percent,
        this.colRisk1Amount,
        this.colRisk2Amount,
        this.colVatRate});
        this.gvCalculation.GridControl = this.gcCalculation;
        this.gvCalculation.Name = "gvCalculation";
        this.gvCalculation.OptionsBehavior.Editable = false;
        this.gvCalculation.OptionsDetail.EnableMasterViewMode = false;
        this.gvCalculation.OptionsView.ShowGroupPanel = false;
        // 
        // bindSrcCalculation
        // 
        this.bindSrcCalculation.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Calculation);
        // 
        // colRisk1Percent
        // 
        this.colRisk1Percent.Caption = "Risk 1 %";
        this.colRisk1Percent.DisplayFormat.FormatString = "n2";
        this.colRisk1Percent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colRisk1Percent.FieldName = "Risk1Percent";
        this.colRisk1Percent.Name = "colRisk1Percent";
        // 
        // colRisk2Percent
        // 
        this.colRisk2Percent.Caption = "Risk 2 %";
        this.colRisk2Percent.DisplayFormat.FormatString = "n2";
        this.colRisk2Percent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colRisk2Percent.FieldName = "Risk2Percent";
        this.colRisk2Percent.Name = "colRisk2Percent";
        // 
        // colPostUnitCost
        // 
        this.colPostUnitCost.Caption = "Post unit cost";
        this.colPostUnitCost.DisplayFormat.FormatString = "n2";
        this.colPostUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colPostUnitCost.FieldName = "PostUnitCost";
        this.colPostUnitCost.Name = "colPostUnitCost";
        this.colPostUnitCost.OptionsColumn.ReadOnly = true;
        this.colPostUnitCost.Visible = true;
        this.colPostUnitCost.VisibleIndex = 2;
        // 
        // colPostUnitPrice
        // 
        this.colPostUnitPrice.Caption = "Post unit price";
        this.colPostUnitPrice.DisplayFormat.FormatString = "n2";
        this.colPostUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colPostUnitPrice.FieldName = "PostUnitPrice";
        this.colPostUnitPrice.Name = "colPostUnitPrice";
        this.colPostUnitPrice.OptionsColumn.ReadOnly = true;
        this.colPostUnitPrice.Visible = true;
        this.colPostUnitPrice.VisibleIndex = 3;
        // 
        // colContributionMargin1
        // 
        this.colContributionMargin1.Caption = "Contribution margin";
        this.colContributionMargin1.DisplayFormat.FormatString = "n2";
        this.colContributionMargin1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colContributionMargin1.FieldName = "ContributionMargin";
        this.colContributionMargin1.Name = "colContributionMargin1";
        this.colContributionMargin1.OptionsColumn.ReadOnly = true;
        this.colContributionMargin1.Visible = true;
        this.colContributionMargin1.VisibleIndex = 4;
        // 
        // colContributionMarginPercent
        // 
        this.colContributionMarginPercent.Caption = "Contribution margin %";
        this.colContributionMarginPercent.DisplayFormat.FormatString = "n2";
        this.colContributionMarginPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colContributionMarginPercent.FieldName = "ContributionMarginPercent";
        this.colContributionMarginPercent.Name = "colContributionMarginPercent";
        this.colContributionMarginPercent.OptionsColumn.ReadOnly = true;
        this.colContributionMarginPercent.Visible = true;
        this.colContributionMarginPercent.VisibleIndex = 5;
        // 
        // colRisk1Amount
        // 
        this.colRisk1Amount.Caption = "Risk 1";
        this.colRisk1Amount.DisplayFormat.FormatString = "n2";
        this.colRisk1Amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colRisk1Amount.FieldName = "Risk1Amount";
        this.colRisk1Amount.Name = "colRisk1Amount";
        this.colRisk1Amount.OptionsColumn.ReadOnly = true;
        // 
        // colRisk2Amount
        // 
        this.colRisk2Amount.Caption = "Risk 2";
        this.colRisk2Amount.DisplayFormat.FormatString = "n2";
        this.colRisk2Amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colRisk2Amount.FieldName = "Risk2Amount";
        this.colRisk2Amount.Name = "colRisk2Amount";
        this.colRisk2Amount.OptionsColumn.ReadOnly = true;
        // 
        // colFormula
        // 
        this.colFormula.Caption = "Formula";
        this.colFormula.FieldName = "Formula";
        this.colFormula.Name = "colFormula";
        this.colFormula.Visible = true;
        this.colFormula.VisibleIndex = 6;
        // 
        // colUnitQuantity
        // 
        this.colUnitQuantity.Caption = "Unit quantity";
        this.colUnitQuantity.DisplayFormat.FormatString = "n2";
        this.colUnitQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colUnitQuantity.FieldName = "UnitQuantity";
        this.colUnitQuantity.Name = "colUnitQuantity";
        this.colUnitQuantity.Visible = true;
        this.colUnitQuantity.VisibleIndex = 7;
        // 
        // colResourceQuantity
        // 
        this.colResourceQuantity.Caption = "Resource quantity";
        this.colResourceQuantity.DisplayFormat.FormatString = "n2";
        this.colResourceQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colResourceQuantity.FieldName = "ResourceQuantity";
        this.colResourceQuantity.Name = "colResourceQuantity";
        this.colResourceQuantity.Visible = true;
        this.colResourceQuantity.VisibleIndex = 8;
        // 
        // colPostCost1
        // 
        this.colPostCost1.Caption = "Post cost";
        this.colPostCost1.DisplayFormat.FormatString = "n2";
        this.colPostCost1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colPostCost1.FieldName = "PostCost";
        this.colPostCost1.Name = "colPostCost1";
        this.colPostCost1.Visible = true;
        this.colPostCost1.VisibleIndex = 9;
        // 
        // colLossPercent
        // 
        this.colLossPercent.Caption = "Loss %";
        this.colLossPercent.DisplayFormat.FormatString = "n2";
        this.colLossPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colLossPercent.FieldName = "LossPercent";
        this.colLossPercent.Name = "colLossPercent";
        this.colLossPercent.Visible = true;
        this.colLossPercent.VisibleIndex = 10;
        // 
        // colResourceSelfCost
        // 
        this.colResourceSelfCost.Caption = "Resource self cost";
        this.colResourceSelfCost.DisplayFormat.FormatString = "n2";
        this.colResourceSelfCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colResourceSelfCost.FieldName = "ResourceSelfCost";
        this.colResourceSelfCost.Name = "colResourceSelfCost";
        this.colResourceSelfCost.Visible = true;
        this.colResourceSelfCost.VisibleIndex = 11;
        // 
        // colPostPrice1
        // 
        this.colPostPrice1.Caption = "Post price";
        this.colPostPrice1.DisplayFormat.FormatString = "n2";
        this.colPostPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colPostPrice1.FieldName = "PostPrice";
        this.colPostPrice1.Name = "colPostPrice1";
        this.colPostPrice1.Visible = true;
        this.colPostPrice1.VisibleIndex = 12;
        // 
        // colMarkupPercent1
        // 
        this.colMarkupPercent1.Caption = "Markup %";
        this.colMarkupPercent1.DisplayFormat.FormatString = "n2";
        this.colMarkupPercent1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colMarkupPercent1.FieldName = "MarkupPercent";
        this.colMarkupPercent1.Name = "colMarkupPercent1";
        this.colMarkupPercent1.Visible = true;
        this.colMarkupPercent1.VisibleIndex = 13;
        // 
        // colVatRate
        // 
        this.colVatRate.Caption = "Vat rate";
        this.colVatRate.DisplayFormat.FormatString = "n2";
        this.colVatRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colVatRate.FieldName = "VatRate";
        this.colVatRate.Name = "colVatRate";
        // 
        // colNotes
        // 
        this.colNotes.Caption = "Notes";
        this.colNotes.FieldName = "Notes";
        this.colNotes.Name = "colNotes";
        this.colNotes.Visible = true;
        this.colNotes.VisibleIndex = 14;
        // 
        // colResourceName
        // 
        this.colResourceName.Caption = "Resource name";
        this.colResourceName.FieldName = "ResourceName";
        this.colResourceName.Name = "colResourceName";
        this.colResourceName.Visible = true;
        this.colResourceName.VisibleIndex = 0;
        // 
        // colResourceShortName
        // 
        this.colResourceShortName.Caption = "Short name";
        this.colResourceShortName.FieldName = "ResourceShortName";
        this.colResourceShortName.Name = "colResourceShortName";
        this.colResourceShortName.Visible = true;
        this.colResourceShortName.VisibleIndex = 1;
        // 
        // colResourceNotes
        // 
        this.colResourceNotes.Caption = "Resource notes";
        this.colResourceNotes.FieldName = "ResourceNotes";
        this.colResourceNotes.Name = "colResourceNotes";
        this.colResourceNotes.Visible = true;
        this.colResourceNotes.VisibleIndex = 15;
        // 
        // colFormula2
        // 
        this.colFormula2.Caption = "Formula2";
        this.colFormula2.FieldName = "Formula2";
        this.colFormula2.Name = "colFormula2";
        this.colFormula2.Visible = true;
        this.colFormula2.VisibleIndex = 16;
        // 
        // colFrequency
        // 
        this.colFrequency.Caption = "Frequency";
        this.colFrequency.FieldName = "Frequency";
        this.colFrequency.Name = "colFrequency";
        this.colFrequency.Visible = true;
        this.colFrequency.VisibleIndex = 17;
        // 
        // colCalculationGroupId
        // 
        this.colCalculationGroupId.Caption = "Calculation group";
        this.colCalculationGroupId.FieldName = "CalculationGroupId";
        this.colCalculationGroupId.Name = "colCalculationGroupId";
        // 
        // colUnitName1
        // 
        this.colUnitName1.Caption = "Unit";
        this.colUnitName1.FieldName = "UnitName";
        this.colUnitName1.Name = "colUnitName1";
        this.colUnitName1.Visible = true;
        this.colUnitName1.VisibleIndex = 18;
        // 
        // BudgetView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.splitContainerControl1);
        this.Controls.Add(this.dockChapters);
        this.Name = "BudgetView";
        this.Size = new System.Drawing.Size(1200, 700);
        ((System.ComponentModel.ISupportInitialize)(this.grdcBudgetPost)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcBudgetPost)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvBudgetPost)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
        this.dockChapters.ResumeLayout(false);
        this.dockPanel1_Container.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.treeChapter)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
        this.splitContainerControl1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
        this.splitContainerControl1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
        this.splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
        this.tabControl1.ResumeLayout(false);
        this.tabDescription.ResumeLayout(false);
        this.tabExtNotes.ResumeLayout(false);
        this.tabIntNotes.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.textIntNotes.Properties)).EndInit();
        this.tabCalculation.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gcCalculation)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvCalculation)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcCalculation)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraGrid.GridControl grdcBudgetPost;
    private DevExpress.XtraGrid.Views.Grid.GridView grdvBudgetPost;
    private System.Windows.Forms.BindingSource bindSrcBudgetPost;
    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel dockChapters;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private DevExpress.XtraTreeList.TreeList treeChapter;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colCode;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colPostNr;
    private DevExpress.XtraGrid.Columns.GridColumn colWorkCode;
    private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitCost;
    private DevExpress.XtraGrid.Columns.GridColumn colPostCost;
    private DevExpress.XtraGrid.Columns.GridColumn colMarkupPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colPostPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitName;
    private DevExpress.XtraGrid.Columns.GridColumn colDescriptionPlainText;
    private DevExpress.XtraGrid.Columns.GridColumn colContributionMargin;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraTab.XtraTabControl tabControl1;
    private DevExpress.XtraTab.XtraTabPage tabDescription;
    private DevExpress.XtraTab.XtraTabPage tabExtNotes;
    private DevExpress.XtraTab.XtraTabPage tabIntNotes;
    private DevExpress.XtraTab.XtraTabPage tabCalculation;
    private DevExpress.XtraEditors.MemoEdit textIntNotes;
    private DevExpress.XtraRichEdit.RichEditControl richDescription;
    private DevExpress.XtraRichEdit.RichEditControl richExtNotes;
    private DevExpress.XtraGrid.GridControl gcCalculation;
    private DevExpress.XtraGrid.Views.Grid.GridView gvCalculation;
    private System.Windows.Forms.BindingSource bindSrcCalculation;
    private DevExpress.XtraGrid.Columns.GridColumn colRisk1Percent;
    private DevExpress.XtraGrid.Columns.GridColumn colRisk2Percent;
    private DevExpress.XtraGrid.Columns.GridColumn colPostUnitCost;
    private DevExpress.XtraGrid.Columns.GridColumn colPostUnitPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colContributionMargin1;
    private DevExpress.XtraGrid.Columns.GridColumn colContributionMarginPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colRisk1Amount;
    private DevExpress.XtraGrid.Columns.GridColumn colRisk2Amount;
    private DevExpress.XtraGrid.Columns.GridColumn colFormula;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colResourceQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colPostCost1;
    private DevExpress.XtraGrid.Columns.GridColumn colLossPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colResourceSelfCost;
    private DevExpress.XtraGrid.Columns.GridColumn colPostPrice1;
    private DevExpress.XtraGrid.Columns.GridColumn colMarkupPercent1;
    private DevExpress.XtraGrid.Columns.GridColumn colVatRate;
    private DevExpress.XtraGrid.Columns.GridColumn colNotes;
    private DevExpress.XtraGrid.Columns.GridColumn colResourceName;
    private DevExpress.XtraGrid.Columns.GridColumn colResourceShortName;
    private DevExpress.XtraGrid.Columns.GridColumn colResourceNotes;
    private DevExpress.XtraGrid.Columns.GridColumn colFormula2;
    private DevExpress.XtraGrid.Columns.GridColumn colFrequency;
    private DevExpress.XtraGrid.Columns.GridColumn colCalculationGroupId;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitName1;
}
