namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.Offers;

partial class OffersView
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
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(OffersView));
        bindSrcOffer = new System.Windows.Forms.BindingSource(components);
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar1 = new DevExpress.XtraBars.Bar();
        btnSelectPosts = new DevExpress.XtraBars.BarButtonItem();
        btnSelectRes = new DevExpress.XtraBars.BarButtonItem();
        menuNewOffer = new DevExpress.XtraBars.BarSubItem();
        btnNewEmptyOffer = new DevExpress.XtraBars.BarButtonItem();
        btnCopySelOffer = new DevExpress.XtraBars.BarButtonItem();
        barSubItem1 = new DevExpress.XtraBars.BarSubItem();
        btnExportXml = new DevExpress.XtraBars.BarButtonItem();
        btnImportXml = new DevExpress.XtraBars.BarButtonItem();
        btnExportExcel = new DevExpress.XtraBars.BarButtonItem();
        btnExportExcelCurSort = new DevExpress.XtraBars.BarButtonItem();
        btnImportExcel = new DevExpress.XtraBars.BarButtonItem();
        btnSendToBudget = new DevExpress.XtraBars.BarButtonItem();
        btnRemoveFromBudget = new DevExpress.XtraBars.BarButtonItem();
        btnChangeUnitCost = new DevExpress.XtraBars.BarButtonItem();
        btnHelp = new DevExpress.XtraBars.BarButtonItem();
        bar37 = new DevExpress.XtraBars.Bar();
        btnOfferFilter = new DevExpress.XtraBars.BarSubItem();
        btnOfferActive = new DevExpress.XtraBars.BarCheckItem();
        btnOfferNotActive = new DevExpress.XtraBars.BarCheckItem();
        btnOfferAll = new DevExpress.XtraBars.BarCheckItem();
        standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
        hideContainerLeft = new DevExpress.XtraBars.Docking.AutoHideContainer();
        dockChapters = new DevExpress.XtraBars.Docking.DockPanel();
        dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        dockRevision = new DevExpress.XtraBars.Docking.DockPanel();
        controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        bindSrcRevision = new System.Windows.Forms.BindingSource(components);
        gridRevision = new Misazo.MeldeVan.Controls.GridView();
        colNr = new DevExpress.XtraGrid.Columns.GridColumn();
        colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
        colIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
        colDate = new DevExpress.XtraGrid.Columns.GridColumn();
        hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
        dockSubcontractorDocuments = new DevExpress.XtraBars.Docking.DockPanel();
        controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
        grdcOffer = new DevExpress.XtraGrid.GridControl();
        grdvPostOffer = new Misazo.MeldeVan.Controls.BandedGridView();
        bandPriceRequest = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
        colPostNr2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colDescription2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colIsOptional = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        colIsAlternative = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        colRequestedQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colRequestedUnit2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colPostID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colWorkCode2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colCostGroup = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        bandOffers = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
        colOfferedQuantity2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colOfferedUnitName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        repositoryUnitComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        colUnitCost = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colPostCost = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colCalculationMarkupPercent = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colNotes2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colOriginalUnitCost = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        colVATRate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        colFormula = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
        toolTipController1 = new DevExpress.Utils.ToolTipController(components);
        bar2 = new DevExpress.XtraBars.Bar();
        bar3 = new DevExpress.XtraBars.Bar();
        bar4 = new DevExpress.XtraBars.Bar();
        bar5 = new DevExpress.XtraBars.Bar();
        bar6 = new DevExpress.XtraBars.Bar();
        bar7 = new DevExpress.XtraBars.Bar();
        bar8 = new DevExpress.XtraBars.Bar();
        bar9 = new DevExpress.XtraBars.Bar();
        bar10 = new DevExpress.XtraBars.Bar();
        bar11 = new DevExpress.XtraBars.Bar();
        bar12 = new DevExpress.XtraBars.Bar();
        bar13 = new DevExpress.XtraBars.Bar();
        bar14 = new DevExpress.XtraBars.Bar();
        bar15 = new DevExpress.XtraBars.Bar();
        bar16 = new DevExpress.XtraBars.Bar();
        bar17 = new DevExpress.XtraBars.Bar();
        bar18 = new DevExpress.XtraBars.Bar();
        bar19 = new DevExpress.XtraBars.Bar();
        bar20 = new DevExpress.XtraBars.Bar();
        bar21 = new DevExpress.XtraBars.Bar();
        bar22 = new DevExpress.XtraBars.Bar();
        bar23 = new DevExpress.XtraBars.Bar();
        bar24 = new DevExpress.XtraBars.Bar();
        bar25 = new DevExpress.XtraBars.Bar();
        bar26 = new DevExpress.XtraBars.Bar();
        bar27 = new DevExpress.XtraBars.Bar();
        bar28 = new DevExpress.XtraBars.Bar();
        bar29 = new DevExpress.XtraBars.Bar();
        bar30 = new DevExpress.XtraBars.Bar();
        bar31 = new DevExpress.XtraBars.Bar();
        bar32 = new DevExpress.XtraBars.Bar();
        bar33 = new DevExpress.XtraBars.Bar();
        bar34 = new DevExpress.XtraBars.Bar();
        bar35 = new DevExpress.XtraBars.Bar();
        bar36 = new DevExpress.XtraBars.Bar();
        ((System.ComponentModel.ISupportInitialize)bindSrcOffer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
        hideContainerLeft.SuspendLayout();
        dockChapters.SuspendLayout();
        dockRevision.SuspendLayout();
        controlContainer2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcRevision).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridRevision).BeginInit();
        hideContainerRight.SuspendLayout();
        dockSubcontractorDocuments.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdcOffer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdvPostOffer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryUnitComboBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).BeginInit();
        SuspendLayout();
        // 
        // bindSrcOffer
        // 
        bindSrcOffer.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Offer);
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1, bar37 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.DockControls.Add(standaloneBarDockControl1);
        barManager1.DockManager = dockManager1;
        barManager1.DockWindowTabFont = new System.Drawing.Font("Microsoft Sans Serif", 6.6f);
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnSelectPosts, btnSelectRes, btnExportXml, btnImportXml, btnSendToBudget, btnChangeUnitCost, btnHelp, btnExportExcel, btnImportExcel, barSubItem1, btnExportExcelCurSort, btnRemoveFromBudget, menuNewOffer, btnNewEmptyOffer, btnCopySelOffer, btnOfferFilter, btnOfferActive, btnOfferNotActive, btnOfferAll });
        barManager1.MaxItemId = 20;
        // 
        // bar1
        // 
        bar1.BarItemHorzIndent = 10;
        bar1.BarName = "Tools";
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(btnSelectPosts),
            new DevExpress.XtraBars.LinkPersistInfo(btnSelectRes),
            new DevExpress.XtraBars.LinkPersistInfo(menuNewOffer),
            new DevExpress.XtraBars.LinkPersistInfo(barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(btnSendToBudget),
            new DevExpress.XtraBars.LinkPersistInfo(btnRemoveFromBudget),
            new DevExpress.XtraBars.LinkPersistInfo(btnChangeUnitCost),
            new DevExpress.XtraBars.LinkPersistInfo(btnHelp) });
        bar1.OptionsBar.AllowQuickCustomization = false;
        bar1.OptionsBar.DisableClose = true;
        bar1.OptionsBar.DisableCustomization = true;
        bar1.OptionsBar.DrawDragBorder = false;
        bar1.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar1, "bar1");
        // 
        // btnSelectPosts
        // 
        resources.ApplyResources(btnSelectPosts, "btnSelectPosts");
        btnSelectPosts.Id = 0;
        btnSelectPosts.Name = "btnSelectPosts";
        // 
        // btnSelectRes
        // 
        resources.ApplyResources(btnSelectRes, "btnSelectRes");
        btnSelectRes.Id = 1;
        btnSelectRes.Name = "btnSelectRes";
        // 
        // menuNewOffer
        // 
        resources.ApplyResources(menuNewOffer, "menuNewOffer");
        menuNewOffer.Id = 12;
        menuNewOffer.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(btnNewEmptyOffer),
            new DevExpress.XtraBars.LinkPersistInfo(btnCopySelOffer) });
        menuNewOffer.Name = "menuNewOffer";
        // 
        // btnNewEmptyOffer
        // 
        resources.ApplyResources(btnNewEmptyOffer, "btnNewEmptyOffer");
        btnNewEmptyOffer.Id = 13;
        btnNewEmptyOffer.Name = "btnNewEmptyOffer";
        // 
        // btnCopySelOffer
        // 
        resources.ApplyResources(btnCopySelOffer, "btnCopySelOffer");
        btnCopySelOffer.Id = 14;
        btnCopySelOffer.Name = "btnCopySelOffer";
        // 
        // barSubItem1
        // 
        resources.ApplyResources(barSubItem1, "barSubItem1");
        barSubItem1.Id = 9;
        barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(btnExportXml),
            new DevExpress.XtraBars.LinkPersistInfo(btnImportXml),
            new DevExpress.XtraBars.LinkPersistInfo(btnExportExcel),
            new DevExpress.XtraBars.LinkPersistInfo(btnExportExcelCurSort),
            new DevExpress.XtraBars.LinkPersistInfo(btnImportExcel) });
        barSubItem1.Name = "barSubItem1";
        // 
        // btnExportXml
        // 
        resources.ApplyResources(btnExportXml, "btnExportXml");
        btnExportXml.Id = 2;
        btnExportXml.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnExportXml.ImageOptions.Image");
        btnExportXml.Name = "btnExportXml";
        btnExportXml.ItemClick += btnExportXml_ItemClick;
        // 
        // btnImportXml
        // 
        resources.ApplyResources(btnImportXml, "btnImportXml");
        btnImportXml.Id = 3;
        btnImportXml.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnImportXml.ImageOptions.Image");
        btnImportXml.Name = "btnImportXml";
        // 
        // btnExportExcel
        // 
        resources.ApplyResources(btnExportExcel, "btnExportExcel");
        btnExportExcel.Enabled = false;
        btnExportExcel.Id = 7;
        btnExportExcel.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnExportExcel.ImageOptions.Image");
        btnExportExcel.Name = "btnExportExcel";
        btnExportExcel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // btnExportExcelCurSort
        // 
        resources.ApplyResources(btnExportExcelCurSort, "btnExportExcelCurSort");
        btnExportExcelCurSort.Enabled = false;
        btnExportExcelCurSort.Id = 10;
        btnExportExcelCurSort.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnExportExcelCurSort.ImageOptions.Image");
        btnExportExcelCurSort.Name = "btnExportExcelCurSort";
        btnExportExcelCurSort.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // btnImportExcel
        // 
        resources.ApplyResources(btnImportExcel, "btnImportExcel");
        btnImportExcel.Enabled = false;
        btnImportExcel.Id = 8;
        btnImportExcel.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnImportExcel.ImageOptions.Image");
        btnImportExcel.Name = "btnImportExcel";
        btnImportExcel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // btnSendToBudget
        // 
        resources.ApplyResources(btnSendToBudget, "btnSendToBudget");
        btnSendToBudget.Id = 4;
        btnSendToBudget.Name = "btnSendToBudget";
        // 
        // btnRemoveFromBudget
        // 
        resources.ApplyResources(btnRemoveFromBudget, "btnRemoveFromBudget");
        btnRemoveFromBudget.Id = 11;
        btnRemoveFromBudget.Name = "btnRemoveFromBudget";
        // 
        // btnChangeUnitCost
        // 
        resources.ApplyResources(btnChangeUnitCost, "btnChangeUnitCost");
        btnChangeUnitCost.Id = 5;
        btnChangeUnitCost.Name = "btnChangeUnitCost";
        // 
        // btnHelp
        // 
        btnHelp.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        resources.ApplyResources(btnHelp, "btnHelp");
        btnHelp.Id = 6;
        btnHelp.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnHelp.ImageOptions.Image");
        btnHelp.Name = "btnHelp";
        btnHelp.ItemClick += btnHelp_ItemClick;
        // 
        // bar37
        // 
        bar37.BarName = "Custom 3";
        bar37.DockCol = 0;
        bar37.DockRow = 0;
        bar37.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
        bar37.FloatLocation = new System.Drawing.Point(81, 165);
        bar37.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(btnOfferFilter) });
        bar37.OptionsBar.AllowQuickCustomization = false;
        bar37.OptionsBar.DisableClose = true;
        bar37.OptionsBar.DisableCustomization = true;
        bar37.OptionsBar.DrawDragBorder = false;
        bar37.OptionsBar.UseWholeRow = true;
        bar37.StandaloneBarDockControl = standaloneBarDockControl1;
        resources.ApplyResources(bar37, "bar37");
        // 
        // btnOfferFilter
        // 
        resources.ApplyResources(btnOfferFilter, "btnOfferFilter");
        btnOfferFilter.Id = 15;
        btnOfferFilter.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(btnOfferActive),
            new DevExpress.XtraBars.LinkPersistInfo(btnOfferNotActive),
            new DevExpress.XtraBars.LinkPersistInfo(btnOfferAll) });
        btnOfferFilter.Name = "btnOfferFilter";
        // 
        // btnOfferActive
        // 
        btnOfferActive.BindableChecked = true;
        resources.ApplyResources(btnOfferActive, "btnOfferActive");
        btnOfferActive.Checked = true;
        btnOfferActive.GroupIndex = 1;
        btnOfferActive.Id = 16;
        btnOfferActive.Name = "btnOfferActive";
        // 
        // btnOfferNotActive
        // 
        resources.ApplyResources(btnOfferNotActive, "btnOfferNotActive");
        btnOfferNotActive.GroupIndex = 1;
        btnOfferNotActive.Id = 17;
        btnOfferNotActive.Name = "btnOfferNotActive";
        // 
        // btnOfferAll
        // 
        resources.ApplyResources(btnOfferAll, "btnOfferAll");
        btnOfferAll.GroupIndex = 1;
        btnOfferAll.Id = 18;
        btnOfferAll.Name = "btnOfferAll";
        // 
        // standaloneBarDockControl1
        // 
        standaloneBarDockControl1.CausesValidation = false;
        resources.ApplyResources(standaloneBarDockControl1, "standaloneBarDockControl1");
        standaloneBarDockControl1.Manager = barManager1;
        standaloneBarDockControl1.Name = "standaloneBarDockControl1";
        // 
        // barDockControlTop
        // 
        barDockControlTop.CausesValidation = false;
        resources.ApplyResources(barDockControlTop, "barDockControlTop");
        barDockControlTop.Manager = barManager1;
        // 
        // barDockControlBottom
        // 
        barDockControlBottom.CausesValidation = false;
        resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
        barDockControlBottom.Manager = barManager1;
        // 
        // barDockControlLeft
        // 
        barDockControlLeft.CausesValidation = false;
        resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
        barDockControlLeft.Manager = barManager1;
        // 
        // barDockControlRight
        // 
        barDockControlRight.CausesValidation = false;
        resources.ApplyResources(barDockControlRight, "barDockControlRight");
        barDockControlRight.Manager = barManager1;
        // 
        // dockManager1
        // 
        dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] { hideContainerLeft, hideContainerRight });
        dockManager1.Form = this;
        dockManager1.MenuManager = barManager1;
        dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl" });
        // 
        // hideContainerLeft
        // 
        hideContainerLeft.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
        hideContainerLeft.Controls.Add(dockChapters);
        hideContainerLeft.Controls.Add(dockRevision);
        resources.ApplyResources(hideContainerLeft, "hideContainerLeft");
        hideContainerLeft.Name = "hideContainerLeft";
        // 
        // dockChapters
        // 
        dockChapters.Controls.Add(dockPanel1_Container);
        dockChapters.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        dockChapters.ID = new System.Guid("b343f240-fc1a-4a82-a64d-41c6c9789e60");
        resources.ApplyResources(dockChapters, "dockChapters");
        dockChapters.Name = "dockChapters";
        dockChapters.Options.ShowCloseButton = false;
        dockChapters.OriginalSize = new System.Drawing.Size(250, 200);
        dockChapters.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        dockChapters.SavedIndex = 0;
        dockChapters.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
        dockChapters.Expanded += dockChapters_Expanded;
        // 
        // dockPanel1_Container
        // 
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // dockRevision
        // 
        dockRevision.Controls.Add(controlContainer2);
        dockRevision.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        dockRevision.ID = new System.Guid("12a63d5a-7760-4830-a492-7843cddd1e80");
        resources.ApplyResources(dockRevision, "dockRevision");
        dockRevision.Name = "dockRevision";
        dockRevision.Options.ShowCloseButton = false;
        dockRevision.OriginalSize = new System.Drawing.Size(300, 200);
        dockRevision.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        dockRevision.SavedIndex = 0;
        dockRevision.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
        // 
        // controlContainer2
        // 
        controlContainer2.Controls.Add(gridControl1);
        controlContainer2.Controls.Add(standaloneBarDockControl1);
        resources.ApplyResources(controlContainer2, "controlContainer2");
        controlContainer2.Name = "controlContainer2";
        // 
        // gridControl1
        // 
        gridControl1.DataSource = bindSrcRevision;
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.MainView = gridRevision;
        gridControl1.MenuManager = barManager1;
        gridControl1.Name = "gridControl1";
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridRevision });
        // 
        // bindSrcRevision
        // 
        bindSrcRevision.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.OfferRevision);
        // 
        // gridRevision
        // 
        gridRevision.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colNr, colNotes, colIsActive, colDate });
        gridRevision.GridControl = gridControl1;
        gridRevision.Name = "gridRevision";
        gridRevision.OptionsCustomization.AllowSort = false;
        gridRevision.OptionsDetail.EnableMasterViewMode = false;
        gridRevision.OptionsView.ShowGroupPanel = false;
        // 
        // colNr
        // 
        colNr.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colNr.AppearanceCell.BackColor");
        colNr.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colNr, "colNr");
        colNr.FieldName = "Nr";
        colNr.Name = "colNr";
        colNr.OptionsColumn.AllowEdit = false;
        colNr.OptionsColumn.FixedWidth = true;
        colNr.OptionsColumn.ReadOnly = true;
        // 
        // colNotes
        // 
        resources.ApplyResources(colNotes, "colNotes");
        colNotes.FieldName = "Notes";
        colNotes.Name = "colNotes";
        // 
        // colIsActive
        // 
        resources.ApplyResources(colIsActive, "colIsActive");
        colIsActive.FieldName = "IsActive";
        colIsActive.Name = "colIsActive";
        // 
        // colDate
        // 
        resources.ApplyResources(colDate, "colDate");
        colDate.FieldName = "Date";
        colDate.Name = "colDate";
        // 
        // hideContainerRight
        // 
        hideContainerRight.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
        hideContainerRight.Controls.Add(dockSubcontractorDocuments);
        resources.ApplyResources(hideContainerRight, "hideContainerRight");
        hideContainerRight.Name = "hideContainerRight";
        // 
        // dockSubcontractorDocuments
        // 
        dockSubcontractorDocuments.Controls.Add(controlContainer1);
        dockSubcontractorDocuments.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
        dockSubcontractorDocuments.ID = new System.Guid("6040643a-68a0-4bc4-be10-bfc966e8b962");
        resources.ApplyResources(dockSubcontractorDocuments, "dockSubcontractorDocuments");
        dockSubcontractorDocuments.Name = "dockSubcontractorDocuments";
        dockSubcontractorDocuments.Options.ShowCloseButton = false;
        dockSubcontractorDocuments.OriginalSize = new System.Drawing.Size(300, 200);
        dockSubcontractorDocuments.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
        dockSubcontractorDocuments.SavedIndex = 0;
        dockSubcontractorDocuments.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
        // 
        // controlContainer1
        // 
        resources.ApplyResources(controlContainer1, "controlContainer1");
        controlContainer1.Name = "controlContainer1";
        // 
        // grdcOffer
        // 
        grdcOffer.DataSource = bindSrcOffer;
        resources.ApplyResources(grdcOffer, "grdcOffer");
        grdcOffer.MainView = grdvPostOffer;
        grdcOffer.MenuManager = barManager1;
        grdcOffer.Name = "grdcOffer";
        grdcOffer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEdit1, repositoryItemCheckEdit1, repositoryItemCheckEdit2, repositoryUnitComboBox });
        grdcOffer.ToolTipController = toolTipController1;
        grdcOffer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvPostOffer });
        // 
        // grdvPostOffer
        // 
        grdvPostOffer.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { bandPriceRequest, bandOffers });
        grdvPostOffer.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { colPostNr2, colDescription2, colRequestedQuantity, colRequestedUnit2, colUnitCost, colOfferedQuantity2, colOfferedUnitName, colNotes2, colPostID, colWorkCode2, colCostGroup, colPostCost, colVATRate, colOriginalUnitCost, colCalculationMarkupPercent, colIsOptional, colIsAlternative, colFormula });
        grdvPostOffer.GridControl = grdcOffer;
        grdvPostOffer.IndicatorWidth = 20;
        grdvPostOffer.Name = "grdvPostOffer";
        grdvPostOffer.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
        grdvPostOffer.OptionsDetail.ShowDetailTabs = false;
        grdvPostOffer.OptionsSelection.MultiSelect = true;
        grdvPostOffer.OptionsView.ShowDetailButtons = false;
        grdvPostOffer.OptionsView.ShowFooter = true;
        grdvPostOffer.OptionsView.ShowGroupPanel = false;
        grdvPostOffer.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll;
        grdvPostOffer.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colPostNr2, DevExpress.Data.ColumnSortOrder.Ascending) });
        // 
        // bandPriceRequest
        // 
        bandPriceRequest.Columns.Add(colPostNr2);
        bandPriceRequest.Columns.Add(colDescription2);
        bandPriceRequest.Columns.Add(colIsOptional);
        bandPriceRequest.Columns.Add(colIsAlternative);
        bandPriceRequest.Columns.Add(colRequestedQuantity);
        bandPriceRequest.Columns.Add(colRequestedUnit2);
        bandPriceRequest.Columns.Add(colPostID);
        bandPriceRequest.Columns.Add(colWorkCode2);
        bandPriceRequest.Columns.Add(colCostGroup);
        resources.ApplyResources(bandPriceRequest, "bandPriceRequest");
        bandPriceRequest.VisibleIndex = 0;
        // 
        // colPostNr2
        // 
        colPostNr2.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colPostNr2.AppearanceCell.BackColor");
        colPostNr2.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colPostNr2, "colPostNr2");
        colPostNr2.FieldName = "TenderBudget.PostNr";
        colPostNr2.MinWidth = 80;
        colPostNr2.Name = "colPostNr2";
        colPostNr2.OptionsColumn.AllowEdit = false;
        colPostNr2.OptionsColumn.ReadOnly = true;
        colPostNr2.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        colPostNr2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colPostNr2.Summary"), resources.GetString("colPostNr2.Summary1"), resources.GetString("colPostNr2.Summary2")) });
        // 
        // colDescription2
        // 
        resources.ApplyResources(colDescription2, "colDescription2");
        colDescription2.FieldName = "TenderBudget.DescriptionText.Plain";
        colDescription2.Name = "colDescription2";
        colDescription2.OptionsColumn.AllowEdit = false;
        colDescription2.OptionsColumn.ReadOnly = true;
        // 
        // colIsOptional
        // 
        colIsOptional.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colIsOptional.AppearanceCell.BackColor");
        colIsOptional.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colIsOptional, "colIsOptional");
        colIsOptional.ColumnEdit = repositoryItemCheckEdit1;
        colIsOptional.FieldName = "IsOptional";
        colIsOptional.Name = "colIsOptional";
        colIsOptional.OptionsColumn.AllowEdit = false;
        colIsOptional.OptionsColumn.AllowFocus = false;
        // 
        // repositoryItemCheckEdit1
        // 
        resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // colIsAlternative
        // 
        resources.ApplyResources(colIsAlternative, "colIsAlternative");
        colIsAlternative.ColumnEdit = repositoryItemCheckEdit2;
        colIsAlternative.FieldName = "IsAlternative";
        colIsAlternative.Name = "colIsAlternative";
        colIsAlternative.OptionsColumn.AllowEdit = false;
        colIsAlternative.OptionsColumn.AllowFocus = false;
        // 
        // repositoryItemCheckEdit2
        // 
        resources.ApplyResources(repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
        repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
        // 
        // colRequestedQuantity
        // 
        resources.ApplyResources(colRequestedQuantity, "colRequestedQuantity");
        colRequestedQuantity.DisplayFormat.FormatString = "{0:n2}";
        colRequestedQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colRequestedQuantity.FieldName = "TenderBudget.RequestedQuantity";
        colRequestedQuantity.MinWidth = 70;
        colRequestedQuantity.Name = "colRequestedQuantity";
        // 
        // colRequestedUnit2
        // 
        colRequestedUnit2.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colRequestedUnit2.AppearanceCell.BackColor");
        colRequestedUnit2.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colRequestedUnit2, "colRequestedUnit2");
        colRequestedUnit2.FieldName = "TenderBudget.RequestedUnitName";
        colRequestedUnit2.MinWidth = 70;
        colRequestedUnit2.Name = "colRequestedUnit2";
        colRequestedUnit2.OptionsColumn.AllowEdit = false;
        colRequestedUnit2.OptionsColumn.ReadOnly = true;
        // 
        // colPostID
        // 
        colPostID.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colPostID.AppearanceCell.BackColor");
        colPostID.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colPostID, "colPostID");
        colPostID.FieldName = "TenderBudget.PostId";
        colPostID.Name = "colPostID";
        colPostID.OptionsColumn.AllowEdit = false;
        colPostID.OptionsColumn.ReadOnly = true;
        // 
        // colWorkCode2
        // 
        colWorkCode2.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colWorkCode2.AppearanceCell.BackColor");
        colWorkCode2.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colWorkCode2, "colWorkCode2");
        colWorkCode2.FieldName = "TenderBudget.WorkCode";
        colWorkCode2.Name = "colWorkCode2";
        colWorkCode2.OptionsColumn.AllowEdit = false;
        colWorkCode2.OptionsColumn.ReadOnly = true;
        // 
        // colCostGroup
        // 
        colCostGroup.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colCostGroup.AppearanceCell.BackColor");
        colCostGroup.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colCostGroup, "colCostGroup");
        colCostGroup.Name = "colCostGroup";
        colCostGroup.OptionsColumn.AllowEdit = false;
        colCostGroup.OptionsColumn.ReadOnly = true;
        colCostGroup.UnboundType = DevExpress.Data.UnboundColumnType.String;
        // 
        // bandOffers
        // 
        bandOffers.Columns.Add(colOfferedQuantity2);
        bandOffers.Columns.Add(colOfferedUnitName);
        bandOffers.Columns.Add(colUnitCost);
        bandOffers.Columns.Add(colPostCost);
        bandOffers.Columns.Add(colCalculationMarkupPercent);
        bandOffers.Columns.Add(colNotes2);
        bandOffers.Columns.Add(colOriginalUnitCost);
        bandOffers.Columns.Add(colVATRate);
        bandOffers.Columns.Add(colFormula);
        resources.ApplyResources(bandOffers, "bandOffers");
        bandOffers.VisibleIndex = 1;
        // 
        // colOfferedQuantity2
        // 
        resources.ApplyResources(colOfferedQuantity2, "colOfferedQuantity2");
        colOfferedQuantity2.DisplayFormat.FormatString = "{0:n2}";
        colOfferedQuantity2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colOfferedQuantity2.FieldName = "OfferedQuantity";
        colOfferedQuantity2.MinWidth = 70;
        colOfferedQuantity2.Name = "colOfferedQuantity2";
        // 
        // colOfferedUnitName
        // 
        resources.ApplyResources(colOfferedUnitName, "colOfferedUnitName");
        colOfferedUnitName.ColumnEdit = repositoryUnitComboBox;
        colOfferedUnitName.FieldName = "OfferedUnitName";
        colOfferedUnitName.MinWidth = 70;
        colOfferedUnitName.Name = "colOfferedUnitName";
        // 
        // repositoryUnitComboBox
        // 
        resources.ApplyResources(repositoryUnitComboBox, "repositoryUnitComboBox");
        repositoryUnitComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryUnitComboBox.Buttons")) });
        repositoryUnitComboBox.Name = "repositoryUnitComboBox";
        // 
        // colUnitCost
        // 
        resources.ApplyResources(colUnitCost, "colUnitCost");
        colUnitCost.DisplayFormat.FormatString = "{0:n2}";
        colUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colUnitCost.FieldName = "UnitCost";
        colUnitCost.MinWidth = 70;
        colUnitCost.Name = "colUnitCost";
        // 
        // colPostCost
        // 
        resources.ApplyResources(colPostCost, "colPostCost");
        colPostCost.DisplayFormat.FormatString = "{0:n2}";
        colPostCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colPostCost.FieldName = "PostCost";
        colPostCost.MinWidth = 70;
        colPostCost.Name = "colPostCost";
        colPostCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("colPostCost.Summary"), resources.GetString("colPostCost.Summary1"), resources.GetString("colPostCost.Summary2")) });
        // 
        // colCalculationMarkupPercent
        // 
        resources.ApplyResources(colCalculationMarkupPercent, "colCalculationMarkupPercent");
        colCalculationMarkupPercent.DisplayFormat.FormatString = "{0:n1}";
        colCalculationMarkupPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colCalculationMarkupPercent.FieldName = "MarkupPercent";
        colCalculationMarkupPercent.MinWidth = 70;
        colCalculationMarkupPercent.Name = "colCalculationMarkupPercent";
        colCalculationMarkupPercent.OptionsColumn.AllowEdit = false;
        colCalculationMarkupPercent.OptionsColumn.ReadOnly = true;
        // 
        // colNotes2
        // 
        resources.ApplyResources(colNotes2, "colNotes2");
        colNotes2.FieldName = "Notes";
        colNotes2.Name = "colNotes2";
        // 
        // colOriginalUnitCost
        // 
        colOriginalUnitCost.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colOriginalUnitCost.AppearanceCell.BackColor");
        colOriginalUnitCost.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colOriginalUnitCost, "colOriginalUnitCost");
        colOriginalUnitCost.DisplayFormat.FormatString = "{0:n2}";
        colOriginalUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colOriginalUnitCost.FieldName = "OriginalUnitCost";
        colOriginalUnitCost.Name = "colOriginalUnitCost";
        colOriginalUnitCost.OptionsColumn.AllowEdit = false;
        colOriginalUnitCost.OptionsColumn.AllowFocus = false;
        colOriginalUnitCost.OptionsColumn.ReadOnly = true;
        // 
        // colVATRate
        // 
        resources.ApplyResources(colVATRate, "colVATRate");
        colVATRate.ColumnEdit = repositoryItemLookUpEdit1;
        colVATRate.DisplayFormat.FormatString = "n0";
        colVATRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colVATRate.FieldName = "VatRate";
        colVATRate.Name = "colVATRate";
        // 
        // repositoryItemLookUpEdit1
        // 
        resources.ApplyResources(repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
        repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemLookUpEdit1.Buttons")) });
        repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                resources.GetString("repositoryItemLookUpEdit1.Columns"),
                resources.GetString("repositoryItemLookUpEdit1.Columns1"),
                (int)resources.GetObject("repositoryItemLookUpEdit1.Columns2"),
                (DevExpress.Utils.FormatType)resources.GetObject("repositoryItemLookUpEdit1.Columns3"),
                resources.GetString("repositoryItemLookUpEdit1.Columns4"),
                (bool)resources.GetObject("repositoryItemLookUpEdit1.Columns5"),
                (DevExpress.Utils.HorzAlignment)resources.GetObject("repositoryItemLookUpEdit1.Columns6"),
                (DevExpress.Data.ColumnSortOrder)resources.GetObject("repositoryItemLookUpEdit1.Columns7"),
                (DevExpress.Utils.DefaultBoolean)resources.GetObject("repositoryItemLookUpEdit1.Columns8")) });
        repositoryItemLookUpEdit1.DisplayFormat.FormatString = "n0";
        repositoryItemLookUpEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        repositoryItemLookUpEdit1.DisplayMember = "Value";
        repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
        repositoryItemLookUpEdit1.ValueMember = "Value";
        // 
        // colFormula
        // 
        resources.ApplyResources(colFormula, "colFormula");
        colFormula.FieldName = "Formula";
        colFormula.Name = "colFormula";
        // 
        // toolTipController1
        // 
        toolTipController1.AutoPopDelay = 500000;
        toolTipController1.GetActiveObjectInfo += toolTipController1_GetActiveObjectInfo;
        // 
        // bar2
        // 
        bar2.BarName = "Custom 3";
        bar2.DockCol = 0;
        bar2.DockRow = 1;
        bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar2, "bar2");
        // 
        // bar3
        // 
        bar3.BarName = "Custom 4";
        bar3.DockCol = 0;
        bar3.DockRow = 2;
        bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar3, "bar3");
        // 
        // bar4
        // 
        bar4.BarName = "Custom 5";
        bar4.DockCol = 0;
        bar4.DockRow = 3;
        bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar4, "bar4");
        // 
        // bar5
        // 
        bar5.BarName = "Custom 6";
        bar5.DockCol = 0;
        bar5.DockRow = 4;
        bar5.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar5, "bar5");
        // 
        // bar6
        // 
        bar6.BarName = "Custom 7";
        bar6.DockCol = 0;
        bar6.DockRow = 5;
        bar6.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar6, "bar6");
        // 
        // bar7
        // 
        bar7.BarName = "Custom 8";
        bar7.DockCol = 0;
        bar7.DockRow = 6;
        bar7.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar7, "bar7");
        // 
        // bar8
        // 
        bar8.BarName = "Custom 9";
        bar8.DockCol = 0;
        bar8.DockRow = 7;
        bar8.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar8, "bar8");
        // 
        // bar9
        // 
        bar9.BarName = "Custom 10";
        bar9.DockCol = 0;
        bar9.DockRow = 8;
        bar9.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar9, "bar9");
        // 
        // bar10
        // 
        bar10.BarName = "Custom 11";
        bar10.DockCol = 0;
        bar10.DockRow = 9;
        bar10.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar10, "bar10");
        // 
        // bar11
        // 
        bar11.BarName = "Custom 12";
        bar11.DockCol = 0;
        bar11.DockRow = 10;
        bar11.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar11, "bar11");
        // 
        // bar12
        // 
        bar12.BarName = "Custom 13";
        bar12.DockCol = 0;
        bar12.DockRow = 11;
        bar12.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar12, "bar12");
        // 
        // bar13
        // 
        bar13.BarName = "Custom 14";
        bar13.DockCol = 0;
        bar13.DockRow = 12;
        bar13.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar13, "bar13");
        // 
        // bar14
        // 
        bar14.BarName = "Custom 15";
        bar14.DockCol = 0;
        bar14.DockRow = 13;
        bar14.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar14, "bar14");
        // 
        // bar15
        // 
        bar15.BarName = "Custom 16";
        bar15.DockCol = 0;
        bar15.DockRow = 14;
        bar15.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar15, "bar15");
        // 
        // bar16
        // 
        bar16.BarName = "Custom 17";
        bar16.DockCol = 0;
        bar16.DockRow = 15;
        bar16.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar16, "bar16");
        // 
        // bar17
        // 
        bar17.BarName = "Custom 18";
        bar17.DockCol = 0;
        bar17.DockRow = 16;
        bar17.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar17, "bar17");
        // 
        // bar18
        // 
        bar18.BarName = "Custom 19";
        bar18.DockCol = 0;
        bar18.DockRow = 17;
        bar18.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar18, "bar18");
        // 
        // bar19
        // 
        bar19.BarName = "Custom 20";
        bar19.DockCol = 0;
        bar19.DockRow = 18;
        bar19.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar19, "bar19");
        // 
        // bar20
        // 
        bar20.BarName = "Custom 21";
        bar20.DockCol = 0;
        bar20.DockRow = 19;
        bar20.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar20, "bar20");
        // 
        // bar21
        // 
        bar21.BarName = "Custom 22";
        bar21.DockCol = 0;
        bar21.DockRow = 20;
        bar21.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar21, "bar21");
        // 
        // bar22
        // 
        bar22.BarName = "Custom 23";
        bar22.DockCol = 0;
        bar22.DockRow = 21;
        bar22.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar22, "bar22");
        // 
        // bar23
        // 
        bar23.BarName = "Custom 24";
        bar23.DockCol = 0;
        bar23.DockRow = 22;
        bar23.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar23, "bar23");
        // 
        // bar24
        // 
        bar24.BarName = "Custom 25";
        bar24.DockCol = 0;
        bar24.DockRow = 23;
        bar24.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar24, "bar24");
        // 
        // bar25
        // 
        bar25.BarName = "Custom 26";
        bar25.DockCol = 0;
        bar25.DockRow = 24;
        bar25.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar25, "bar25");
        // 
        // bar26
        // 
        bar26.BarName = "Custom 27";
        bar26.DockCol = 0;
        bar26.DockRow = 25;
        bar26.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar26, "bar26");
        // 
        // bar27
        // 
        bar27.BarName = "Custom 28";
        bar27.DockCol = 0;
        bar27.DockRow = 26;
        bar27.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar27, "bar27");
        // 
        // bar28
        // 
        bar28.BarName = "Custom 29";
        bar28.DockCol = 0;
        bar28.DockRow = 27;
        bar28.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar28, "bar28");
        // 
        // bar29
        // 
        bar29.BarName = "Custom 30";
        bar29.DockCol = 0;
        bar29.DockRow = 28;
        bar29.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar29, "bar29");
        // 
        // bar30
        // 
        bar30.BarName = "Custom 31";
        bar30.DockCol = 0;
        bar30.DockRow = 29;
        bar30.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar30, "bar30");
        // 
        // bar31
        // 
        bar31.BarName = "Custom 32";
        bar31.DockCol = 0;
        bar31.DockRow = 30;
        bar31.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar31, "bar31");
        // 
        // bar32
        // 
        bar32.BarName = "Custom 33";
        bar32.DockCol = 0;
        bar32.DockRow = 31;
        bar32.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar32, "bar32");
        // 
        // bar33
        // 
        bar33.BarName = "Custom 34";
        bar33.DockCol = 0;
        bar33.DockRow = 32;
        bar33.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar33, "bar33");
        // 
        // bar34
        // 
        bar34.BarName = "Custom 35";
        bar34.DockCol = 0;
        bar34.DockRow = 33;
        bar34.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar34, "bar34");
        // 
        // bar35
        // 
        bar35.BarName = "Custom 36";
        bar35.DockCol = 0;
        bar35.DockRow = 34;
        bar35.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar35, "bar35");
        // 
        // bar36
        // 
        bar36.BarName = "Custom 37";
        bar36.DockCol = 0;
        bar36.DockRow = 35;
        bar36.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        resources.ApplyResources(bar36, "bar36");
        // 
        // OffersView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(grdcOffer);
        Controls.Add(hideContainerLeft);
        Controls.Add(hideContainerRight);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "OffersView";
        ((System.ComponentModel.ISupportInitialize)bindSrcOffer).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
        hideContainerLeft.ResumeLayout(false);
        dockChapters.ResumeLayout(false);
        dockRevision.ResumeLayout(false);
        controlContainer2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcRevision).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridRevision).EndInit();
        hideContainerRight.ResumeLayout(false);
        dockSubcontractorDocuments.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdcOffer).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdvPostOffer).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit2).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryUnitComboBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.BindingSource bindSrcOffer;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem btnSelectPosts;
    private DevExpress.XtraBars.BarButtonItem btnSelectRes;
    private DevExpress.XtraBars.BarButtonItem btnExportXml;
    private DevExpress.XtraBars.BarButtonItem btnImportXml;
    private DevExpress.XtraBars.BarButtonItem btnSendToBudget;
    private DevExpress.XtraBars.BarButtonItem btnChangeUnitCost;
    private DevExpress.XtraBars.BarButtonItem btnHelp;
    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel dockChapters;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private DevExpress.XtraGrid.GridControl grdcOffer;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
    private DevExpress.Utils.ToolTipController toolTipController1;
    private Misazo.MeldeVan.Controls.BandedGridView grdvPostOffer;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostNr2;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDescription2;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequestedQuantity;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequestedUnit2;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnitCost;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOfferedQuantity2;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNotes2;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostID;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWorkCode2;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCostGroup;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostCost;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVATRate;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalUnitCost;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCalculationMarkupPercent;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsOptional;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsAlternative;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandPriceRequest;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandOffers;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOfferedUnitName;
    private DevExpress.XtraBars.BarButtonItem btnExportExcel;
    private DevExpress.XtraBars.BarButtonItem btnImportExcel;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryUnitComboBox;
    private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerLeft;
    private DevExpress.XtraBars.BarSubItem barSubItem1;
    private DevExpress.XtraBars.BarButtonItem btnExportExcelCurSort;
    private DevExpress.XtraBars.BarButtonItem btnRemoveFromBudget;
    private DevExpress.XtraBars.Docking.DockPanel dockSubcontractorDocuments;
    private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
    private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
    private DevExpress.XtraBars.Docking.DockPanel dockRevision;
    private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private Misazo.MeldeVan.Controls.GridView gridRevision;
    private System.Windows.Forms.BindingSource bindSrcRevision;
    private DevExpress.XtraGrid.Columns.GridColumn colNr;
    private DevExpress.XtraGrid.Columns.GridColumn colNotes;
    private DevExpress.XtraBars.BarSubItem menuNewOffer;
    private DevExpress.XtraBars.BarButtonItem btnNewEmptyOffer;
    private DevExpress.XtraBars.BarButtonItem btnCopySelOffer;
    private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
    private DevExpress.XtraGrid.Columns.GridColumn colDate;
    private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
    private DevExpress.XtraBars.Bar bar2;
    private DevExpress.XtraBars.Bar bar3;
    private DevExpress.XtraBars.Bar bar4;
    private DevExpress.XtraBars.Bar bar5;
    private DevExpress.XtraBars.Bar bar6;
    private DevExpress.XtraBars.Bar bar7;
    private DevExpress.XtraBars.Bar bar8;
    private DevExpress.XtraBars.Bar bar9;
    private DevExpress.XtraBars.Bar bar10;
    private DevExpress.XtraBars.Bar bar11;
    private DevExpress.XtraBars.Bar bar12;
    private DevExpress.XtraBars.Bar bar13;
    private DevExpress.XtraBars.Bar bar14;
    private DevExpress.XtraBars.Bar bar15;
    private DevExpress.XtraBars.Bar bar16;
    private DevExpress.XtraBars.Bar bar17;
    private DevExpress.XtraBars.Bar bar18;
    private DevExpress.XtraBars.Bar bar19;
    private DevExpress.XtraBars.Bar bar20;
    private DevExpress.XtraBars.Bar bar21;
    private DevExpress.XtraBars.Bar bar22;
    private DevExpress.XtraBars.Bar bar23;
    private DevExpress.XtraBars.Bar bar24;
    private DevExpress.XtraBars.Bar bar25;
    private DevExpress.XtraBars.Bar bar26;
    private DevExpress.XtraBars.Bar bar27;
    private DevExpress.XtraBars.Bar bar28;
    private DevExpress.XtraBars.Bar bar29;
    private DevExpress.XtraBars.Bar bar30;
    private DevExpress.XtraBars.Bar bar31;
    private DevExpress.XtraBars.Bar bar32;
    private DevExpress.XtraBars.Bar bar33;
    private DevExpress.XtraBars.Bar bar34;
    private DevExpress.XtraBars.Bar bar35;
    private DevExpress.XtraBars.Bar bar36;
    private DevExpress.XtraBars.Bar bar37;
    private DevExpress.XtraBars.BarSubItem btnOfferFilter;
    private DevExpress.XtraBars.BarCheckItem btnOfferActive;
    private DevExpress.XtraBars.BarCheckItem btnOfferNotActive;
    private DevExpress.XtraBars.BarCheckItem btnOfferAll;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFormula;
}
