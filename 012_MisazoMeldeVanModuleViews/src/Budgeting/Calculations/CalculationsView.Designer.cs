namespace Misazo.MeldeVan.Module.Views.Budgeting.Calculations
{
	partial class CalculationsView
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
			DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptions1 = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(CalculationsView));
			this.bindSrcCalculations = new System.Windows.Forms.BindingSource(this.components);
			this.bindSrcCalculationGroups = new System.Windows.Forms.BindingSource(this.components);
			this.bindSrcResources = new System.Windows.Forms.BindingSource(this.components);
			this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.dockCalculationGroup = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.treeList_CalcGroup = new DevExpress.XtraTreeList.TreeList();
			this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.dockDescription = new DevExpress.XtraBars.Docking.DockPanel();
			this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
			this.richEditControl1 = new Misazo.MeldeVan.Controls.RichEditControlEx();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.calculationGridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView2 = new Misazo.MeldeVan.Controls.BandedGridView();
			this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colNotes = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colResourceName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colFormula2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCombinedUnit1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colFormula = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCombinedUnit2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colLossPercent = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colResourceQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCombinedUnit3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCalcSequenceNr = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colUnitQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colResourceNotes = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryResourceNotes = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.colResourceShortname = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colFrequency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colMarkupPercent1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colPostCost1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colPostUnitCost = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colResourceSelfCost = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colContributionMarginPercent = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colContributionMargin = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colPostPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colPostUnitPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colVatRate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repositoryGridResource = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
			this.repositoryItemGridLookUpEdit1View = new Misazo.MeldeVan.Controls.GridView();
			this.colShortName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNativeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRelated = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryGridCalcGroup = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
			this.bindSrcCalculationGroups2 = new System.Windows.Forms.BindingSource(this.components);
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl4 = new DevExpress.XtraGrid.GridControl();
			this.bandedGridView2 = new Misazo.MeldeVan.Controls.BandedGridView();
			this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colResourceNameBanded = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.bandedGridColumn21 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bandedGridColumn23 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bandedGridColumn24 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colResourceShortnameBanded = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colSequenceNr3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colNotes1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colResourceNotes1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCombinedUnit4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colContributionMarginPercent1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colContributionMargin1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colMarkupPercent = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colPostPrice1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colPostUnitPrice2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colVatRate2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl3 = new DevExpress.XtraGrid.GridControl();
			this.bandedGridView1 = new Misazo.MeldeVan.Controls.BandedGridView();
			this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colResourceName1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colContributionMarginPercent2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colContributionMargin2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colMarkupPercent2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colPostUnitPrice1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colPostPrice2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colResShortName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colSequenceNr4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colVATRate1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colNotes2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colResourceNotes2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel2 = new DevExpress.XtraBars.Docking.DockPanel();
			this.autoHideContainer1 = new DevExpress.XtraBars.Docking.AutoHideContainer();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcCalculations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcCalculationGroups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcResources)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
			this.dockCalculationGroup.SuspendLayout();
			this.dockPanel1_Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeList_CalcGroup)).BeginInit();
			this.dockDescription.SuspendLayout();
			this.controlContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.calculationGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryResourceNotes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryGridResource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryGridCalcGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcCalculationGroups2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			this.xtraTabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridView2)).BeginInit();
			this.xtraTabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
			this.dockPanel2.SuspendLayout();
			this.autoHideContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bindSrcCalculations
			// 
			this.bindSrcCalculations.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Calculation);
			// 
			// bindSrcCalculationGroups
			// 
			this.bindSrcCalculationGroups.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.CalculationGroup);
			// 
			// bindSrcResources
			// 
			this.bindSrcResources.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Resource);
			// 
			// dockManager1
			// 
			this.dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
			this.autoHideContainer1});
			this.dockManager1.Form = this;
			this.dockManager1.TopZIndexControls.AddRange(new string[] {
			"DevExpress.XtraBars.BarDockControl",
			"DevExpress.XtraBars.StandaloneBarDockControl",
			"System.Windows.Forms.StatusBar",
			"System.Windows.Forms.MenuStrip",
			"System.Windows.Forms.StatusStrip",
			"DevExpress.XtraBars.Ribbon.RibbonStatusBar",
			"DevExpress.XtraBars.Ribbon.RibbonControl",
			"DevExpress.XtraBars.Navigation.OfficeNavigationBar",
			"DevExpress.XtraBars.Navigation.TileNavPane",
			"DevExpress.XtraBars.TabFormControl"});
			// 
			// dockCalculationGroup
			// 
			this.dockCalculationGroup.Controls.Add(this.dockPanel1_Container);
			this.dockCalculationGroup.CustomHeaderButtons.AddRange(new DevExpress.XtraBars.Docking2010.IButton[] {
			new DevExpress.XtraBars.Docking.CustomHeaderButton(resources.GetString("dockCalculationGroup.CustomHeaderButtons"), ((bool)(resources.GetObject("dockCalculationGroup.CustomHeaderButtons1"))), customHeaderButtonImageOptions1, ((DevExpress.XtraBars.Docking2010.ButtonStyle)(resources.GetObject("dockCalculationGroup.CustomHeaderButtons2"))), resources.GetString("dockCalculationGroup.CustomHeaderButtons3"), ((int)(resources.GetObject("dockCalculationGroup.CustomHeaderButtons4"))), ((bool)(resources.GetObject("dockCalculationGroup.CustomHeaderButtons5"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("dockCalculationGroup.CustomHeaderButtons6"))), ((bool)(resources.GetObject("dockCalculationGroup.CustomHeaderButtons7"))), ((bool)(resources.GetObject("dockCalculationGroup.CustomHeaderButtons8"))), ((bool)(resources.GetObject("dockCalculationGroup.CustomHeaderButtons9"))), serializableAppearanceObject1, resources.GetString("dockCalculationGroup.CustomHeaderButtons10"), ((int)(resources.GetObject("dockCalculationGroup.CustomHeaderButtons11"))))});
			this.dockCalculationGroup.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockCalculationGroup.ID = new System.Guid("7f04cde4-e014-41d2-92dd-bd1ee0a312fd");
			resources.ApplyResources(this.dockCalculationGroup, "dockCalculationGroup");
			this.dockCalculationGroup.Name = "dockCalculationGroup";
			this.dockCalculationGroup.Options.ShowCloseButton = false;
			this.dockCalculationGroup.OriginalSize = new System.Drawing.Size(200, 200);
			// 
			// dockPanel1_Container
			// 
			this.dockPanel1_Container.Controls.Add(this.treeList_CalcGroup);
			resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			// 
			// treeList_CalcGroup
			// 
			this.treeList_CalcGroup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.colName});
			this.treeList_CalcGroup.DataSource = this.bindSrcCalculationGroups;
			resources.ApplyResources(this.treeList_CalcGroup, "treeList_CalcGroup");
			this.treeList_CalcGroup.KeyFieldName = "Id";
			this.treeList_CalcGroup.Name = "treeList_CalcGroup";
			this.treeList_CalcGroup.OptionsView.ShowAutoFilterRow = true;
			this.treeList_CalcGroup.ParentFieldName = "ParentId";
			this.treeList_CalcGroup.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_CalcGroup_FocusedNodeChanged);
			this.treeList_CalcGroup.CustomColumnSort += new DevExpress.XtraTreeList.CustomColumnSortEventHandler(this.treeList_CalcGroup_CustomColumnSort);
			this.treeList_CalcGroup.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.treeList_CalcGroup_ValidatingEditor);
			this.treeList_CalcGroup.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeList_CalcGroup_CustomDrawNodeCell);
			this.treeList_CalcGroup.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_CalcGroup_ShowingEditor);
			// 
			// colName
			// 
			resources.ApplyResources(this.colName, "colName");
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			// 
			// dockDescription
			// 
			this.dockDescription.Controls.Add(this.controlContainer1);
			this.dockDescription.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockDescription.FloatVertical = true;
			this.dockDescription.ID = new System.Guid("1884988a-3063-4685-b78c-90c75bc0a156");
			resources.ApplyResources(this.dockDescription, "dockDescription");
			this.dockDescription.Name = "dockDescription";
			this.dockDescription.Options.ShowCloseButton = false;
			this.dockDescription.OriginalSize = new System.Drawing.Size(200, 200);
			this.dockDescription.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockDescription.SavedIndex = 0;
			this.dockDescription.SavedTabbed = true;
			// 
			// controlContainer1
			// 
			this.controlContainer1.Controls.Add(this.richEditControl1);
			resources.ApplyResources(this.controlContainer1, "controlContainer1");
			this.controlContainer1.Name = "controlContainer1";
			// 
			// richEditControl1
			// 
			this.richEditControl1.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
			resources.ApplyResources(this.richEditControl1, "richEditControl1");
			this.richEditControl1.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
			this.richEditControl1.MenuManager = this.barManager1;
			this.richEditControl1.Modified = true;
			this.richEditControl1.Name = "richEditControl1";
			this.richEditControl1.Options.DocumentSaveOptions.CurrentFormat = DevExpress.XtraRichEdit.DocumentFormat.PlainText;
			this.richEditControl1.ReadOnly = true;
			this.richEditControl1.Title = null;
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.MaxItemId = 7;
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
			// xtraTabControl1
			// 
			resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.xtraTabPage1,
			this.xtraTabPage3,
			this.xtraTabPage2});
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.calculationGridControl);
			this.xtraTabPage1.Name = "xtraTabPage1";
			resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
			// 
			// calculationGridControl
			// 
			this.calculationGridControl.AllowDrop = true;
			this.calculationGridControl.DataSource = this.bindSrcCalculations;
			resources.ApplyResources(this.calculationGridControl, "calculationGridControl");
			this.calculationGridControl.MainView = this.gridView2;
			this.calculationGridControl.Name = "calculationGridControl";
			this.calculationGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryResourceNotes,
			this.repositoryGridResource,
			this.repositoryGridCalcGroup});
			this.calculationGridControl.ShowOnlyPredefinedDetails = true;
			this.calculationGridControl.TabStop = false;
			this.calculationGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView2});
			// 
			// gridView2
			// 
			this.gridView2.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
			this.gridView2.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gridView2.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
			this.gridBand1,
			this.gridBand2});
			this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
			this.colCalcSequenceNr,
			this.colResourceName,
			this.colFormula2,
			this.colCombinedUnit1,
			this.colFormula,
			this.colCombinedUnit2,
			this.colLossPercent,
			this.colResourceQuantity,
			this.colNotes,
			this.colUnitQuantity,
			this.colResourceNotes,
			this.colCombinedUnit3,
			this.colResourceShortname,
			this.colFrequency,
			this.colMarkupPercent1,
			this.colPostCost1,
			this.colPostUnitCost,
			this.colResourceSelfCost,
			this.colContributionMarginPercent,
			this.colContributionMargin,
			this.colPostPrice,
			this.colPostUnitPrice,
			this.colVatRate});
			this.gridView2.GridControl = this.calculationGridControl;
			this.gridView2.Name = "gridView2";
			this.gridView2.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
			this.gridView2.OptionsSelection.MultiSelect = true;
			this.gridView2.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridView2.OptionsView.ShowFooter = true;
			this.gridView2.OptionsView.ShowGroupPanel = false;
			this.gridView2.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCalcSequenceNr, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridView2.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grids_CustomDrawCell);
			this.gridView2.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView2_CustomRowCellEditForEditing);
			this.gridView2.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.bandedGridView1_CustomSummaryCalculate);
			this.gridView2.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.grids_ShowingEditor);
			this.gridView2.EndSorting += new System.EventHandler(this.grids_EndSorting);
			this.gridView2.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanging);
			this.gridView2.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView2_CustomUnboundColumnData);
			this.gridView2.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView2_CustomColumnDisplayText);
			// 
			// gridBand1
			// 
			this.gridBand1.Columns.Add(this.colNotes);
			this.gridBand1.Columns.Add(this.colResourceName);
			resources.ApplyResources(this.gridBand1, "gridBand1");
			this.gridBand1.VisibleIndex = 0;
			// 
			// colNotes
			// 
			resources.ApplyResources(this.colNotes, "colNotes");
			this.colNotes.FieldName = "Notes";
			this.colNotes.Name = "colNotes";
			// 
			// colResourceName
			// 
			resources.ApplyResources(this.colResourceName, "colResourceName");
			this.colResourceName.FieldName = "ResourceName";
			this.colResourceName.Name = "colResourceName";
			// 
			// gridBand2
			// 
			this.gridBand2.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBand2.AppearanceHeader.Font")));
			this.gridBand2.AppearanceHeader.Options.UseFont = true;
			this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
			this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridBand2, "gridBand2");
			this.gridBand2.Columns.Add(this.colFormula2);
			this.gridBand2.Columns.Add(this.colCombinedUnit1);
			this.gridBand2.Columns.Add(this.colFormula);
			this.gridBand2.Columns.Add(this.colCombinedUnit2);
			this.gridBand2.Columns.Add(this.colLossPercent);
			this.gridBand2.Columns.Add(this.colResourceQuantity);
			this.gridBand2.Columns.Add(this.colCombinedUnit3);
			this.gridBand2.VisibleIndex = 1;
			// 
			// colFormula2
			// 
			resources.ApplyResources(this.colFormula2, "colFormula2");
			this.colFormula2.FieldName = "Formula2";
			this.colFormula2.Name = "colFormula2";
			// 
			// colCombinedUnit1
			// 
			this.colCombinedUnit1.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colCombinedUnit1.AppearanceCell.BackColor2")));
			resources.ApplyResources(this.colCombinedUnit1, "colCombinedUnit1");
			this.colCombinedUnit1.FieldName = "CombinedUnit11";
			this.colCombinedUnit1.Name = "colCombinedUnit1";
			this.colCombinedUnit1.OptionsColumn.AllowEdit = false;
			this.colCombinedUnit1.OptionsColumn.AllowFocus = false;
			this.colCombinedUnit1.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// colFormula
			// 
			resources.ApplyResources(this.colFormula, "colFormula");
			this.colFormula.FieldName = "Formula";
			this.colFormula.Name = "colFormula";
			// 
			// colCombinedUnit2
			// 
			this.colCombinedUnit2.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colCombinedUnit2.AppearanceCell.BackColor2")));
			resources.ApplyResources(this.colCombinedUnit2, "colCombinedUnit2");
			this.colCombinedUnit2.FieldName = "CombinedUnit21";
			this.colCombinedUnit2.Name = "colCombinedUnit2";
			this.colCombinedUnit2.OptionsColumn.AllowEdit = false;
			this.colCombinedUnit2.OptionsColumn.AllowFocus = false;
			this.colCombinedUnit2.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// colLossPercent
			// 
			this.colLossPercent.AppearanceCell.Options.UseTextOptions = true;
			this.colLossPercent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.colLossPercent, "colLossPercent");
			this.colLossPercent.DisplayFormat.FormatString = "n2";
			this.colLossPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colLossPercent.FieldName = "LossPercent";
			this.colLossPercent.Name = "colLossPercent";
			// 
			// colResourceQuantity
			// 
			this.colResourceQuantity.AppearanceCell.Options.UseTextOptions = true;
			this.colResourceQuantity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.colResourceQuantity, "colResourceQuantity");
			this.colResourceQuantity.DisplayFormat.FormatString = "n2";
			this.colResourceQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colResourceQuantity.FieldName = "ResourceQuantity";
			this.colResourceQuantity.Name = "colResourceQuantity";
			this.colResourceQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colResourceQuantity.Summary"))), resources.GetString("colResourceQuantity.Summary1"), resources.GetString("colResourceQuantity.Summary2"))});
			// 
			// colCombinedUnit3
			// 
			this.colCombinedUnit3.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colCombinedUnit3.AppearanceCell.BackColor2")));
			resources.ApplyResources(this.colCombinedUnit3, "colCombinedUnit3");
			this.colCombinedUnit3.FieldName = "CombinedUnit31";
			this.colCombinedUnit3.Name = "colCombinedUnit3";
			this.colCombinedUnit3.OptionsColumn.AllowEdit = false;
			this.colCombinedUnit3.OptionsColumn.AllowFocus = false;
			this.colCombinedUnit3.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// colCalcSequenceNr
			// 
			this.colCalcSequenceNr.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colCalcSequenceNr.AppearanceCell.BackColor2")));
			this.colCalcSequenceNr.AppearanceCell.Options.UseTextOptions = true;
			this.colCalcSequenceNr.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			resources.ApplyResources(this.colCalcSequenceNr, "colCalcSequenceNr");
			this.colCalcSequenceNr.FieldName = "Sequence";
			this.colCalcSequenceNr.Name = "colCalcSequenceNr";
			this.colCalcSequenceNr.OptionsColumn.AllowEdit = false;
			this.colCalcSequenceNr.OptionsColumn.AllowFocus = false;
			this.colCalcSequenceNr.OptionsColumn.ReadOnly = true;
			this.colCalcSequenceNr.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
			// 
			// colUnitQuantity
			// 
			this.colUnitQuantity.AppearanceCell.Options.UseTextOptions = true;
			this.colUnitQuantity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.colUnitQuantity, "colUnitQuantity");
			this.colUnitQuantity.DisplayFormat.FormatString = "n6";
			this.colUnitQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colUnitQuantity.FieldName = "UnitQuantity";
			this.colUnitQuantity.Name = "colUnitQuantity";
			this.colUnitQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colUnitQuantity.Summary"))), resources.GetString("colUnitQuantity.Summary1"), resources.GetString("colUnitQuantity.Summary2"))});
			// 
			// colResourceNotes
			// 
			resources.ApplyResources(this.colResourceNotes, "colResourceNotes");
			this.colResourceNotes.ColumnEdit = this.repositoryResourceNotes;
			this.colResourceNotes.FieldName = "ResourceNotes";
			this.colResourceNotes.Name = "colResourceNotes";
			// 
			// repositoryResourceNotes
			// 
			resources.ApplyResources(this.repositoryResourceNotes, "repositoryResourceNotes");
			this.repositoryResourceNotes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryResourceNotes.Buttons"))))});
			this.repositoryResourceNotes.Name = "repositoryResourceNotes";
			this.repositoryResourceNotes.PopupFormSize = new System.Drawing.Size(500, 300);
			this.repositoryResourceNotes.ShowIcon = false;
			// 
			// colResourceShortname
			// 
			resources.ApplyResources(this.colResourceShortname, "colResourceShortname");
			this.colResourceShortname.FieldName = "ResourceShortName";
			this.colResourceShortname.Name = "colResourceShortname";
			// 
			// colFrequency
			// 
			resources.ApplyResources(this.colFrequency, "colFrequency");
			this.colFrequency.FieldName = "Frequency";
			this.colFrequency.Name = "colFrequency";
			// 
			// colMarkupPercent1
			// 
			resources.ApplyResources(this.colMarkupPercent1, "colMarkupPercent1");
			this.colMarkupPercent1.DisplayFormat.FormatString = "n2";
			this.colMarkupPercent1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colMarkupPercent1.FieldName = "MarkupPercent";
			this.colMarkupPercent1.Name = "colMarkupPercent1";
			this.colMarkupPercent1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colMarkupPercent1.Summary"))), resources.GetString("colMarkupPercent1.Summary1"), resources.GetString("colMarkupPercent1.Summary2"))});
			// 
			// colPostCost1
			// 
			this.colPostCost1.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colPostCost1.AppearanceCell.BackColor2")));
			resources.ApplyResources(this.colPostCost1, "colPostCost1");
			this.colPostCost1.DisplayFormat.FormatString = "n2";
			this.colPostCost1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPostCost1.FieldName = "PostCost";
			this.colPostCost1.Name = "colPostCost1";
			this.colPostCost1.OptionsColumn.AllowEdit = false;
			this.colPostCost1.OptionsColumn.AllowFocus = false;
			this.colPostCost1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPostCost1.Summary"))), resources.GetString("colPostCost1.Summary1"), resources.GetString("colPostCost1.Summary2"))});
			// 
			// colPostUnitCost
			// 
			this.colPostUnitCost.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colPostUnitCost.AppearanceCell.BackColor2")));
			resources.ApplyResources(this.colPostUnitCost, "colPostUnitCost");
			this.colPostUnitCost.DisplayFormat.FormatString = "n2";
			this.colPostUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPostUnitCost.FieldName = "PostUnitCost";
			this.colPostUnitCost.Name = "colPostUnitCost";
			this.colPostUnitCost.OptionsColumn.AllowEdit = false;
			this.colPostUnitCost.OptionsColumn.AllowFocus = false;
			this.colPostUnitCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPostUnitCost.Summary"))), resources.GetString("colPostUnitCost.Summary1"), resources.GetString("colPostUnitCost.Summary2"))});
			// 
			// colResourceSelfCost
			// 
			this.colResourceSelfCost.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colResourceSelfCost.AppearanceCell.BackColor2")));
			resources.ApplyResources(this.colResourceSelfCost, "colResourceSelfCost");
			this.colResourceSelfCost.DisplayFormat.FormatString = "n2";
			this.colResourceSelfCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colResourceSelfCost.FieldName = "ResourceSelfCost";
			this.colResourceSelfCost.Name = "colResourceSelfCost";
			this.colResourceSelfCost.OptionsColumn.AllowEdit = false;
			this.colResourceSelfCost.OptionsColumn.AllowFocus = false;
			// 
			// colContributionMarginPercent
			// 
			resources.ApplyResources(this.colContributionMarginPercent, "colContributionMarginPercent");
			this.colContributionMarginPercent.DisplayFormat.FormatString = "n2";
			this.colContributionMarginPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colContributionMarginPercent.FieldName = "ContributionMarginPercent";
			this.colContributionMarginPercent.Name = "colContributionMarginPercent";
			this.colContributionMarginPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colContributionMarginPercent.Summary"))), resources.GetString("colContributionMarginPercent.Summary1"), resources.GetString("colContributionMarginPercent.Summary2"))});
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
			// colPostPrice
			// 
			this.colPostPrice.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
			this.colPostPrice.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colPostPrice.AppearanceCell.BackColor2")));
			this.colPostPrice.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colPostPrice, "colPostPrice");
			this.colPostPrice.DisplayFormat.FormatString = "n2";
			this.colPostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPostPrice.FieldName = "PostPrice";
			this.colPostPrice.Name = "colPostPrice";
			this.colPostPrice.OptionsColumn.AllowEdit = false;
			this.colPostPrice.OptionsColumn.AllowFocus = false;
			this.colPostPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPostPrice.Summary"))), resources.GetString("colPostPrice.Summary1"), resources.GetString("colPostPrice.Summary2"))});
			// 
			// colPostUnitPrice
			// 
			this.colPostUnitPrice.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
			this.colPostUnitPrice.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colPostUnitPrice.AppearanceCell.BackColor2")));
			this.colPostUnitPrice.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colPostUnitPrice, "colPostUnitPrice");
			this.colPostUnitPrice.DisplayFormat.FormatString = "n2";
			this.colPostUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPostUnitPrice.FieldName = "PostUnitPrice";
			this.colPostUnitPrice.Name = "colPostUnitPrice";
			this.colPostUnitPrice.OptionsColumn.AllowEdit = false;
			this.colPostUnitPrice.OptionsColumn.AllowFocus = false;
			this.colPostUnitPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPostUnitPrice.Summary"))), resources.GetString("colPostUnitPrice.Summary1"), resources.GetString("colPostUnitPrice.Summary2"))});
			// 
			// colVatRate
			// 
			resources.ApplyResources(this.colVatRate, "colVatRate");
			this.colVatRate.DisplayFormat.FormatString = "n2";
			this.colVatRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colVatRate.FieldName = "VatRate";
			this.colVatRate.Name = "colVatRate";
			// 
			// repositoryGridResource
			// 
			resources.ApplyResources(this.repositoryGridResource, "repositoryGridResource");
			this.repositoryGridResource.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
			this.repositoryGridResource.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryGridResource.Buttons"))))});
			this.repositoryGridResource.DataSource = this.bindSrcResources;
			this.repositoryGridResource.DisplayMember = "NativeName";
			this.repositoryGridResource.Name = "repositoryGridResource";
			this.repositoryGridResource.PopupView = this.repositoryItemGridLookUpEdit1View;
			this.repositoryGridResource.SearchMode = DevExpress.XtraEditors.Repository.GridLookUpSearchMode.AutoFilter;
			this.repositoryGridResource.ValueMember = "Id";
			// 
			// repositoryItemGridLookUpEdit1View
			// 
			this.repositoryItemGridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colShortName,
			this.colNativeName,
			this.colRelated});
			this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
			this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
			this.repositoryItemGridLookUpEdit1View.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.repositoryItemGridLookUpEdit1View_CustomUnboundColumnData);
			// 
			// colShortName
			// 
			resources.ApplyResources(this.colShortName, "colShortName");
			this.colShortName.FieldName = "ShortName";
			this.colShortName.Name = "colShortName";
			// 
			// colNativeName
			// 
			resources.ApplyResources(this.colNativeName, "colNativeName");
			this.colNativeName.FieldName = "NativeName";
			this.colNativeName.Name = "colNativeName";
			// 
			// colRelated
			// 
			resources.ApplyResources(this.colRelated, "colRelated");
			this.colRelated.FieldName = "colRelated";
			this.colRelated.Name = "colRelated";
			this.colRelated.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// repositoryGridCalcGroup
			// 
			resources.ApplyResources(this.repositoryGridCalcGroup, "repositoryGridCalcGroup");
			this.repositoryGridCalcGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryGridCalcGroup.Buttons"))))});
			this.repositoryGridCalcGroup.DataSource = this.bindSrcCalculationGroups2;
			this.repositoryGridCalcGroup.DisplayMember = "Name";
			this.repositoryGridCalcGroup.Name = "repositoryGridCalcGroup";
			this.repositoryGridCalcGroup.PopupView = this.gridView1;
			this.repositoryGridCalcGroup.ValueMember = "Id";
			// 
			// bindSrcCalculationGroups2
			// 
			this.bindSrcCalculationGroups2.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.CalculationGroup);
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colName1});
			this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsView.ShowColumnHeaders = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colName1, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
			this.gridView1.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridView1_CustomColumnSort);
			// 
			// colName1
			// 
			this.colName1.FieldName = "Name";
			this.colName1.Name = "colName1";
			this.colName1.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			resources.ApplyResources(this.colName1, "colName1");
			// 
			// xtraTabPage3
			// 
			this.xtraTabPage3.Controls.Add(this.gridControl4);
			this.xtraTabPage3.Name = "xtraTabPage3";
			resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
			// 
			// gridControl4
			// 
			this.gridControl4.AllowDrop = true;
			this.gridControl4.DataSource = this.bindSrcCalculations;
			resources.ApplyResources(this.gridControl4, "gridControl4");
			this.gridControl4.MainView = this.bandedGridView2;
			this.gridControl4.Name = "gridControl4";
			this.gridControl4.ShowOnlyPredefinedDetails = true;
			this.gridControl4.TabStop = false;
			this.gridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.bandedGridView2});
			// 
			// bandedGridView2
			// 
			this.bandedGridView2.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
			this.bandedGridView2.Appearance.FocusedRow.Options.UseForeColor = true;
			this.bandedGridView2.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
			this.gridBand6,
			this.gridBand8});
			this.bandedGridView2.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
			this.colResourceNameBanded,
			this.bandedGridColumn24,
			this.bandedGridColumn21,
			this.bandedGridColumn23,
			this.colResourceShortnameBanded,
			this.colSequenceNr3,
			this.colNotes1,
			this.colResourceNotes1,
			this.colCombinedUnit4,
			this.colContributionMarginPercent1,
			this.colContributionMargin1,
			this.colMarkupPercent,
			this.colPostPrice1,
			this.colPostUnitPrice2,
			this.colVatRate2});
			this.bandedGridView2.GridControl = this.gridControl4;
			this.bandedGridView2.Name = "bandedGridView2";
			this.bandedGridView2.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
			this.bandedGridView2.OptionsSelection.MultiSelect = true;
			this.bandedGridView2.OptionsView.ShowFooter = true;
			this.bandedGridView2.OptionsView.ShowGroupPanel = false;
			this.bandedGridView2.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSequenceNr3, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.bandedGridView2.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grids_CustomDrawCell);
			this.bandedGridView2.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.bandedGridView1_CustomSummaryCalculate);
			this.bandedGridView2.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.grids_ShowingEditor);
			this.bandedGridView2.EndSorting += new System.EventHandler(this.grids_EndSorting);
			this.bandedGridView2.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.bandedGridView2_CustomUnboundColumnData);
			// 
			// gridBand6
			// 
			this.gridBand6.Columns.Add(this.colResourceNameBanded);
			resources.ApplyResources(this.gridBand6, "gridBand6");
			this.gridBand6.VisibleIndex = 0;
			// 
			// colResourceNameBanded
			// 
			resources.ApplyResources(this.colResourceNameBanded, "colResourceNameBanded");
			this.colResourceNameBanded.FieldName = "ResourceName";
			this.colResourceNameBanded.Name = "colResourceNameBanded";
			// 
			// gridBand8
			// 
			this.gridBand8.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBand8.AppearanceHeader.Font")));
			this.gridBand8.AppearanceHeader.Options.UseFont = true;
			this.gridBand8.AppearanceHeader.Options.UseTextOptions = true;
			this.gridBand8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridBand8, "gridBand8");
			this.gridBand8.Columns.Add(this.bandedGridColumn21);
			this.gridBand8.Columns.Add(this.bandedGridColumn23);
			this.gridBand8.Columns.Add(this.bandedGridColumn24);
			this.gridBand8.VisibleIndex = 1;
			// 
			// bandedGridColumn21
			// 
			this.bandedGridColumn21.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("bandedGridColumn21.AppearanceCell.BackColor2")));
			this.bandedGridColumn21.AppearanceCell.Options.UseTextOptions = true;
			this.bandedGridColumn21.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.bandedGridColumn21, "bandedGridColumn21");
			this.bandedGridColumn21.DisplayFormat.FormatString = "n2";
			this.bandedGridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn21.FieldName = "ResourceSelfCost";
			this.bandedGridColumn21.Name = "bandedGridColumn21";
			this.bandedGridColumn21.OptionsColumn.AllowEdit = false;
			this.bandedGridColumn21.OptionsColumn.AllowFocus = false;
			// 
			// bandedGridColumn23
			// 
			this.bandedGridColumn23.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("bandedGridColumn23.AppearanceCell.BackColor2")));
			resources.ApplyResources(this.bandedGridColumn23, "bandedGridColumn23");
			this.bandedGridColumn23.DisplayFormat.FormatString = "n2";
			this.bandedGridColumn23.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn23.FieldName = "PostUnitCost";
			this.bandedGridColumn23.Name = "bandedGridColumn23";
			this.bandedGridColumn23.OptionsColumn.AllowEdit = false;
			this.bandedGridColumn23.OptionsColumn.AllowFocus = false;
			this.bandedGridColumn23.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bandedGridColumn23.Summary"))), resources.GetString("bandedGridColumn23.Summary1"), resources.GetString("bandedGridColumn23.Summary2"))});
			// 
			// bandedGridColumn24
			// 
			this.bandedGridColumn24.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("bandedGridColumn24.AppearanceCell.BackColor2")));
			this.bandedGridColumn24.AppearanceCell.Options.UseTextOptions = true;
			this.bandedGridColumn24.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.bandedGridColumn24, "bandedGridColumn24");
			this.bandedGridColumn24.DisplayFormat.FormatString = "n2";
			this.bandedGridColumn24.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.bandedGridColumn24.FieldName = "PostCost";
			this.bandedGridColumn24.Name = "bandedGridColumn24";
			this.bandedGridColumn24.OptionsColumn.AllowEdit = false;
			this.bandedGridColumn24.OptionsColumn.AllowFocus = false;
			this.bandedGridColumn24.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("bandedGridColumn24.Summary"))), resources.GetString("bandedGridColumn24.Summary1"), resources.GetString("bandedGridColumn24.Summary2"))});
			// 
			// colResourceShortnameBanded
			// 
			resources.ApplyResources(this.colResourceShortnameBanded, "colResourceShortnameBanded");
			this.colResourceShortnameBanded.FieldName = "ResourceShortName";
			this.colResourceShortnameBanded.Name = "colResourceShortnameBanded";
			// 
			// colSequenceNr3
			// 
			resources.ApplyResources(this.colSequenceNr3, "colSequenceNr3");
			this.colSequenceNr3.FieldName = "Sequence";
			this.colSequenceNr3.Name = "colSequenceNr3";
			// 
			// colNotes1
			// 
			resources.ApplyResources(this.colNotes1, "colNotes1");
			this.colNotes1.FieldName = "Notes";
			this.colNotes1.Name = "colNotes1";
			// 
			// colResourceNotes1
			// 
			resources.ApplyResources(this.colResourceNotes1, "colResourceNotes1");
			this.colResourceNotes1.FieldName = "ResourceNotes";
			this.colResourceNotes1.Name = "colResourceNotes1";
			// 
			// colCombinedUnit4
			// 
			this.colCombinedUnit4.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colCombinedUnit4.AppearanceCell.BackColor2")));
			resources.ApplyResources(this.colCombinedUnit4, "colCombinedUnit4");
			this.colCombinedUnit4.FieldName = "colCombinedUnit41";
			this.colCombinedUnit4.Name = "colCombinedUnit4";
			this.colCombinedUnit4.OptionsColumn.AllowEdit = false;
			this.colCombinedUnit4.OptionsColumn.AllowFocus = false;
			this.colCombinedUnit4.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// colContributionMarginPercent1
			// 
			resources.ApplyResources(this.colContributionMarginPercent1, "colContributionMarginPercent1");
			this.colContributionMarginPercent1.DisplayFormat.FormatString = "n2";
			this.colContributionMarginPercent1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colContributionMarginPercent1.FieldName = "ContributionMarginPercent";
			this.colContributionMarginPercent1.Name = "colContributionMarginPercent1";
			this.colContributionMarginPercent1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colContributionMarginPercent1.Summary"))), resources.GetString("colContributionMarginPercent1.Summary1"), resources.GetString("colContributionMarginPercent1.Summary2"))});
			// 
			// colContributionMargin1
			// 
			resources.ApplyResources(this.colContributionMargin1, "colContributionMargin1");
			this.colContributionMargin1.DisplayFormat.FormatString = "n2";
			this.colContributionMargin1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colContributionMargin1.FieldName = "ContributionMargin";
			this.colContributionMargin1.Name = "colContributionMargin1";
			this.colContributionMargin1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colContributionMargin1.Summary"))), resources.GetString("colContributionMargin1.Summary1"), resources.GetString("colContributionMargin1.Summary2"))});
			// 
			// colMarkupPercent
			// 
			resources.ApplyResources(this.colMarkupPercent, "colMarkupPercent");
			this.colMarkupPercent.DisplayFormat.FormatString = "n2";
			this.colMarkupPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colMarkupPercent.FieldName = "MarkupPercent";
			this.colMarkupPercent.Name = "colMarkupPercent";
			this.colMarkupPercent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colMarkupPercent.Summary"))), resources.GetString("colMarkupPercent.Summary1"), resources.GetString("colMarkupPercent.Summary2"))});
			// 
			// colPostPrice1
			// 
			this.colPostPrice1.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
			this.colPostPrice1.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colPostPrice1.AppearanceCell.BackColor2")));
			this.colPostPrice1.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colPostPrice1, "colPostPrice1");
			this.colPostPrice1.DisplayFormat.FormatString = "n2";
			this.colPostPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPostPrice1.FieldName = "PostPrice";
			this.colPostPrice1.Name = "colPostPrice1";
			this.colPostPrice1.OptionsColumn.AllowEdit = false;
			this.colPostPrice1.OptionsColumn.AllowFocus = false;
			this.colPostPrice1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPostPrice1.Summary"))), resources.GetString("colPostPrice1.Summary1"), resources.GetString("colPostPrice1.Summary2"))});
			// 
			// colPostUnitPrice2
			// 
			this.colPostUnitPrice2.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
			this.colPostUnitPrice2.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colPostUnitPrice2.AppearanceCell.BackColor2")));
			this.colPostUnitPrice2.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colPostUnitPrice2, "colPostUnitPrice2");
			this.colPostUnitPrice2.DisplayFormat.FormatString = "n2";
			this.colPostUnitPrice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPostUnitPrice2.FieldName = "PostUnitPrice";
			this.colPostUnitPrice2.Name = "colPostUnitPrice2";
			this.colPostUnitPrice2.OptionsColumn.AllowEdit = false;
			this.colPostUnitPrice2.OptionsColumn.AllowFocus = false;
			this.colPostUnitPrice2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPostUnitPrice2.Summary"))), resources.GetString("colPostUnitPrice2.Summary1"), resources.GetString("colPostUnitPrice2.Summary2"))});
			// 
			// colVatRate2
			// 
			resources.ApplyResources(this.colVatRate2, "colVatRate2");
			this.colVatRate2.DisplayFormat.FormatString = "n2";
			this.colVatRate2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colVatRate2.FieldName = "VatRate";
			this.colVatRate2.Name = "colVatRate2";
			// 
			// xtraTabPage2
			// 
			this.xtraTabPage2.Controls.Add(this.gridControl3);
			this.xtraTabPage2.Name = "xtraTabPage2";
			resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
			// 
			// gridControl3
			// 
			this.gridControl3.DataSource = this.bindSrcCalculations;
			resources.ApplyResources(this.gridControl3, "gridControl3");
			this.gridControl3.MainView = this.bandedGridView1;
			this.gridControl3.Name = "gridControl3";
			this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.bandedGridView1});
			// 
			// bandedGridView1
			// 
			this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
			this.gridBand4,
			this.gridBand5});
			this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
			this.colResourceName1,
			this.colContributionMarginPercent2,
			this.colContributionMargin2,
			this.colMarkupPercent2,
			this.colPostUnitPrice1,
			this.colPostPrice2,
			this.colResShortName,
			this.colSequenceNr4,
			this.colVATRate1,
			this.colNotes2,
			this.colResourceNotes2});
			this.bandedGridView1.GridControl = this.gridControl3;
			this.bandedGridView1.Name = "bandedGridView1";
			this.bandedGridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
			this.bandedGridView1.OptionsDetail.EnableMasterViewMode = false;
			this.bandedGridView1.OptionsView.ShowFooter = true;
			this.bandedGridView1.OptionsView.ShowGroupPanel = false;
			this.bandedGridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSequenceNr4, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.bandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grids_CustomDrawCell);
			this.bandedGridView1.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.bandedGridView1_CustomSummaryCalculate);
			this.bandedGridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.grids_ShowingEditor);
			this.bandedGridView1.EndSorting += new System.EventHandler(this.grids_EndSorting);
			// 
			// gridBand4
			// 
			this.gridBand4.Columns.Add(this.colResourceName1);
			resources.ApplyResources(this.gridBand4, "gridBand4");
			this.gridBand4.VisibleIndex = 0;
			// 
			// colResourceName1
			// 
			this.colResourceName1.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colResourceName1.AppearanceCell.BackColor2")));
			resources.ApplyResources(this.colResourceName1, "colResourceName1");
			this.colResourceName1.FieldName = "ResourceName";
			this.colResourceName1.Name = "colResourceName1";
			this.colResourceName1.OptionsColumn.AllowEdit = false;
			this.colResourceName1.OptionsColumn.AllowFocus = false;
			// 
			// gridBand5
			// 
			this.gridBand5.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBand5.AppearanceHeader.Font")));
			this.gridBand5.AppearanceHeader.Options.UseFont = true;
			this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
			this.gridBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridBand5, "gridBand5");
			this.gridBand5.Columns.Add(this.colContributionMarginPercent2);
			this.gridBand5.Columns.Add(this.colContributionMargin2);
			this.gridBand5.Columns.Add(this.colMarkupPercent2);
			this.gridBand5.Columns.Add(this.colPostUnitPrice1);
			this.gridBand5.Columns.Add(this.colPostPrice2);
			this.gridBand5.VisibleIndex = 1;
			// 
			// colContributionMarginPercent2
			// 
			resources.ApplyResources(this.colContributionMarginPercent2, "colContributionMarginPercent2");
			this.colContributionMarginPercent2.DisplayFormat.FormatString = "{0:n2}";
			this.colContributionMarginPercent2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colContributionMarginPercent2.FieldName = "ContributionMarginPercent";
			this.colContributionMarginPercent2.Name = "colContributionMarginPercent2";
			this.colContributionMarginPercent2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colContributionMarginPercent2.Summary"))), resources.GetString("colContributionMarginPercent2.Summary1"), resources.GetString("colContributionMarginPercent2.Summary2"))});
			// 
			// colContributionMargin2
			// 
			resources.ApplyResources(this.colContributionMargin2, "colContributionMargin2");
			this.colContributionMargin2.DisplayFormat.FormatString = "{0:n2}";
			this.colContributionMargin2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colContributionMargin2.FieldName = "ContributionMargin";
			this.colContributionMargin2.Name = "colContributionMargin2";
			this.colContributionMargin2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colContributionMargin2.Summary"))), resources.GetString("colContributionMargin2.Summary1"), resources.GetString("colContributionMargin2.Summary2"))});
			// 
			// colMarkupPercent2
			// 
			resources.ApplyResources(this.colMarkupPercent2, "colMarkupPercent2");
			this.colMarkupPercent2.DisplayFormat.FormatString = "{0:n2}";
			this.colMarkupPercent2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colMarkupPercent2.FieldName = "MarkupPercent";
			this.colMarkupPercent2.Name = "colMarkupPercent2";
			this.colMarkupPercent2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colMarkupPercent2.Summary"))), resources.GetString("colMarkupPercent2.Summary1"), resources.GetString("colMarkupPercent2.Summary2"))});
			// 
			// colPostUnitPrice1
			// 
			this.colPostUnitPrice1.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
			this.colPostUnitPrice1.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colPostUnitPrice1.AppearanceCell.BackColor2")));
			this.colPostUnitPrice1.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colPostUnitPrice1, "colPostUnitPrice1");
			this.colPostUnitPrice1.DisplayFormat.FormatString = "{0:n2}";
			this.colPostUnitPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPostUnitPrice1.FieldName = "PostUnitPrice";
			this.colPostUnitPrice1.Name = "colPostUnitPrice1";
			this.colPostUnitPrice1.OptionsColumn.AllowEdit = false;
			this.colPostUnitPrice1.OptionsColumn.AllowFocus = false;
			this.colPostUnitPrice1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPostUnitPrice1.Summary"))), resources.GetString("colPostUnitPrice1.Summary1"), resources.GetString("colPostUnitPrice1.Summary2"))});
			// 
			// colPostPrice2
			// 
			this.colPostPrice2.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
			this.colPostPrice2.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("colPostPrice2.AppearanceCell.BackColor2")));
			this.colPostPrice2.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colPostPrice2, "colPostPrice2");
			this.colPostPrice2.DisplayFormat.FormatString = "{0:n2}";
			this.colPostPrice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPostPrice2.FieldName = "PostPrice";
			this.colPostPrice2.Name = "colPostPrice2";
			this.colPostPrice2.OptionsColumn.AllowEdit = false;
			this.colPostPrice2.OptionsColumn.AllowFocus = false;
			this.colPostPrice2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPostPrice2.Summary"))), resources.GetString("colPostPrice2.Summary1"), resources.GetString("colPostPrice2.Summary2"))});
			// 
			// colResShortName
			// 
			resources.ApplyResources(this.colResShortName, "colResShortName");
			this.colResShortName.FieldName = "ResourceShortName";
			this.colResShortName.Name = "colResShortName";
			this.colResShortName.OptionsColumn.AllowEdit = false;
			this.colResShortName.OptionsColumn.AllowFocus = false;
			// 
			// colSequenceNr4
			// 
			resources.ApplyResources(this.colSequenceNr4, "colSequenceNr4");
			this.colSequenceNr4.FieldName = "Sequence";
			this.colSequenceNr4.Name = "colSequenceNr4";
			// 
			// colVATRate1
			// 
			resources.ApplyResources(this.colVATRate1, "colVATRate1");
			this.colVATRate1.DisplayFormat.FormatString = "n2";
			this.colVATRate1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colVATRate1.FieldName = "VatRate";
			this.colVATRate1.Name = "colVATRate1";
			// 
			// colNotes2
			// 
			resources.ApplyResources(this.colNotes2, "colNotes2");
			this.colNotes2.FieldName = "Notes";
			this.colNotes2.Name = "colNotes2";
			// 
			// colResourceNotes2
			// 
			resources.ApplyResources(this.colResourceNotes2, "colResourceNotes2");
			this.colResourceNotes2.FieldName = "ResourceNotes";
			this.colResourceNotes2.Name = "colResourceNotes2";
			// 
			// dockPanel1
			// 
			this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
			this.dockPanel1.ID = new System.Guid("b26b947e-fbc9-4d50-8bd5-0b9435fba625");
			resources.ApplyResources(this.dockPanel1, "dockPanel1");
			this.dockPanel1.Name = "dockPanel1";
			this.dockPanel1.OriginalSize = new System.Drawing.Size(200, 200);
			this.dockPanel1.Tabbed = true;
			// 
			// dockPanel2
			// 
			this.dockPanel2.ActiveChild = this.dockDescription;
			this.dockPanel2.Controls.Add(this.dockCalculationGroup);
			this.dockPanel2.Controls.Add(this.dockDescription);
			this.dockPanel2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
			this.dockPanel2.FloatVertical = true;
			this.dockPanel2.ID = new System.Guid("7e23f708-5095-4649-a9bd-4a8cbd8dcad0");
			resources.ApplyResources(this.dockPanel2, "dockPanel2");
			this.dockPanel2.Name = "dockPanel2";
			this.dockPanel2.OriginalSize = new System.Drawing.Size(200, 200);
			this.dockPanel2.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
			this.dockPanel2.SavedIndex = 0;
			this.dockPanel2.Tabbed = true;
			this.dockPanel2.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
			// 
			// autoHideContainer1
			// 
			this.autoHideContainer1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.autoHideContainer1.Controls.Add(this.dockPanel2);
			resources.ApplyResources(this.autoHideContainer1, "autoHideContainer1");
			this.autoHideContainer1.Name = "autoHideContainer1";
			// 
			// CalculationsView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtraTabControl1);
			this.Controls.Add(this.autoHideContainer1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "CalculationsView";
			((System.ComponentModel.ISupportInitialize)(this.bindSrcCalculations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcCalculationGroups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcResources)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
			this.dockCalculationGroup.ResumeLayout(false);
			this.dockPanel1_Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeList_CalcGroup)).EndInit();
			this.dockDescription.ResumeLayout(false);
			this.controlContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.calculationGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryResourceNotes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryGridResource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryGridCalcGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcCalculationGroups2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			this.xtraTabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridView2)).EndInit();
			this.xtraTabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
			this.dockPanel2.ResumeLayout(false);
			this.autoHideContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.BindingSource bindSrcCalculations;
		private System.Windows.Forms.BindingSource bindSrcCalculationGroups;
		private System.Windows.Forms.BindingSource bindSrcResources;
		private DevExpress.XtraBars.Docking.DockManager dockManager1;
		private DevExpress.XtraBars.Docking.DockPanel dockCalculationGroup;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
		private DevExpress.XtraTreeList.TreeList treeList_CalcGroup;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraGrid.GridControl calculationGridControl;
		private Misazo.MeldeVan.Controls.BandedGridView gridView2;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCalcSequenceNr;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNotes;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnitQuantity;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResourceNotes;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResourceName;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFormula2;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCombinedUnit1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFormula;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCombinedUnit2;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLossPercent;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResourceQuantity;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCombinedUnit3;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResourceShortname;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFrequency;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMarkupPercent1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostCost1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostUnitCost;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResourceSelfCost;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
		private DevExpress.XtraGrid.GridControl gridControl4;
		private Misazo.MeldeVan.Controls.BandedGridView bandedGridView2;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSequenceNr3;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResourceNameBanded;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn21;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn23;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn24;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResourceShortnameBanded;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNotes1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResourceNotes1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCombinedUnit4;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraGrid.GridControl gridControl3;
		private Misazo.MeldeVan.Controls.BandedGridView bandedGridView1;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSequenceNr4;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResourceName1;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContributionMarginPercent2;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContributionMargin2;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMarkupPercent2;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostUnitPrice1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostPrice2;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResShortName;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVATRate1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNotes2;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResourceNotes2;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryResourceNotes;
		private System.Windows.Forms.BindingSource bindSrcCalculationGroups2;
		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryGridResource;
		private Misazo.MeldeVan.Controls.GridView repositoryItemGridLookUpEdit1View;
		private DevExpress.XtraGrid.Columns.GridColumn colShortName;
		private DevExpress.XtraGrid.Columns.GridColumn colNativeName;
		private DevExpress.XtraGrid.Columns.GridColumn colRelated;
		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryGridCalcGroup;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn colName1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContributionMarginPercent;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContributionMarginPercent1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContributionMargin;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContributionMargin1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMarkupPercent;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostPrice;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostUnitPrice;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostPrice1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostUnitPrice2;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVatRate;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVatRate2;
		private DevExpress.XtraBars.Docking.DockPanel dockDescription;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
		private Misazo.MeldeVan.Controls.RichEditControlEx richEditControl1;
		private DevExpress.XtraBars.Docking.DockPanel dockPanel2;
		private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
		private DevExpress.XtraBars.Docking.AutoHideContainer autoHideContainer1;
	}
}
