namespace Misazo.MeldeVan.ResourceBank.Views.ResourceBank;

partial class ResourceBankView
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
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(ResourceBankView));
        DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
        gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
        subColName = new DevExpress.XtraGrid.Columns.GridColumn();
        colResGroup = new DevExpress.XtraGrid.Columns.GridColumn();
        subColUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
        subColUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        colTotalCost = new DevExpress.XtraGrid.Columns.GridColumn();
        subColMarkupPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        bindSrcResource = new System.Windows.Forms.BindingSource(components);
        gridView1 = new Misazo.MeldeVan.Controls.GridView();
        colName = new DevExpress.XtraGrid.Columns.GridColumn();
        colUnitName = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryUnitComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        colUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
        colResourceType = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        bindSrcResourceType = new System.Windows.Forms.BindingSource(components);
        colIsFavorite = new DevExpress.XtraGrid.Columns.GridColumn();
        colResourceGroupID = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemLookUpEditResourceGroup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        bindSrcResourceGroup = new System.Windows.Forms.BindingSource(components);
        colMarkupPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        colVATRate = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        bindSrcVATRate = new System.Windows.Forms.BindingSource(components);
        colShortName = new DevExpress.XtraGrid.Columns.GridColumn();
        colUnitCostChangedByUserId = new DevExpress.XtraGrid.Columns.GridColumn();
        colLastUsedDate = new DevExpress.XtraGrid.Columns.GridColumn();
        colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
        colIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
        colArticleNr = new DevExpress.XtraGrid.Columns.GridColumn();
        colRetailPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        colPurchasePrice = new DevExpress.XtraGrid.Columns.GridColumn();
        colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
        colNOBBNr = new DevExpress.XtraGrid.Columns.GridColumn();
        colProductID = new DevExpress.XtraGrid.Columns.GridColumn();
        colUnitCostChangedDate = new DevExpress.XtraGrid.Columns.GridColumn();
        colProductionCode = new DevExpress.XtraGrid.Columns.GridColumn();
        colGlobalUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
        colProjectUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
        btnFavorite = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        btnNotFavorite = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        barManager2 = new DevExpress.XtraBars.BarManager(components);
        bar5 = new DevExpress.XtraBars.Bar();
        resBankItem = new DevExpress.XtraBars.BarEditItem();
        ResGroupActivity = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        bindSrcResourceBank = new System.Windows.Forms.BindingSource(components);
        ModeSwitchButton = new DevExpress.XtraBars.BarButtonItem();
        HideResourcesButton = new DevExpress.XtraBars.BarButtonItem();
        editResBankButton = new DevExpress.XtraBars.BarButtonItem();
        btnImport = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
        btnAddResToBudget = new DevExpress.XtraBars.BarButtonItem();
        btnEditResName = new DevExpress.XtraBars.BarButtonItem();
        btnActiveFilter = new DevExpress.XtraBars.BarSubItem();
        btnActive = new DevExpress.XtraBars.BarButtonItem();
        btnInactive = new DevExpress.XtraBars.BarButtonItem();
        btnAll = new DevExpress.XtraBars.BarButtonItem();
        btnOnlyRelated = new DevExpress.XtraBars.BarButtonItem();
        btnPrint = new DevExpress.XtraBars.BarButtonItem();
        barDockControl1 = new DevExpress.XtraBars.BarDockControl();
        barDockControl2 = new DevExpress.XtraBars.BarDockControl();
        barDockControl3 = new DevExpress.XtraBars.BarDockControl();
        barDockControl4 = new DevExpress.XtraBars.BarDockControl();
        dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
        hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
        dockRelated = new DevExpress.XtraBars.Docking.DockPanel();
        controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
        panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
        dockGroups = new DevExpress.XtraBars.Docking.DockPanel();
        dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        dockPackages = new DevExpress.XtraBars.Docking.DockPanel();
        controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
        repositoryItemComboBox_Filter = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        RGroupFilter = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
        repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
        repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        groupFilteredBy = new DevExpress.XtraEditors.GroupControl();
        colProjetCount = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResource).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryUnitComboBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceType).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEditResourceGroup).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceGroup).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcVATRate).BeginInit();
        ((System.ComponentModel.ISupportInitialize)btnFavorite).BeginInit();
        ((System.ComponentModel.ISupportInitialize)btnNotFavorite).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ResGroupActivity).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceBank).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
        hideContainerRight.SuspendLayout();
        dockRelated.SuspendLayout();
        panelContainer1.SuspendLayout();
        dockGroups.SuspendLayout();
        dockPackages.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox_Filter).BeginInit();
        ((System.ComponentModel.ISupportInitialize)RGroupFilter).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemRadioGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupFilteredBy).BeginInit();
        groupFilteredBy.SuspendLayout();
        SuspendLayout();
        // 
        // gridView2
        // 
        gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { subColName, colResGroup, subColUnitCost, subColUnit, colQuantity, colTotalCost, subColMarkupPercent });
        gridView2.GridControl = gridControl1;
        gridView2.Name = "gridView2";
        gridView2.OptionsDetail.ShowDetailTabs = false;
        gridView2.OptionsView.ShowGroupPanel = false;
        gridView2.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(subColName, DevExpress.Data.ColumnSortOrder.Ascending) });
        // 
        // subColName
        // 
        resources.ApplyResources(subColName, "subColName");
        subColName.FieldName = "RelatedResource.Name";
        subColName.Name = "subColName";
        subColName.OptionsColumn.AllowEdit = false;
        subColName.OptionsColumn.ReadOnly = true;
        // 
        // colResGroup
        // 
        resources.ApplyResources(colResGroup, "colResGroup");
        colResGroup.FieldName = "colResGroup";
        colResGroup.Name = "colResGroup";
        colResGroup.OptionsColumn.AllowEdit = false;
        colResGroup.OptionsColumn.ReadOnly = true;
        colResGroup.UnboundType = DevExpress.Data.UnboundColumnType.String;
        // 
        // subColUnitCost
        // 
        resources.ApplyResources(subColUnitCost, "subColUnitCost");
        subColUnitCost.DisplayFormat.FormatString = "n2";
        subColUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        subColUnitCost.FieldName = "RelatedResource.UnitCost";
        subColUnitCost.Name = "subColUnitCost";
        // 
        // subColUnit
        // 
        resources.ApplyResources(subColUnit, "subColUnit");
        subColUnit.FieldName = "RelatedResource.UnitName";
        subColUnit.Name = "subColUnit";
        subColUnit.OptionsColumn.AllowEdit = false;
        subColUnit.OptionsColumn.ReadOnly = true;
        // 
        // colQuantity
        // 
        resources.ApplyResources(colQuantity, "colQuantity");
        colQuantity.DisplayFormat.FormatString = "{0:0.00####}";
        colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colQuantity.FieldName = "Quantity";
        colQuantity.Name = "colQuantity";
        // 
        // colTotalCost
        // 
        resources.ApplyResources(colTotalCost, "colTotalCost");
        colTotalCost.DisplayFormat.FormatString = "n2";
        colTotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colTotalCost.FieldName = "TotalCost";
        colTotalCost.Name = "colTotalCost";
        colTotalCost.OptionsColumn.AllowEdit = false;
        colTotalCost.OptionsColumn.ReadOnly = true;
        // 
        // subColMarkupPercent
        // 
        resources.ApplyResources(subColMarkupPercent, "subColMarkupPercent");
        subColMarkupPercent.DisplayFormat.FormatString = "n2";
        subColMarkupPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        subColMarkupPercent.FieldName = "RelatedResource.MarkupPercent";
        subColMarkupPercent.Name = "subColMarkupPercent";
        subColMarkupPercent.OptionsColumn.AllowEdit = false;
        subColMarkupPercent.OptionsColumn.ReadOnly = true;
        // 
        // gridControl1
        // 
        gridControl1.DataSource = bindSrcResource;
        resources.ApplyResources(gridControl1, "gridControl1");
        gridLevelNode1.LevelTemplate = gridView2;
        gridLevelNode1.RelationName = "RelatedResources";
        gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
        gridControl1.MainView = gridView1;
        gridControl1.Name = "gridControl1";
        gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEditResourceGroup, repositoryItemLookUpEdit2, repositoryItemLookUpEdit3, repositoryUnitComboBox, btnFavorite, btnNotFavorite });
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1, gridView2 });
        // 
        // bindSrcResource
        // 
        bindSrcResource.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Resource);
        // 
        // gridView1
        // 
        gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colName, colUnitName, colUnitCost, colResourceType, colIsFavorite, colResourceGroupID, colMarkupPercent, colVATRate, colShortName, colUnitCostChangedByUserId, colLastUsedDate, colNotes, colIsActive, colArticleNr, colRetailPrice, colPurchasePrice, colDiscount, colNOBBNr, colProductID, colUnitCostChangedDate, colProductionCode, colGlobalUnitCost, colProjectUnitCost, colProjetCount });
        gridView1.GridControl = gridControl1;
        gridView1.Name = "gridView1";
        gridView1.OptionsBehavior.AutoExpandAllGroups = true;
        gridView1.OptionsDetail.ShowDetailTabs = false;
        gridView1.OptionsSelection.MultiSelect = true;
        gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        gridView1.OptionsView.ShowGroupPanel = false;
        gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colName, DevExpress.Data.ColumnSortOrder.Ascending) });
        // 
        // colName
        // 
        resources.ApplyResources(colName, "colName");
        colName.FieldName = "Name";
        colName.Name = "colName";
        colName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // colUnitName
        // 
        resources.ApplyResources(colUnitName, "colUnitName");
        colUnitName.ColumnEdit = repositoryUnitComboBox;
        colUnitName.FieldName = "UnitName";
        colUnitName.MinWidth = 40;
        colUnitName.Name = "colUnitName";
        colUnitName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // repositoryUnitComboBox
        // 
        resources.ApplyResources(repositoryUnitComboBox, "repositoryUnitComboBox");
        repositoryUnitComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryUnitComboBox.Buttons")) });
        repositoryUnitComboBox.Name = "repositoryUnitComboBox";
        // 
        // colUnitCost
        // 
        resources.ApplyResources(colUnitCost, "colUnitCost");
        colUnitCost.DisplayFormat.FormatString = "n2";
        colUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colUnitCost.FieldName = "UnitCost";
        colUnitCost.MinWidth = 40;
        colUnitCost.Name = "colUnitCost";
        // 
        // colResourceType
        // 
        resources.ApplyResources(colResourceType, "colResourceType");
        colResourceType.ColumnEdit = repositoryItemLookUpEdit3;
        colResourceType.FieldName = "ResourceType";
        colResourceType.Name = "colResourceType";
        colResourceType.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // repositoryItemLookUpEdit3
        // 
        resources.ApplyResources(repositoryItemLookUpEdit3, "repositoryItemLookUpEdit3");
        repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemLookUpEdit3.Buttons")) });
        repositoryItemLookUpEdit3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit3.Columns"), resources.GetString("repositoryItemLookUpEdit3.Columns1"), (int)resources.GetObject("repositoryItemLookUpEdit3.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("repositoryItemLookUpEdit3.Columns3"), resources.GetString("repositoryItemLookUpEdit3.Columns4"), (bool)resources.GetObject("repositoryItemLookUpEdit3.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("repositoryItemLookUpEdit3.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("repositoryItemLookUpEdit3.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("repositoryItemLookUpEdit3.Columns8")) });
        repositoryItemLookUpEdit3.DataSource = bindSrcResourceType;
        repositoryItemLookUpEdit3.DisplayMember = "Text";
        repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
        repositoryItemLookUpEdit3.ShowFooter = false;
        repositoryItemLookUpEdit3.ShowHeader = false;
        repositoryItemLookUpEdit3.ValueMember = "Value";
        // 
        // bindSrcResourceType
        // 
        bindSrcResourceType.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
        // 
        // colIsFavorite
        // 
        resources.ApplyResources(colIsFavorite, "colIsFavorite");
        colIsFavorite.Name = "colIsFavorite";
        colIsFavorite.OptionsColumn.FixedWidth = true;
        colIsFavorite.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
        // 
        // colResourceGroupID
        // 
        resources.ApplyResources(colResourceGroupID, "colResourceGroupID");
        colResourceGroupID.ColumnEdit = repositoryItemLookUpEditResourceGroup;
        colResourceGroupID.FieldName = "ResourceGroupId";
        colResourceGroupID.Name = "colResourceGroupID";
        colResourceGroupID.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // repositoryItemLookUpEditResourceGroup
        // 
        resources.ApplyResources(repositoryItemLookUpEditResourceGroup, "repositoryItemLookUpEditResourceGroup");
        repositoryItemLookUpEditResourceGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemLookUpEditResourceGroup.Buttons")), new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemLookUpEditResourceGroup.Buttons1"), resources.GetString("repositoryItemLookUpEditResourceGroup.Buttons2"), (int)resources.GetObject("repositoryItemLookUpEditResourceGroup.Buttons3"), (bool)resources.GetObject("repositoryItemLookUpEditResourceGroup.Buttons4"), (bool)resources.GetObject("repositoryItemLookUpEditResourceGroup.Buttons5"), (bool)resources.GetObject("repositoryItemLookUpEditResourceGroup.Buttons6"), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("repositoryItemLookUpEditResourceGroup.Buttons7"), resources.GetString("repositoryItemLookUpEditResourceGroup.Buttons8"), (DevExpress.Utils.SuperToolTip)resources.GetObject("repositoryItemLookUpEditResourceGroup.Buttons9"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("repositoryItemLookUpEditResourceGroup.Buttons10")) });
        repositoryItemLookUpEditResourceGroup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEditResourceGroup.Columns"), resources.GetString("repositoryItemLookUpEditResourceGroup.Columns1"), (int)resources.GetObject("repositoryItemLookUpEditResourceGroup.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("repositoryItemLookUpEditResourceGroup.Columns3"), resources.GetString("repositoryItemLookUpEditResourceGroup.Columns4"), (bool)resources.GetObject("repositoryItemLookUpEditResourceGroup.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("repositoryItemLookUpEditResourceGroup.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("repositoryItemLookUpEditResourceGroup.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("repositoryItemLookUpEditResourceGroup.Columns8")) });
        repositoryItemLookUpEditResourceGroup.DataSource = bindSrcResourceGroup;
        repositoryItemLookUpEditResourceGroup.DisplayMember = "Name";
        repositoryItemLookUpEditResourceGroup.Name = "repositoryItemLookUpEditResourceGroup";
        repositoryItemLookUpEditResourceGroup.ShowFooter = false;
        repositoryItemLookUpEditResourceGroup.ShowHeader = false;
        repositoryItemLookUpEditResourceGroup.ValueMember = "Id";
        // 
        // bindSrcResourceGroup
        // 
        bindSrcResourceGroup.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.ResourceGroup);
        // 
        // colMarkupPercent
        // 
        resources.ApplyResources(colMarkupPercent, "colMarkupPercent");
        colMarkupPercent.DisplayFormat.FormatString = "n2";
        colMarkupPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colMarkupPercent.FieldName = "MarkupPercent";
        colMarkupPercent.MinWidth = 40;
        colMarkupPercent.Name = "colMarkupPercent";
        // 
        // colVATRate
        // 
        resources.ApplyResources(colVATRate, "colVATRate");
        colVATRate.ColumnEdit = repositoryItemLookUpEdit2;
        colVATRate.DisplayFormat.FormatString = "n0";
        colVATRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colVATRate.FieldName = "VatRate";
        colVATRate.Name = "colVATRate";
        // 
        // repositoryItemLookUpEdit2
        // 
        resources.ApplyResources(repositoryItemLookUpEdit2, "repositoryItemLookUpEdit2");
        repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemLookUpEdit2.Buttons")) });
        repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit2.Columns"), resources.GetString("repositoryItemLookUpEdit2.Columns1"), (int)resources.GetObject("repositoryItemLookUpEdit2.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("repositoryItemLookUpEdit2.Columns3"), resources.GetString("repositoryItemLookUpEdit2.Columns4"), (bool)resources.GetObject("repositoryItemLookUpEdit2.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("repositoryItemLookUpEdit2.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("repositoryItemLookUpEdit2.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("repositoryItemLookUpEdit2.Columns8")) });
        repositoryItemLookUpEdit2.DataSource = bindSrcVATRate;
        repositoryItemLookUpEdit2.DisplayFormat.FormatString = "n0";
        repositoryItemLookUpEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        repositoryItemLookUpEdit2.DisplayMember = "Value";
        repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
        repositoryItemLookUpEdit2.ShowFooter = false;
        repositoryItemLookUpEdit2.ShowHeader = false;
        repositoryItemLookUpEdit2.ValueMember = "Value";
        // 
        // bindSrcVATRate
        // 
        bindSrcVATRate.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
        // 
        // colShortName
        // 
        resources.ApplyResources(colShortName, "colShortName");
        colShortName.FieldName = "ShortName";
        colShortName.Name = "colShortName";
        colShortName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // colUnitCostChangedByUserId
        // 
        resources.ApplyResources(colUnitCostChangedByUserId, "colUnitCostChangedByUserId");
        colUnitCostChangedByUserId.FieldName = "UnitCostModifiedBy";
        colUnitCostChangedByUserId.Name = "colUnitCostChangedByUserId";
        colUnitCostChangedByUserId.OptionsColumn.AllowEdit = false;
        colUnitCostChangedByUserId.OptionsColumn.AllowFocus = false;
        colUnitCostChangedByUserId.UnboundDataType = typeof(string);
        // 
        // colLastUsedDate
        // 
        resources.ApplyResources(colLastUsedDate, "colLastUsedDate");
        colLastUsedDate.FieldName = "LastUsedDate";
        colLastUsedDate.Name = "colLastUsedDate";
        colLastUsedDate.OptionsColumn.AllowEdit = false;
        colLastUsedDate.OptionsColumn.AllowFocus = false;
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
        colIsActive.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // colArticleNr
        // 
        resources.ApplyResources(colArticleNr, "colArticleNr");
        colArticleNr.FieldName = "ArticleNr";
        colArticleNr.Name = "colArticleNr";
        colArticleNr.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // colRetailPrice
        // 
        resources.ApplyResources(colRetailPrice, "colRetailPrice");
        colRetailPrice.FieldName = "RetailPrice";
        colRetailPrice.Name = "colRetailPrice";
        // 
        // colPurchasePrice
        // 
        resources.ApplyResources(colPurchasePrice, "colPurchasePrice");
        colPurchasePrice.FieldName = "PurchasePrice";
        colPurchasePrice.Name = "colPurchasePrice";
        // 
        // colDiscount
        // 
        resources.ApplyResources(colDiscount, "colDiscount");
        colDiscount.FieldName = "Discount";
        colDiscount.Name = "colDiscount";
        // 
        // colNOBBNr
        // 
        resources.ApplyResources(colNOBBNr, "colNOBBNr");
        colNOBBNr.FieldName = "NobbNr";
        colNOBBNr.Name = "colNOBBNr";
        // 
        // colProductID
        // 
        resources.ApplyResources(colProductID, "colProductID");
        colProductID.FieldName = "ProductId";
        colProductID.Name = "colProductID";
        // 
        // colUnitCostChangedDate
        // 
        resources.ApplyResources(colUnitCostChangedDate, "colUnitCostChangedDate");
        colUnitCostChangedDate.FieldName = "UnitCostChangedDate";
        colUnitCostChangedDate.Name = "colUnitCostChangedDate";
        colUnitCostChangedDate.OptionsColumn.AllowEdit = false;
        colUnitCostChangedDate.OptionsColumn.ReadOnly = true;
        // 
        // colProductionCode
        // 
        resources.ApplyResources(colProductionCode, "colProductionCode");
        colProductionCode.FieldName = "ProductionCode";
        colProductionCode.Name = "colProductionCode";
        // 
        // colGlobalUnitCost
        // 
        resources.ApplyResources(colGlobalUnitCost, "colGlobalUnitCost");
        colGlobalUnitCost.DisplayFormat.FormatString = "n2";
        colGlobalUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colGlobalUnitCost.FieldName = "colGlobalUnitCost";
        colGlobalUnitCost.Name = "colGlobalUnitCost";
        colGlobalUnitCost.OptionsColumn.AllowEdit = false;
        colGlobalUnitCost.OptionsColumn.ReadOnly = true;
        colGlobalUnitCost.UnboundDataType = typeof(decimal);
        // 
        // colProjectUnitCost
        // 
        resources.ApplyResources(colProjectUnitCost, "colProjectUnitCost");
        colProjectUnitCost.DisplayFormat.FormatString = "n2";
        colProjectUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colProjectUnitCost.FieldName = "colProjectUnitCost";
        colProjectUnitCost.Name = "colProjectUnitCost";
        colProjectUnitCost.OptionsColumn.AllowEdit = false;
        colProjectUnitCost.OptionsColumn.ReadOnly = true;
        colProjectUnitCost.UnboundDataType = typeof(decimal);
        // 
        // btnFavorite
        // 
        resources.ApplyResources(btnFavorite, "btnFavorite");
        resources.ApplyResources(editorButtonImageOptions2, "editorButtonImageOptions2");
        btnFavorite.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("btnFavorite.Buttons"), resources.GetString("btnFavorite.Buttons1"), (int)resources.GetObject("btnFavorite.Buttons2"), (bool)resources.GetObject("btnFavorite.Buttons3"), (bool)resources.GetObject("btnFavorite.Buttons4"), (bool)resources.GetObject("btnFavorite.Buttons5"), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("btnFavorite.Buttons6"), resources.GetObject("btnFavorite.Buttons7"), (DevExpress.Utils.SuperToolTip)resources.GetObject("btnFavorite.Buttons8"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("btnFavorite.Buttons9")) });
        btnFavorite.Name = "btnFavorite";
        btnFavorite.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // btnNotFavorite
        // 
        resources.ApplyResources(btnNotFavorite, "btnNotFavorite");
        resources.ApplyResources(editorButtonImageOptions3, "editorButtonImageOptions3");
        btnNotFavorite.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("btnNotFavorite.Buttons"), resources.GetString("btnNotFavorite.Buttons1"), (int)resources.GetObject("btnNotFavorite.Buttons2"), (bool)resources.GetObject("btnNotFavorite.Buttons3"), (bool)resources.GetObject("btnNotFavorite.Buttons4"), (bool)resources.GetObject("btnNotFavorite.Buttons5"), editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, resources.GetString("btnNotFavorite.Buttons6"), resources.GetObject("btnNotFavorite.Buttons7"), (DevExpress.Utils.SuperToolTip)resources.GetObject("btnNotFavorite.Buttons8"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("btnNotFavorite.Buttons9")) });
        btnNotFavorite.Name = "btnNotFavorite";
        btnNotFavorite.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // barManager2
        // 
        barManager2.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar5 });
        barManager2.DockControls.Add(barDockControl1);
        barManager2.DockControls.Add(barDockControl2);
        barManager2.DockControls.Add(barDockControl3);
        barManager2.DockControls.Add(barDockControl4);
        barManager2.DockManager = dockManager1;
        barManager2.Form = this;
        barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] { resBankItem, ModeSwitchButton, HideResourcesButton, editResBankButton, barButtonItem5, btnImport, btnAddResToBudget, btnEditResName, btnActiveFilter, btnActive, btnInactive, btnAll, btnOnlyRelated, btnPrint });
        barManager2.MaxItemId = 47;
        barManager2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBox_Filter, ResGroupActivity, RGroupFilter, repositoryItemRadioGroup1, repositoryItemTextEdit1 });
        // 
        // bar5
        // 
        bar5.BarName = "Main menu";
        bar5.DockCol = 0;
        bar5.DockRow = 0;
        bar5.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(resBankItem), new DevExpress.XtraBars.LinkPersistInfo(ModeSwitchButton), new DevExpress.XtraBars.LinkPersistInfo(HideResourcesButton), new DevExpress.XtraBars.LinkPersistInfo(editResBankButton), new DevExpress.XtraBars.LinkPersistInfo(btnImport), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem5), new DevExpress.XtraBars.LinkPersistInfo(btnAddResToBudget), new DevExpress.XtraBars.LinkPersistInfo(btnEditResName), new DevExpress.XtraBars.LinkPersistInfo(btnActiveFilter), new DevExpress.XtraBars.LinkPersistInfo(btnOnlyRelated), new DevExpress.XtraBars.LinkPersistInfo(btnPrint) });
        bar5.OptionsBar.AllowQuickCustomization = false;
        bar5.OptionsBar.DisableClose = true;
        bar5.OptionsBar.DisableCustomization = true;
        bar5.OptionsBar.DrawDragBorder = false;
        bar5.OptionsBar.MultiLine = true;
        bar5.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar5, "bar5");
        // 
        // resBankItem
        // 
        resources.ApplyResources(resBankItem, "resBankItem");
        resBankItem.Edit = ResGroupActivity;
        resBankItem.Id = 1;
        resBankItem.Name = "resBankItem";
        // 
        // ResGroupActivity
        // 
        resources.ApplyResources(ResGroupActivity, "ResGroupActivity");
        ResGroupActivity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("ResGroupActivity.Buttons")) });
        ResGroupActivity.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("ResGroupActivity.Columns"), resources.GetString("ResGroupActivity.Columns1"), (int)resources.GetObject("ResGroupActivity.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("ResGroupActivity.Columns3"), resources.GetString("ResGroupActivity.Columns4"), (bool)resources.GetObject("ResGroupActivity.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("ResGroupActivity.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("ResGroupActivity.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("ResGroupActivity.Columns8")) });
        ResGroupActivity.DataSource = bindSrcResourceBank;
        ResGroupActivity.DisplayMember = "NativeName";
        ResGroupActivity.Name = "ResGroupActivity";
        ResGroupActivity.ShowFooter = false;
        ResGroupActivity.ShowHeader = false;
        ResGroupActivity.ValueMember = "Id";
        // 
        // bindSrcResourceBank
        // 
        bindSrcResourceBank.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.ResourceBank);
        // 
        // ModeSwitchButton
        // 
        ModeSwitchButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
        resources.ApplyResources(ModeSwitchButton, "ModeSwitchButton");
        ModeSwitchButton.Id = 2;
        ModeSwitchButton.Name = "ModeSwitchButton";
        ModeSwitchButton.DownChanged += ModeSwitchButton_DownChanged;
        // 
        // HideResourcesButton
        // 
        HideResourcesButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
        resources.ApplyResources(HideResourcesButton, "HideResourcesButton");
        HideResourcesButton.Down = true;
        HideResourcesButton.Id = 3;
        HideResourcesButton.Name = "HideResourcesButton";
        HideResourcesButton.DownChanged += HideResourcesButton_DownChanged;
        // 
        // editResBankButton
        // 
        resources.ApplyResources(editResBankButton, "editResBankButton");
        editResBankButton.Id = 4;
        editResBankButton.Name = "editResBankButton";
        // 
        // btnImport
        // 
        resources.ApplyResources(btnImport, "btnImport");
        btnImport.Id = 37;
        btnImport.Name = "btnImport";
        btnImport.ItemClick += btnImport_ItemClick;
        // 
        // barButtonItem5
        // 
        barButtonItem5.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        resources.ApplyResources(barButtonItem5, "barButtonItem5");
        barButtonItem5.Id = 11;
        barButtonItem5.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem5.ImageOptions.Image");
        barButtonItem5.Name = "barButtonItem5";
        barButtonItem5.ItemClick += barButtonItem5_ItemClick;
        // 
        // btnAddResToBudget
        // 
        resources.ApplyResources(btnAddResToBudget, "btnAddResToBudget");
        btnAddResToBudget.Id = 38;
        btnAddResToBudget.Name = "btnAddResToBudget";
        btnAddResToBudget.ItemClick += btnAddResToBudget_ItemClick;
        // 
        // btnEditResName
        // 
        resources.ApplyResources(btnEditResName, "btnEditResName");
        btnEditResName.Id = 39;
        btnEditResName.Name = "btnEditResName";
        // 
        // btnActiveFilter
        // 
        resources.ApplyResources(btnActiveFilter, "btnActiveFilter");
        btnActiveFilter.Id = 40;
        btnActiveFilter.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnActive), new DevExpress.XtraBars.LinkPersistInfo(btnInactive), new DevExpress.XtraBars.LinkPersistInfo(btnAll) });
        btnActiveFilter.Name = "btnActiveFilter";
        // 
        // btnActive
        // 
        resources.ApplyResources(btnActive, "btnActive");
        btnActive.Id = 41;
        btnActive.Name = "btnActive";
        btnActive.Tag = (byte)1;
        btnActive.ItemClick += btnActiveFilter_ItemClick;
        // 
        // btnInactive
        // 
        resources.ApplyResources(btnInactive, "btnInactive");
        btnInactive.Id = 42;
        btnInactive.Name = "btnInactive";
        btnInactive.Tag = (byte)2;
        btnInactive.ItemClick += btnActiveFilter_ItemClick;
        // 
        // btnAll
        // 
        resources.ApplyResources(btnAll, "btnAll");
        btnAll.Id = 43;
        btnAll.Name = "btnAll";
        btnAll.Tag = (byte)3;
        btnAll.ItemClick += btnActiveFilter_ItemClick;
        // 
        // btnOnlyRelated
        // 
        btnOnlyRelated.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
        resources.ApplyResources(btnOnlyRelated, "btnOnlyRelated");
        btnOnlyRelated.Id = 45;
        btnOnlyRelated.Name = "btnOnlyRelated";
        btnOnlyRelated.DownChanged += btnOnlyRelated_DownChanged;
        // 
        // btnPrint
        // 
        btnPrint.ActAsDropDown = true;
        resources.ApplyResources(btnPrint, "btnPrint");
        btnPrint.Id = 46;
        btnPrint.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPrint.ImageOptions.Image");
        btnPrint.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("btnPrint.ImageOptions.LargeImage");
        btnPrint.Name = "btnPrint";
        btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // barDockControl1
        // 
        barDockControl1.CausesValidation = false;
        resources.ApplyResources(barDockControl1, "barDockControl1");
        barDockControl1.Manager = barManager2;
        // 
        // barDockControl2
        // 
        barDockControl2.CausesValidation = false;
        resources.ApplyResources(barDockControl2, "barDockControl2");
        barDockControl2.Manager = barManager2;
        // 
        // barDockControl3
        // 
        barDockControl3.CausesValidation = false;
        resources.ApplyResources(barDockControl3, "barDockControl3");
        barDockControl3.Manager = barManager2;
        // 
        // barDockControl4
        // 
        barDockControl4.CausesValidation = false;
        resources.ApplyResources(barDockControl4, "barDockControl4");
        barDockControl4.Manager = barManager2;
        // 
        // dockManager1
        // 
        dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] { hideContainerRight });
        dockManager1.Form = this;
        dockManager1.MenuManager = barManager2;
        dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { panelContainer1 });
        dockManager1.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl", "DevExpress.XtraBars.Navigation.OfficeNavigationBar", "DevExpress.XtraBars.Navigation.TileNavPane", "DevExpress.XtraBars.TabFormControl" });
        // 
        // hideContainerRight
        // 
        hideContainerRight.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
        hideContainerRight.Controls.Add(dockRelated);
        resources.ApplyResources(hideContainerRight, "hideContainerRight");
        hideContainerRight.Name = "hideContainerRight";
        // 
        // dockRelated
        // 
        dockRelated.Controls.Add(controlContainer2);
        dockRelated.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
        dockRelated.ID = new System.Guid("082a05bb-01cf-4ab9-aae4-bda6b9ffcab6");
        resources.ApplyResources(dockRelated, "dockRelated");
        dockRelated.Name = "dockRelated";
        dockRelated.Options.ShowCloseButton = false;
        dockRelated.OriginalSize = new System.Drawing.Size(400, 200);
        dockRelated.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
        dockRelated.SavedIndex = 1;
        dockRelated.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
        // 
        // controlContainer2
        // 
        resources.ApplyResources(controlContainer2, "controlContainer2");
        controlContainer2.Name = "controlContainer2";
        // 
        // panelContainer1
        // 
        panelContainer1.ActiveChild = dockGroups;
        panelContainer1.Controls.Add(dockGroups);
        panelContainer1.Controls.Add(dockPackages);
        panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        panelContainer1.ID = new System.Guid("c073b341-8169-4087-82e1-c1dee9bf57c2");
        resources.ApplyResources(panelContainer1, "panelContainer1");
        panelContainer1.Name = "panelContainer1";
        panelContainer1.OriginalSize = new System.Drawing.Size(300, 200);
        panelContainer1.Tabbed = true;
        panelContainer1.TabsPosition = DevExpress.XtraBars.Docking.TabsPosition.Top;
        // 
        // dockGroups
        // 
        dockGroups.Controls.Add(dockPanel1_Container);
        dockGroups.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
        dockGroups.ID = new System.Guid("bde3abe5-7300-45d1-b49b-653fd6d810c1");
        resources.ApplyResources(dockGroups, "dockGroups");
        dockGroups.Name = "dockGroups";
        dockGroups.Options.ShowCloseButton = false;
        dockGroups.OriginalSize = new System.Drawing.Size(291, 515);
        dockGroups.Expanded += dockGroups_Expanded;
        // 
        // dockPanel1_Container
        // 
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // dockPackages
        // 
        dockPackages.Controls.Add(controlContainer1);
        dockPackages.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
        dockPackages.ID = new System.Guid("3bf082c2-b857-4bce-af01-855700dfe74c");
        resources.ApplyResources(dockPackages, "dockPackages");
        dockPackages.Name = "dockPackages";
        dockPackages.Options.ShowCloseButton = false;
        dockPackages.OriginalSize = new System.Drawing.Size(291, 515);
        dockPackages.Expanded += dockPackages_Expanded;
        // 
        // controlContainer1
        // 
        resources.ApplyResources(controlContainer1, "controlContainer1");
        controlContainer1.Name = "controlContainer1";
        // 
        // repositoryItemComboBox_Filter
        // 
        resources.ApplyResources(repositoryItemComboBox_Filter, "repositoryItemComboBox_Filter");
        repositoryItemComboBox_Filter.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBox_Filter.Buttons")) });
        repositoryItemComboBox_Filter.Name = "repositoryItemComboBox_Filter";
        // 
        // RGroupFilter
        // 
        RGroupFilter.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("RGroupFilter.Appearance.BackColor");
        RGroupFilter.Appearance.Options.UseBackColor = true;
        RGroupFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        RGroupFilter.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("RGroupFilter.Items"), resources.GetString("RGroupFilter.Items1")), new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("RGroupFilter.Items2"), resources.GetString("RGroupFilter.Items3")), new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("RGroupFilter.Items4"), resources.GetString("RGroupFilter.Items5")) });
        RGroupFilter.Name = "RGroupFilter";
        // 
        // repositoryItemRadioGroup1
        // 
        repositoryItemRadioGroup1.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("repositoryItemRadioGroup1.Items"), resources.GetString("repositoryItemRadioGroup1.Items1")), new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("repositoryItemRadioGroup1.Items2"), resources.GetString("repositoryItemRadioGroup1.Items3")), new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("repositoryItemRadioGroup1.Items4"), resources.GetString("repositoryItemRadioGroup1.Items5")) });
        repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
        // 
        // repositoryItemTextEdit1
        // 
        resources.ApplyResources(repositoryItemTextEdit1, "repositoryItemTextEdit1");
        repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
        // 
        // groupFilteredBy
        // 
        groupFilteredBy.Controls.Add(gridControl1);
        resources.ApplyResources(groupFilteredBy, "groupFilteredBy");
        groupFilteredBy.Name = "groupFilteredBy";
        // 
        // colProjetCount
        // 
        resources.ApplyResources(colProjetCount, "colProjetCount");
        colProjetCount.FieldName = "colProjetCount";
        colProjetCount.Name = "colProjetCount";
        colProjetCount.OptionsColumn.AllowEdit = false;
        colProjetCount.OptionsColumn.ReadOnly = true;
        colProjetCount.UnboundDataType = typeof(int);
        // 
        // ResourceBankView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(groupFilteredBy);
        Controls.Add(panelContainer1);
        Controls.Add(hideContainerRight);
        Controls.Add(barDockControl3);
        Controls.Add(barDockControl4);
        Controls.Add(barDockControl2);
        Controls.Add(barDockControl1);
        Name = "ResourceBankView";
        ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResource).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryUnitComboBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit3).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceType).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEditResourceGroup).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceGroup).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit2).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcVATRate).EndInit();
        ((System.ComponentModel.ISupportInitialize)btnFavorite).EndInit();
        ((System.ComponentModel.ISupportInitialize)btnNotFavorite).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager2).EndInit();
        ((System.ComponentModel.ISupportInitialize)ResGroupActivity).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceBank).EndInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
        hideContainerRight.ResumeLayout(false);
        dockRelated.ResumeLayout(false);
        panelContainer1.ResumeLayout(false);
        dockGroups.ResumeLayout(false);
        dockPackages.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox_Filter).EndInit();
        ((System.ComponentModel.ISupportInitialize)RGroupFilter).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemRadioGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupFilteredBy).EndInit();
        groupFilteredBy.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    private DevExpress.XtraBars.BarDockControl barDockControl3;
    private DevExpress.XtraBars.BarDockControl barDockControl4;
    private DevExpress.XtraBars.BarDockControl barDockControl2;
    private DevExpress.XtraBars.BarDockControl barDockControl1;
    private DevExpress.XtraBars.BarManager barManager2;
    private DevExpress.XtraBars.Bar bar5;
    private DevExpress.XtraBars.BarEditItem resBankItem;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Filter;
    private DevExpress.XtraBars.BarButtonItem ModeSwitchButton;
    private DevExpress.XtraBars.BarButtonItem HideResourcesButton;
    private System.Windows.Forms.BindingSource bindSrcResourceGroup;
    private System.Windows.Forms.BindingSource bindSrcResource;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Columns.GridColumn colResourceGroupID;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditResourceGroup;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colShortName;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitCost;
    private DevExpress.XtraGrid.Columns.GridColumn colResourceType;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitName;
    private DevExpress.XtraGrid.Columns.GridColumn colVATRate;
    private DevExpress.XtraGrid.Columns.GridColumn colMarkupPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colLastUsedDate;
    private DevExpress.XtraGrid.Columns.GridColumn colNotes;
    private DevExpress.XtraBars.BarButtonItem editResBankButton;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ResGroupActivity;
    private System.Windows.Forms.BindingSource bindSrcResourceBank;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
    private System.Windows.Forms.BindingSource bindSrcVATRate;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
    private System.Windows.Forms.BindingSource bindSrcResourceType;
    private DevExpress.XtraBars.BarButtonItem barButtonItem5;
    private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
    private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup RGroupFilter;
    private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private DevExpress.XtraBars.BarButtonItem btnImport;
    private DevExpress.XtraGrid.Columns.GridColumn colArticleNr;
    private DevExpress.XtraGrid.Columns.GridColumn colRetailPrice;
    private DevExpress.XtraGrid.Columns.GridColumn colPurchasePrice;
    private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
    private DevExpress.XtraGrid.Columns.GridColumn colNOBBNr;
    private DevExpress.XtraGrid.Columns.GridColumn colProductID;
    private Misazo.MeldeVan.Controls.GridView gridView1;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryUnitComboBox;
    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel dockGroups;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private DevExpress.XtraBars.Docking.DockPanel dockPackages;
    private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
    private DevExpress.XtraBars.BarButtonItem btnAddResToBudget;
    private DevExpress.XtraBars.BarButtonItem btnEditResName;
    private DevExpress.XtraBars.BarSubItem btnActiveFilter;
    private DevExpress.XtraBars.BarButtonItem btnActive;
    private DevExpress.XtraBars.BarButtonItem btnInactive;
    private DevExpress.XtraBars.BarButtonItem btnAll;
    private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
    private DevExpress.XtraGrid.Columns.GridColumn subColName;
    private DevExpress.XtraGrid.Columns.GridColumn subColMarkupPercent;
    private DevExpress.XtraGrid.Columns.GridColumn subColUnitCost;
    private DevExpress.XtraGrid.Columns.GridColumn subColUnit;
    private DevExpress.XtraEditors.GroupControl groupFilteredBy;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitCostChangedDate;
    private DevExpress.XtraGrid.Columns.GridColumn colProductionCode;
    private DevExpress.XtraBars.Docking.DockPanel dockRelated;
    private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
    private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
    private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colTotalCost;
    private DevExpress.XtraGrid.Columns.GridColumn colResGroup;
    private DevExpress.XtraBars.BarButtonItem btnOnlyRelated;
    private DevExpress.XtraGrid.Columns.GridColumn colIsFavorite;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnFavorite;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnNotFavorite;
    private DevExpress.XtraGrid.Columns.GridColumn colGlobalUnitCost;
    private DevExpress.XtraGrid.Columns.GridColumn colProjectUnitCost;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitCostChangedByUserId;
    private DevExpress.XtraBars.BarButtonItem btnPrint;
    private DevExpress.XtraGrid.Columns.GridColumn colProjetCount;
}
