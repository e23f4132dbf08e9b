namespace Misazo.MeldeVan.Customer.Views.Customer;

partial class CustomerView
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
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(CustomerView));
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
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
        splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        grdcCustomer = new DevExpress.XtraGrid.GridControl();
        bindSrcCustomer = new Misazo.MeldeVan.Controls.BindingSourceEx(components);
        grdvCustomer = new Misazo.MeldeVan.Controls.GridView();
        colCode = new DevExpress.XtraGrid.Columns.GridColumn();
        colName = new DevExpress.XtraGrid.Columns.GridColumn();
        colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
        colZip = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryZipEdit = new Misazo.MeldeVan.Controls.RepositoryItemZipEdit();
        colPlace = new DevExpress.XtraGrid.Columns.GridColumn();
        colRegistryNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        colFax = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colUrl = new DevExpress.XtraGrid.Columns.GridColumn();
        colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
        colCustomerCategory = new DevExpress.XtraGrid.Columns.GridColumn();
        rpiEditCustomerCategory = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        bindSrcCustomerCategory = new System.Windows.Forms.BindingSource(components);
        colCustomerSpeciality = new DevExpress.XtraGrid.Columns.GridColumn();
        rpiEditCustomerSpeciality = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        bindSrcCustomerSpeciality = new System.Windows.Forms.BindingSource(components);
        colPersons = new DevExpress.XtraGrid.Columns.GridColumn();
        colVismaCustomerNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        colVismaVendorNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
        xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
        grdcCustomerContactsBySpeciality = new DevExpress.XtraGrid.GridControl();
        bindSrcCustomerContactsBySpeciality = new Misazo.MeldeVan.Controls.BindingSourceEx(components);
        grdvCustomerContactsBySpeciality = new Misazo.MeldeVan.Controls.GridView();
        colCustomerSpeciality2 = new DevExpress.XtraGrid.Columns.GridColumn();
        rpiEditCustomerSpeciality2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        colAddressCategory = new DevExpress.XtraGrid.Columns.GridColumn();
        rpiEditAddressCategory = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        bindSrcAddressCategory = new System.Windows.Forms.BindingSource(components);
        colAddressSpecifier = new DevExpress.XtraGrid.Columns.GridColumn();
        colAddressData = new DevExpress.XtraGrid.Columns.GridColumn();
        xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
        grdcCustomerContactPerson = new DevExpress.XtraGrid.GridControl();
        bindSrcCustomerContactPerson = new Misazo.MeldeVan.Controls.BindingSourceEx(components);
        grdvCustomerContactPerson = new Misazo.MeldeVan.Controls.GridView();
        colFirstname = new DevExpress.XtraGrid.Columns.GridColumn();
        colLastname = new DevExpress.XtraGrid.Columns.GridColumn();
        colEmail2 = new DevExpress.XtraGrid.Columns.GridColumn();
        colPhone2 = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colPosition = new DevExpress.XtraGrid.Columns.GridColumn();
        colCustomerSpeciality3 = new DevExpress.XtraGrid.Columns.GridColumn();
        rpiEditCustomerSpeciality3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
        colAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        textEdit4 = new DevExpress.XtraEditors.TextEdit();
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar2 = new DevExpress.XtraBars.Bar();
        btnPrint = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
        btnExportXlsx = new DevExpress.XtraBars.BarButtonItem();
        menuActive = new DevExpress.XtraBars.BarSubItem();
        radioActive = new DevExpress.XtraBars.BarCheckItem();
        radioNotActive = new DevExpress.XtraBars.BarCheckItem();
        radioAll = new DevExpress.XtraBars.BarCheckItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
        panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
        dockDetails = new DevExpress.XtraBars.Docking.DockPanel();
        dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        dockChat = new DevExpress.XtraBars.Docking.DockPanel();
        dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        textEdit2 = new DevExpress.XtraEditors.TextEdit();
        memoEdit6 = new DevExpress.XtraEditors.MemoEdit();
        memoEdit5 = new DevExpress.XtraEditors.MemoEdit();
        editVisitZip = new Misazo.MeldeVan.Controls.ZipEdit();
        editFax = new DevExpress.XtraEditors.TextEdit();
        memoEdit4 = new DevExpress.XtraEditors.MemoEdit();
        memoEdit3 = new DevExpress.XtraEditors.MemoEdit();
        editRegistryNumber = new DevExpress.XtraEditors.TextEdit();
        editZip = new Misazo.MeldeVan.Controls.ZipEdit();
        memoEdit2 = new DevExpress.XtraEditors.MemoEdit();
        memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
        editUrl = new DevExpress.XtraEditors.TextEdit();
        editName = new DevExpress.XtraEditors.TextEdit();
        editResourceGroup = new DevExpress.XtraEditors.LookUpEdit();
        bindSrcResourceGroup = new System.Windows.Forms.BindingSource(components);
        editCategory = new DevExpress.XtraEditors.LookUpEdit();
        editSpeciality = new DevExpress.XtraEditors.LookUpEdit();
        editCode = new DevExpress.XtraEditors.TextEdit();
        editEmail = new DevExpress.XtraEditors.TextEdit();
        mAINPHONETextEdit = new DevExpress.XtraEditors.TextEdit();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
        colIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
        splitContainerControl1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
        splitContainerControl1.Panel2.SuspendLayout();
        splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdcCustomer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdvCustomer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryZipEdit).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditCustomerCategory).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomerCategory).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditCustomerSpeciality).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomerSpeciality).BeginInit();
        ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
        xtraTabControl1.SuspendLayout();
        xtraTabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdcCustomerContactsBySpeciality).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomerContactsBySpeciality).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdvCustomerContactsBySpeciality).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditCustomerSpeciality2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditAddressCategory).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAddressCategory).BeginInit();
        xtraTabPage1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdcCustomerContactPerson).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomerContactPerson).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdvCustomerContactPerson).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditCustomerSpeciality3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)textEdit4.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
        panelContainer1.SuspendLayout();
        dockDetails.SuspendLayout();
        dockPanel1_Container.SuspendLayout();
        dockChat.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)memoEdit6.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)memoEdit5.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editVisitZip.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editFax.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)memoEdit4.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)memoEdit3.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editRegistryNumber.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editZip.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)memoEdit2.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)memoEdit1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editUrl.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editName.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editResourceGroup.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceGroup).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editCategory.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editSpeciality.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editCode.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editEmail.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)mAINPHONETextEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem20).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem21).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem22).BeginInit();
        SuspendLayout();
        // 
        // splitContainerControl1
        // 
        resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
        splitContainerControl1.Horizontal = false;
        splitContainerControl1.Name = "splitContainerControl1";
        splitContainerControl1.Panel1.Controls.Add(grdcCustomer);
        resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
        splitContainerControl1.Panel2.Controls.Add(xtraTabControl1);
        resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
        splitContainerControl1.SplitterPosition = 360;
        // 
        // grdcCustomer
        // 
        grdcCustomer.DataSource = bindSrcCustomer;
        resources.ApplyResources(grdcCustomer, "grdcCustomer");
        grdcCustomer.EmbeddedNavigator.Margin = (System.Windows.Forms.Padding)resources.GetObject("grdcCustomer.EmbeddedNavigator.Margin");
        grdcCustomer.MainView = grdvCustomer;
        grdcCustomer.Name = "grdcCustomer";
        grdcCustomer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { rpiEditCustomerCategory, repositoryItemTextEdit1, repositoryItemTextEdit2, rpiEditCustomerSpeciality, repositoryZipEdit });
        grdcCustomer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvCustomer });
        // 
        // bindSrcCustomer
        // 
        bindSrcCustomer.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Customer);
        // 
        // grdvCustomer
        // 
        grdvCustomer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colCode, colName, colAddress, colZip, colPlace, colRegistryNumber, colFax, colPhone, colUrl, colEmail, colCustomerCategory, colCustomerSpeciality, colPersons, colVismaCustomerNumber, colVismaVendorNumber, colIsActive });
        grdvCustomer.CustomizationFormBounds = new System.Drawing.Rectangle(1152, 365, 208, 191);
        grdvCustomer.GridControl = grdcCustomer;
        grdvCustomer.Name = "grdvCustomer";
        resources.ApplyResources(grdvCustomer, "grdvCustomer");
        grdvCustomer.OptionsSelection.MultiSelect = true;
        grdvCustomer.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        grdvCustomer.OptionsView.ShowDetailButtons = false;
        grdvCustomer.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colName, DevExpress.Data.ColumnSortOrder.Ascending) });
        grdvCustomer.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(grdvCustomer_FocusedColumnChanged);
        grdvCustomer.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(grdvCustomer_InvalidRowException);
        grdvCustomer.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(grdvCustomer_ValidatingEditor);
        // 
        // colCode
        // 
        resources.ApplyResources(colCode, "colCode");
        colCode.FieldName = "Code";
        colCode.Name = "colCode";
        // 
        // colName
        // 
        resources.ApplyResources(colName, "colName");
        colName.FieldName = "Name";
        colName.Name = "colName";
        // 
        // colAddress
        // 
        resources.ApplyResources(colAddress, "colAddress");
        colAddress.FieldName = "Address";
        colAddress.Name = "colAddress";
        // 
        // colZip
        // 
        resources.ApplyResources(colZip, "colZip");
        colZip.ColumnEdit = repositoryZipEdit;
        colZip.FieldName = "Zip";
        colZip.Name = "colZip";
        // 
        // repositoryZipEdit
        // 
        resources.ApplyResources(repositoryZipEdit, "repositoryZipEdit");
        repositoryZipEdit.Name = "repositoryZipEdit";
        // 
        // colPlace
        // 
        resources.ApplyResources(colPlace, "colPlace");
        colPlace.FieldName = "Place";
        colPlace.Name = "colPlace";
        // 
        // colRegistryNumber
        // 
        resources.ApplyResources(colRegistryNumber, "colRegistryNumber");
        colRegistryNumber.FieldName = "RegistryNumber";
        colRegistryNumber.Name = "colRegistryNumber";
        // 
        // colFax
        // 
        resources.ApplyResources(colFax, "colFax");
        colFax.ColumnEdit = repositoryItemTextEdit1;
        colFax.FieldName = "Fax";
        colFax.Name = "colFax";
        // 
        // repositoryItemTextEdit1
        // 
        resources.ApplyResources(repositoryItemTextEdit1, "repositoryItemTextEdit1");
        repositoryItemTextEdit1.Mask.ShowPlaceHolders = (bool)resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders");
        repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
        // 
        // colPhone
        // 
        resources.ApplyResources(colPhone, "colPhone");
        colPhone.ColumnEdit = repositoryItemTextEdit2;
        colPhone.FieldName = "Phone";
        colPhone.Name = "colPhone";
        // 
        // repositoryItemTextEdit2
        // 
        resources.ApplyResources(repositoryItemTextEdit2, "repositoryItemTextEdit2");
        repositoryItemTextEdit2.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
        repositoryItemTextEdit2.MaskSettings.Set("MaskManagerSignature", "isOptimistic=False");
        repositoryItemTextEdit2.MaskSettings.Set("mask", "(\\+?(\\d{2} )*\\d{1,2})?");
        repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
        // 
        // colUrl
        // 
        resources.ApplyResources(colUrl, "colUrl");
        colUrl.FieldName = "Url";
        colUrl.Name = "colUrl";
        // 
        // colEmail
        // 
        resources.ApplyResources(colEmail, "colEmail");
        colEmail.FieldName = "Email";
        colEmail.Name = "colEmail";
        // 
        // colCustomerCategory
        // 
        resources.ApplyResources(colCustomerCategory, "colCustomerCategory");
        colCustomerCategory.ColumnEdit = rpiEditCustomerCategory;
        colCustomerCategory.FieldName = "CustomerCategoryId";
        colCustomerCategory.Name = "colCustomerCategory";
        // 
        // rpiEditCustomerCategory
        // 
        resources.ApplyResources(rpiEditCustomerCategory, "rpiEditCustomerCategory");
        rpiEditCustomerCategory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditCustomerCategory.Buttons")) });
        rpiEditCustomerCategory.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("rpiEditCustomerCategory.Columns"), resources.GetString("rpiEditCustomerCategory.Columns1"), (int)resources.GetObject("rpiEditCustomerCategory.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("rpiEditCustomerCategory.Columns3"), resources.GetString("rpiEditCustomerCategory.Columns4"), (bool)resources.GetObject("rpiEditCustomerCategory.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("rpiEditCustomerCategory.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("rpiEditCustomerCategory.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("rpiEditCustomerCategory.Columns8")) });
        rpiEditCustomerCategory.DataSource = bindSrcCustomerCategory;
        rpiEditCustomerCategory.DisplayMember = "Name";
        rpiEditCustomerCategory.Name = "rpiEditCustomerCategory";
        rpiEditCustomerCategory.ShowFooter = false;
        rpiEditCustomerCategory.ShowHeader = false;
        rpiEditCustomerCategory.ValueMember = "Id";
        // 
        // bindSrcCustomerCategory
        // 
        bindSrcCustomerCategory.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.CustomerCategory);
        // 
        // colCustomerSpeciality
        // 
        resources.ApplyResources(colCustomerSpeciality, "colCustomerSpeciality");
        colCustomerSpeciality.ColumnEdit = rpiEditCustomerSpeciality;
        colCustomerSpeciality.FieldName = "CustomerSpecialityId";
        colCustomerSpeciality.Name = "colCustomerSpeciality";
        // 
        // rpiEditCustomerSpeciality
        // 
        resources.ApplyResources(rpiEditCustomerSpeciality, "rpiEditCustomerSpeciality");
        rpiEditCustomerSpeciality.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditCustomerSpeciality.Buttons")) });
        rpiEditCustomerSpeciality.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("rpiEditCustomerSpeciality.Columns"), resources.GetString("rpiEditCustomerSpeciality.Columns1"), (int)resources.GetObject("rpiEditCustomerSpeciality.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("rpiEditCustomerSpeciality.Columns3"), resources.GetString("rpiEditCustomerSpeciality.Columns4"), (bool)resources.GetObject("rpiEditCustomerSpeciality.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("rpiEditCustomerSpeciality.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("rpiEditCustomerSpeciality.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("rpiEditCustomerSpeciality.Columns8")) });
        rpiEditCustomerSpeciality.DataSource = bindSrcCustomerSpeciality;
        rpiEditCustomerSpeciality.DisplayMember = "Name";
        rpiEditCustomerSpeciality.Name = "rpiEditCustomerSpeciality";
        rpiEditCustomerSpeciality.ShowFooter = false;
        rpiEditCustomerSpeciality.ShowHeader = false;
        rpiEditCustomerSpeciality.ValueMember = "Id";
        // 
        // bindSrcCustomerSpeciality
        // 
        bindSrcCustomerSpeciality.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.CustomerSpeciality);
        // 
        // colPersons
        // 
        colPersons.AppearanceCell.Options.UseTextOptions = true;
        colPersons.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        resources.ApplyResources(colPersons, "colPersons");
        colPersons.FieldName = "Persons";
        colPersons.Name = "colPersons";
        colPersons.OptionsColumn.AllowEdit = false;
        colPersons.OptionsColumn.ReadOnly = true;
        // 
        // colVismaCustomerNumber
        // 
        resources.ApplyResources(colVismaCustomerNumber, "colVismaCustomerNumber");
        colVismaCustomerNumber.FieldName = "VismaCustomerNumber";
        colVismaCustomerNumber.Name = "colVismaCustomerNumber";
        colVismaCustomerNumber.OptionsColumn.AllowEdit = false;
        colVismaCustomerNumber.OptionsColumn.ReadOnly = true;
        // 
        // colVismaVendorNumber
        // 
        resources.ApplyResources(colVismaVendorNumber, "colVismaVendorNumber");
        colVismaVendorNumber.FieldName = "VismaVendorNumber";
        colVismaVendorNumber.Name = "colVismaVendorNumber";
        colVismaVendorNumber.OptionsColumn.AllowEdit = false;
        colVismaVendorNumber.OptionsColumn.ReadOnly = true;
        // 
        // xtraTabControl1
        // 
        resources.ApplyResources(xtraTabControl1, "xtraTabControl1");
        xtraTabControl1.Name = "xtraTabControl1";
        xtraTabControl1.SelectedTabPage = xtraTabPage2;
        xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage1, xtraTabPage2 });
        // 
        // xtraTabPage2
        // 
        xtraTabPage2.Controls.Add(grdcCustomerContactsBySpeciality);
        resources.ApplyResources(xtraTabPage2, "xtraTabPage2");
        xtraTabPage2.Name = "xtraTabPage2";
        // 
        // grdcCustomerContactsBySpeciality
        // 
        grdcCustomerContactsBySpeciality.DataSource = bindSrcCustomerContactsBySpeciality;
        resources.ApplyResources(grdcCustomerContactsBySpeciality, "grdcCustomerContactsBySpeciality");
        grdcCustomerContactsBySpeciality.EmbeddedNavigator.Margin = (System.Windows.Forms.Padding)resources.GetObject("grdcCustomerContactsBySpeciality.EmbeddedNavigator.Margin");
        grdcCustomerContactsBySpeciality.MainView = grdvCustomerContactsBySpeciality;
        grdcCustomerContactsBySpeciality.Name = "grdcCustomerContactsBySpeciality";
        grdcCustomerContactsBySpeciality.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { rpiEditCustomerSpeciality2, rpiEditAddressCategory });
        grdcCustomerContactsBySpeciality.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvCustomerContactsBySpeciality });
        // 
        // bindSrcCustomerContactsBySpeciality
        // 
        bindSrcCustomerContactsBySpeciality.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.CustomerContactsBySpeciality);
        // 
        // grdvCustomerContactsBySpeciality
        // 
        grdvCustomerContactsBySpeciality.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colCustomerSpeciality2, colAddressCategory, colAddressSpecifier, colAddressData });
        grdvCustomerContactsBySpeciality.GridControl = grdcCustomerContactsBySpeciality;
        grdvCustomerContactsBySpeciality.Name = "grdvCustomerContactsBySpeciality";
        grdvCustomerContactsBySpeciality.OptionsSelection.MultiSelect = true;
        grdvCustomerContactsBySpeciality.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        grdvCustomerContactsBySpeciality.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
        grdvCustomerContactsBySpeciality.OptionsView.ShowDetailButtons = false;
        grdvCustomerContactsBySpeciality.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(grdvCustomerContactsBySpeciality_InvalidRowException);
        grdvCustomerContactsBySpeciality.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(grdvCustomerContactsBySpeciality_ValidatingEditor);
        // 
        // colCustomerSpeciality2
        // 
        resources.ApplyResources(colCustomerSpeciality2, "colCustomerSpeciality2");
        colCustomerSpeciality2.ColumnEdit = rpiEditCustomerSpeciality2;
        colCustomerSpeciality2.FieldName = "CustomerSpecialityId";
        colCustomerSpeciality2.Name = "colCustomerSpeciality2";
        // 
        // rpiEditCustomerSpeciality2
        // 
        resources.ApplyResources(rpiEditCustomerSpeciality2, "rpiEditCustomerSpeciality2");
        rpiEditCustomerSpeciality2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditCustomerSpeciality2.Buttons")) });
        rpiEditCustomerSpeciality2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("rpiEditCustomerSpeciality2.Columns"), resources.GetString("rpiEditCustomerSpeciality2.Columns1"), (int)resources.GetObject("rpiEditCustomerSpeciality2.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("rpiEditCustomerSpeciality2.Columns3"), resources.GetString("rpiEditCustomerSpeciality2.Columns4"), (bool)resources.GetObject("rpiEditCustomerSpeciality2.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("rpiEditCustomerSpeciality2.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("rpiEditCustomerSpeciality2.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("rpiEditCustomerSpeciality2.Columns8")) });
        rpiEditCustomerSpeciality2.DataSource = bindSrcCustomerSpeciality;
        rpiEditCustomerSpeciality2.DisplayMember = "Name";
        rpiEditCustomerSpeciality2.Name = "rpiEditCustomerSpeciality2";
        rpiEditCustomerSpeciality2.ShowFooter = false;
        rpiEditCustomerSpeciality2.ShowHeader = false;
        rpiEditCustomerSpeciality2.ValueMember = "Id";
        // 
        // colAddressCategory
        // 
        resources.ApplyResources(colAddressCategory, "colAddressCategory");
        colAddressCategory.ColumnEdit = rpiEditAddressCategory;
        colAddressCategory.FieldName = "AddressCategory";
        colAddressCategory.Name = "colAddressCategory";
        // 
        // rpiEditAddressCategory
        // 
        resources.ApplyResources(rpiEditAddressCategory, "rpiEditAddressCategory");
        rpiEditAddressCategory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditAddressCategory.Buttons")) });
        rpiEditAddressCategory.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("rpiEditAddressCategory.Columns"), resources.GetString("rpiEditAddressCategory.Columns1"), (int)resources.GetObject("rpiEditAddressCategory.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("rpiEditAddressCategory.Columns3"), resources.GetString("rpiEditAddressCategory.Columns4"), (bool)resources.GetObject("rpiEditAddressCategory.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("rpiEditAddressCategory.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("rpiEditAddressCategory.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("rpiEditAddressCategory.Columns8")) });
        rpiEditAddressCategory.DataSource = bindSrcAddressCategory;
        rpiEditAddressCategory.DisplayMember = "Text";
        rpiEditAddressCategory.Name = "rpiEditAddressCategory";
        rpiEditAddressCategory.ShowFooter = false;
        rpiEditAddressCategory.ShowHeader = false;
        rpiEditAddressCategory.ValueMember = "Value";
        // 
        // bindSrcAddressCategory
        // 
        bindSrcAddressCategory.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
        // 
        // colAddressSpecifier
        // 
        resources.ApplyResources(colAddressSpecifier, "colAddressSpecifier");
        colAddressSpecifier.FieldName = "AddressSpecifier";
        colAddressSpecifier.Name = "colAddressSpecifier";
        // 
        // colAddressData
        // 
        resources.ApplyResources(colAddressData, "colAddressData");
        colAddressData.FieldName = "AddressData";
        colAddressData.Name = "colAddressData";
        // 
        // xtraTabPage1
        // 
        xtraTabPage1.Controls.Add(grdcCustomerContactPerson);
        resources.ApplyResources(xtraTabPage1, "xtraTabPage1");
        xtraTabPage1.Name = "xtraTabPage1";
        // 
        // grdcCustomerContactPerson
        // 
        grdcCustomerContactPerson.DataSource = bindSrcCustomerContactPerson;
        resources.ApplyResources(grdcCustomerContactPerson, "grdcCustomerContactPerson");
        grdcCustomerContactPerson.EmbeddedNavigator.Margin = (System.Windows.Forms.Padding)resources.GetObject("grdcCustomerContactPerson.EmbeddedNavigator.Margin");
        grdcCustomerContactPerson.MainView = grdvCustomerContactPerson;
        grdcCustomerContactPerson.Name = "grdcCustomerContactPerson";
        grdcCustomerContactPerson.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemTextEdit5, rpiEditCustomerSpeciality3, repositoryItemMemoEdit1 });
        grdcCustomerContactPerson.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvCustomerContactPerson });
        // 
        // bindSrcCustomerContactPerson
        // 
        bindSrcCustomerContactPerson.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.CustomerContactPerson);
        // 
        // grdvCustomerContactPerson
        // 
        grdvCustomerContactPerson.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colFirstname, colLastname, colEmail2, colPhone2, colPosition, colCustomerSpeciality3, colNotes, colAddress2 });
        grdvCustomerContactPerson.GridControl = grdcCustomerContactPerson;
        grdvCustomerContactPerson.Name = "grdvCustomerContactPerson";
        resources.ApplyResources(grdvCustomerContactPerson, "grdvCustomerContactPerson");
        grdvCustomerContactPerson.OptionsSelection.MultiSelect = true;
        grdvCustomerContactPerson.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        grdvCustomerContactPerson.OptionsView.ShowDetailButtons = false;
        grdvCustomerContactPerson.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colLastname, DevExpress.Data.ColumnSortOrder.Ascending) });
        grdvCustomerContactPerson.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(grdvCustomerContactPerson_InvalidRowException);
        grdvCustomerContactPerson.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(grdvCustomerContactPerson_ValidatingEditor);
        // 
        // colFirstname
        // 
        resources.ApplyResources(colFirstname, "colFirstname");
        colFirstname.FieldName = "Firstname";
        colFirstname.Name = "colFirstname";
        // 
        // colLastname
        // 
        resources.ApplyResources(colLastname, "colLastname");
        colLastname.FieldName = "Lastname";
        colLastname.Name = "colLastname";
        // 
        // colEmail2
        // 
        resources.ApplyResources(colEmail2, "colEmail2");
        colEmail2.FieldName = "Email";
        colEmail2.Name = "colEmail2";
        // 
        // colPhone2
        // 
        resources.ApplyResources(colPhone2, "colPhone2");
        colPhone2.ColumnEdit = repositoryItemTextEdit5;
        colPhone2.FieldName = "Phone";
        colPhone2.Name = "colPhone2";
        // 
        // repositoryItemTextEdit5
        // 
        resources.ApplyResources(repositoryItemTextEdit5, "repositoryItemTextEdit5");
        repositoryItemTextEdit5.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
        repositoryItemTextEdit5.MaskSettings.Set("mask", "(\\+?(\\d{2} )*\\d{1,2})?");
        repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
        // 
        // colPosition
        // 
        resources.ApplyResources(colPosition, "colPosition");
        colPosition.FieldName = "Position";
        colPosition.Name = "colPosition";
        // 
        // colCustomerSpeciality3
        // 
        resources.ApplyResources(colCustomerSpeciality3, "colCustomerSpeciality3");
        colCustomerSpeciality3.ColumnEdit = rpiEditCustomerSpeciality3;
        colCustomerSpeciality3.FieldName = "CustomerSpecialityId";
        colCustomerSpeciality3.Name = "colCustomerSpeciality3";
        // 
        // rpiEditCustomerSpeciality3
        // 
        resources.ApplyResources(rpiEditCustomerSpeciality3, "rpiEditCustomerSpeciality3");
        rpiEditCustomerSpeciality3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditCustomerSpeciality3.Buttons")) });
        rpiEditCustomerSpeciality3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("rpiEditCustomerSpeciality3.Columns"), resources.GetString("rpiEditCustomerSpeciality3.Columns1"), (int)resources.GetObject("rpiEditCustomerSpeciality3.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("rpiEditCustomerSpeciality3.Columns3"), resources.GetString("rpiEditCustomerSpeciality3.Columns4"), (bool)resources.GetObject("rpiEditCustomerSpeciality3.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("rpiEditCustomerSpeciality3.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("rpiEditCustomerSpeciality3.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("rpiEditCustomerSpeciality3.Columns8")) });
        rpiEditCustomerSpeciality3.DataSource = bindSrcCustomerSpeciality;
        rpiEditCustomerSpeciality3.DisplayMember = "Name";
        rpiEditCustomerSpeciality3.Name = "rpiEditCustomerSpeciality3";
        rpiEditCustomerSpeciality3.ShowFooter = false;
        rpiEditCustomerSpeciality3.ShowHeader = false;
        rpiEditCustomerSpeciality3.ValueMember = "Id";
        // 
        // colNotes
        // 
        resources.ApplyResources(colNotes, "colNotes");
        colNotes.ColumnEdit = repositoryItemMemoEdit1;
        colNotes.FieldName = "Notes";
        colNotes.Name = "colNotes";
        // 
        // repositoryItemMemoEdit1
        // 
        repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
        // 
        // colAddress2
        // 
        resources.ApplyResources(colAddress2, "colAddress2");
        colAddress2.FieldName = "Address";
        colAddress2.Name = "colAddress2";
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(textEdit4);
        layoutControl1.Controls.Add(textEdit2);
        layoutControl1.Controls.Add(memoEdit6);
        layoutControl1.Controls.Add(memoEdit5);
        layoutControl1.Controls.Add(editVisitZip);
        layoutControl1.Controls.Add(editFax);
        layoutControl1.Controls.Add(memoEdit4);
        layoutControl1.Controls.Add(memoEdit3);
        layoutControl1.Controls.Add(editRegistryNumber);
        layoutControl1.Controls.Add(editZip);
        layoutControl1.Controls.Add(memoEdit2);
        layoutControl1.Controls.Add(memoEdit1);
        layoutControl1.Controls.Add(editUrl);
        layoutControl1.Controls.Add(editName);
        layoutControl1.Controls.Add(editResourceGroup);
        layoutControl1.Controls.Add(editCategory);
        layoutControl1.Controls.Add(editSpeciality);
        layoutControl1.Controls.Add(editCode);
        layoutControl1.Controls.Add(editEmail);
        layoutControl1.Controls.Add(mAINPHONETextEdit);
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = layoutControlGroup1;
        // 
        // textEdit4
        // 
        textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "VisitPlace", true));
        resources.ApplyResources(textEdit4, "textEdit4");
        textEdit4.MenuManager = barManager1;
        textEdit4.Name = "textEdit4";
        textEdit4.StyleController = layoutControl1;
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.DockManager = dockManager1;
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnPrint, barButtonItem1, btnExportXlsx, menuActive, radioActive, radioNotActive, radioAll });
        barManager1.MaxItemId = 10;
        // 
        // bar2
        // 
        bar2.BarName = "Main menu";
        bar2.DockCol = 0;
        bar2.DockRow = 0;
        bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem1), new DevExpress.XtraBars.LinkPersistInfo(btnExportXlsx), new DevExpress.XtraBars.LinkPersistInfo(menuActive) });
        bar2.OptionsBar.AllowQuickCustomization = false;
        bar2.OptionsBar.DisableCustomization = true;
        bar2.OptionsBar.DrawDragBorder = false;
        bar2.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar2, "bar2");
        // 
        // btnPrint
        // 
        resources.ApplyResources(btnPrint, "btnPrint");
        btnPrint.Id = 0;
        btnPrint.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPrint.ImageOptions.Image");
        btnPrint.Name = "btnPrint";
        // 
        // barButtonItem1
        // 
        barButtonItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        resources.ApplyResources(barButtonItem1, "barButtonItem1");
        barButtonItem1.Id = 2;
        barButtonItem1.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem1.ImageOptions.Image");
        barButtonItem1.Name = "barButtonItem1";
        // 
        // btnExportXlsx
        // 
        resources.ApplyResources(btnExportXlsx, "btnExportXlsx");
        btnExportXlsx.Id = 5;
        btnExportXlsx.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnExportXlsx.ImageOptions.Image");
        btnExportXlsx.Name = "btnExportXlsx";
        btnExportXlsx.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // menuActive
        // 
        resources.ApplyResources(menuActive, "menuActive");
        menuActive.Id = 6;
        menuActive.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(radioActive), new DevExpress.XtraBars.LinkPersistInfo(radioNotActive), new DevExpress.XtraBars.LinkPersistInfo(radioAll) });
        menuActive.Name = "menuActive";
        // 
        // radioActive
        // 
        radioActive.BindableChecked = true;
        resources.ApplyResources(radioActive, "radioActive");
        radioActive.Checked = true;
        radioActive.GroupIndex = 1;
        radioActive.Id = 7;
        radioActive.Name = "radioActive";
        // 
        // radioNotActive
        // 
        resources.ApplyResources(radioNotActive, "radioNotActive");
        radioNotActive.GroupIndex = 1;
        radioNotActive.Id = 8;
        radioNotActive.Name = "radioNotActive";
        // 
        // radioAll
        // 
        resources.ApplyResources(radioAll, "radioAll");
        radioAll.GroupIndex = 1;
        radioAll.Id = 9;
        radioAll.Name = "radioAll";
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
        dockManager1.Form = this;
        dockManager1.MenuManager = barManager1;
        dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { panelContainer1 });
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
        "DevExpress.XtraBars.TabFormControl"});
        // 
        // panelContainer1
        // 
        panelContainer1.ActiveChild = dockDetails;
        panelContainer1.Controls.Add(dockDetails);
        panelContainer1.Controls.Add(dockChat);
        panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
        panelContainer1.ID = new System.Guid("90592ab3-9ed5-49fb-96e3-a4c9a5d0fe36");
        resources.ApplyResources(panelContainer1, "panelContainer1");
        panelContainer1.Name = "panelContainer1";
        panelContainer1.OriginalSize = new System.Drawing.Size(300, 200);
        panelContainer1.Tabbed = true;
        panelContainer1.TabsPosition = DevExpress.XtraBars.Docking.TabsPosition.Top;
        panelContainer1.ActiveChildChanged += new DevExpress.XtraBars.Docking.DockPanelEventHandler(panelContainer1_ActiveChildChanged);
        // 
        // dockDetails
        // 
        dockDetails.Controls.Add(dockPanel1_Container);
        dockDetails.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
        dockDetails.ID = new System.Guid("d68c76a1-1aae-43ba-a1b5-e9f5779fd7fb");
        resources.ApplyResources(dockDetails, "dockDetails");
        dockDetails.Name = "dockDetails";
        dockDetails.Options.ShowCloseButton = false;
        dockDetails.OriginalSize = new System.Drawing.Size(291, 672);
        // 
        // dockPanel1_Container
        // 
        dockPanel1_Container.Controls.Add(layoutControl1);
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // dockChat
        // 
        dockChat.Controls.Add(dockPanel2_Container);
        dockChat.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
        dockChat.ID = new System.Guid("60fe869b-66c4-45e5-b7bc-c7739004545c");
        resources.ApplyResources(dockChat, "dockChat");
        dockChat.Name = "dockChat";
        dockChat.OriginalSize = new System.Drawing.Size(291, 672);
        // 
        // dockPanel2_Container
        // 
        resources.ApplyResources(dockPanel2_Container, "dockPanel2_Container");
        dockPanel2_Container.Name = "dockPanel2_Container";
        // 
        // textEdit2
        // 
        textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Place", true));
        resources.ApplyResources(textEdit2, "textEdit2");
        textEdit2.MenuManager = barManager1;
        textEdit2.Name = "textEdit2";
        textEdit2.StyleController = layoutControl1;
        // 
        // memoEdit6
        // 
        memoEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "VisitAddress3", true));
        resources.ApplyResources(memoEdit6, "memoEdit6");
        memoEdit6.MenuManager = barManager1;
        memoEdit6.Name = "memoEdit6";
        memoEdit6.StyleController = layoutControl1;
        // 
        // memoEdit5
        // 
        memoEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "VisitAddress2", true));
        resources.ApplyResources(memoEdit5, "memoEdit5");
        memoEdit5.MenuManager = barManager1;
        memoEdit5.Name = "memoEdit5";
        memoEdit5.StyleController = layoutControl1;
        // 
        // editVisitZip
        // 
        editVisitZip.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "VisitZip", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N0"));
        resources.ApplyResources(editVisitZip, "editVisitZip");
        editVisitZip.Name = "editVisitZip";
        editVisitZip.Properties.Mask.EditMask = resources.GetString("editVisitZip.Properties.Mask.EditMask");
        editVisitZip.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("editVisitZip.Properties.Mask.MaskType");
        editVisitZip.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("editVisitZip.Properties.Mask.ShowPlaceHolders");
        editVisitZip.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("editVisitZip.Properties.Mask.UseMaskAsDisplayFormat");
        editVisitZip.StyleController = layoutControl1;
        // 
        // editFax
        // 
        editFax.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Fax", true));
        resources.ApplyResources(editFax, "editFax");
        editFax.Name = "editFax";
        editFax.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("editFax.Properties.Mask.ShowPlaceHolders");
        editFax.StyleController = layoutControl1;
        // 
        // memoEdit4
        // 
        memoEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "VisitAddress", true));
        resources.ApplyResources(memoEdit4, "memoEdit4");
        memoEdit4.MenuManager = barManager1;
        memoEdit4.Name = "memoEdit4";
        memoEdit4.StyleController = layoutControl1;
        // 
        // memoEdit3
        // 
        memoEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Address3", true));
        resources.ApplyResources(memoEdit3, "memoEdit3");
        memoEdit3.MenuManager = barManager1;
        memoEdit3.Name = "memoEdit3";
        memoEdit3.StyleController = layoutControl1;
        // 
        // editRegistryNumber
        // 
        editRegistryNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "RegistryNumber", true));
        resources.ApplyResources(editRegistryNumber, "editRegistryNumber");
        editRegistryNumber.Name = "editRegistryNumber";
        editRegistryNumber.StyleController = layoutControl1;
        // 
        // editZip
        // 
        editZip.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Zip", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N0"));
        resources.ApplyResources(editZip, "editZip");
        editZip.Name = "editZip";
        editZip.Properties.Mask.EditMask = resources.GetString("editZip.Properties.Mask.EditMask");
        editZip.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("editZip.Properties.Mask.MaskType");
        editZip.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("editZip.Properties.Mask.ShowPlaceHolders");
        editZip.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("editZip.Properties.Mask.UseMaskAsDisplayFormat");
        editZip.StyleController = layoutControl1;
        // 
        // memoEdit2
        // 
        memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Address2", true));
        resources.ApplyResources(memoEdit2, "memoEdit2");
        memoEdit2.MenuManager = barManager1;
        memoEdit2.Name = "memoEdit2";
        memoEdit2.StyleController = layoutControl1;
        // 
        // memoEdit1
        // 
        memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Address", true));
        resources.ApplyResources(memoEdit1, "memoEdit1");
        memoEdit1.MenuManager = barManager1;
        memoEdit1.Name = "memoEdit1";
        memoEdit1.StyleController = layoutControl1;
        // 
        // editUrl
        // 
        editUrl.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Url", true));
        resources.ApplyResources(editUrl, "editUrl");
        editUrl.Name = "editUrl";
        editUrl.StyleController = layoutControl1;
        // 
        // editName
        // 
        editName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Name", true));
        resources.ApplyResources(editName, "editName");
        editName.Name = "editName";
        editName.StyleController = layoutControl1;
        // 
        // editResourceGroup
        // 
        editResourceGroup.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "ResourceGroupId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(editResourceGroup, "editResourceGroup");
        editResourceGroup.Name = "editResourceGroup";
        editResourceGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editResourceGroup.Properties.Buttons")) });
        editResourceGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("editResourceGroup.Properties.Columns"), resources.GetString("editResourceGroup.Properties.Columns1"), (int)resources.GetObject("editResourceGroup.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("editResourceGroup.Properties.Columns3"), resources.GetString("editResourceGroup.Properties.Columns4"), (bool)resources.GetObject("editResourceGroup.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("editResourceGroup.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("editResourceGroup.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("editResourceGroup.Properties.Columns8")) });
        editResourceGroup.Properties.DataSource = bindSrcResourceGroup;
        editResourceGroup.Properties.DisplayMember = "Name";
        editResourceGroup.Properties.ShowFooter = false;
        editResourceGroup.Properties.ShowHeader = false;
        editResourceGroup.Properties.ValueMember = "Id";
        editResourceGroup.StyleController = layoutControl1;
        // 
        // bindSrcResourceGroup
        // 
        bindSrcResourceGroup.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.ResourceGroup);
        // 
        // editCategory
        // 
        editCategory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "CustomerCategoryId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(editCategory, "editCategory");
        editCategory.Name = "editCategory";
        editCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editCategory.Properties.Buttons")),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editCategory.Properties.Buttons1"), resources.GetString("editCategory.Properties.Buttons2"), (int)resources.GetObject("editCategory.Properties.Buttons3"), (bool)resources.GetObject("editCategory.Properties.Buttons4"), (bool)resources.GetObject("editCategory.Properties.Buttons5"), (bool)resources.GetObject("editCategory.Properties.Buttons6"), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("editCategory.Properties.Buttons7"), resources.GetString("editCategory.Properties.Buttons8"), (DevExpress.Utils.SuperToolTip)resources.GetObject("editCategory.Properties.Buttons9"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("editCategory.Properties.Buttons10")),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editCategory.Properties.Buttons11"), resources.GetString("editCategory.Properties.Buttons12"), (int)resources.GetObject("editCategory.Properties.Buttons13"), (bool)resources.GetObject("editCategory.Properties.Buttons14"), (bool)resources.GetObject("editCategory.Properties.Buttons15"), (bool)resources.GetObject("editCategory.Properties.Buttons16"), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("editCategory.Properties.Buttons17"), resources.GetString("editCategory.Properties.Buttons18"), (DevExpress.Utils.SuperToolTip)resources.GetObject("editCategory.Properties.Buttons19"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("editCategory.Properties.Buttons20"))});
        editCategory.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("editCategory.Properties.Columns"), resources.GetString("editCategory.Properties.Columns1"), (int)resources.GetObject("editCategory.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("editCategory.Properties.Columns3"), resources.GetString("editCategory.Properties.Columns4"), (bool)resources.GetObject("editCategory.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("editCategory.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("editCategory.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("editCategory.Properties.Columns8")) });
        editCategory.Properties.DataSource = bindSrcCustomerCategory;
        editCategory.Properties.DisplayMember = "Name";
        editCategory.Properties.ShowFooter = false;
        editCategory.Properties.ShowHeader = false;
        editCategory.Properties.ValueMember = "Id";
        editCategory.StyleController = layoutControl1;
        // 
        // editSpeciality
        // 
        editSpeciality.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "CustomerSpecialityId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(editSpeciality, "editSpeciality");
        editSpeciality.Name = "editSpeciality";
        editSpeciality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editSpeciality.Properties.Buttons")),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editSpeciality.Properties.Buttons1"), resources.GetString("editSpeciality.Properties.Buttons2"), (int)resources.GetObject("editSpeciality.Properties.Buttons3"), (bool)resources.GetObject("editSpeciality.Properties.Buttons4"), (bool)resources.GetObject("editSpeciality.Properties.Buttons5"), (bool)resources.GetObject("editSpeciality.Properties.Buttons6"), editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, resources.GetString("editSpeciality.Properties.Buttons7"), resources.GetString("editSpeciality.Properties.Buttons8"), (DevExpress.Utils.SuperToolTip)resources.GetObject("editSpeciality.Properties.Buttons9"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("editSpeciality.Properties.Buttons10")),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editSpeciality.Properties.Buttons11"), resources.GetString("editSpeciality.Properties.Buttons12"), (int)resources.GetObject("editSpeciality.Properties.Buttons13"), (bool)resources.GetObject("editSpeciality.Properties.Buttons14"), (bool)resources.GetObject("editSpeciality.Properties.Buttons15"), (bool)resources.GetObject("editSpeciality.Properties.Buttons16"), editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, resources.GetString("editSpeciality.Properties.Buttons17"), resources.GetString("editSpeciality.Properties.Buttons18"), (DevExpress.Utils.SuperToolTip)resources.GetObject("editSpeciality.Properties.Buttons19"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("editSpeciality.Properties.Buttons20"))});
        editSpeciality.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("editSpeciality.Properties.Columns"), resources.GetString("editSpeciality.Properties.Columns1"), (int)resources.GetObject("editSpeciality.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("editSpeciality.Properties.Columns3"), resources.GetString("editSpeciality.Properties.Columns4"), (bool)resources.GetObject("editSpeciality.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("editSpeciality.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("editSpeciality.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("editSpeciality.Properties.Columns8")) });
        editSpeciality.Properties.DataSource = bindSrcCustomerSpeciality;
        editSpeciality.Properties.DisplayMember = "Name";
        editSpeciality.Properties.ShowFooter = false;
        editSpeciality.Properties.ShowHeader = false;
        editSpeciality.Properties.ValueMember = "Id";
        editSpeciality.StyleController = layoutControl1;
        // 
        // editCode
        // 
        editCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Code", true));
        resources.ApplyResources(editCode, "editCode");
        editCode.Name = "editCode";
        editCode.StyleController = layoutControl1;
        // 
        // editEmail
        // 
        editEmail.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Email", true));
        resources.ApplyResources(editEmail, "editEmail");
        editEmail.Name = "editEmail";
        editEmail.StyleController = layoutControl1;
        // 
        // mAINPHONETextEdit
        // 
        mAINPHONETextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcCustomer, "Phone", true));
        resources.ApplyResources(mAINPHONETextEdit, "mAINPHONETextEdit");
        mAINPHONETextEdit.Name = "mAINPHONETextEdit";
        mAINPHONETextEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
        mAINPHONETextEdit.Properties.MaskSettings.Set("MaskManagerSignature", "isOptimistic=False");
        mAINPHONETextEdit.Properties.MaskSettings.Set("mask", "(\\+?(\\d{2} )*\\d{1,2})?");
        mAINPHONETextEdit.StyleController = layoutControl1;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup2, layoutControlGroup3, layoutControlGroup4, layoutControlGroup5 });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlGroup1.Size = new System.Drawing.Size(276, 776);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlGroup2
        // 
        layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem6, layoutControlItem7, layoutControlItem8, layoutControlItem9 });
        layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
        layoutControlGroup2.Name = "layoutControlGroup2";
        layoutControlGroup2.Size = new System.Drawing.Size(276, 281);
        layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        resources.ApplyResources(layoutControlGroup2, "layoutControlGroup2");
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = editName;
        layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem1.Size = new System.Drawing.Size(250, 26);
        resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
        layoutControlItem1.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = editCategory;
        layoutControlItem2.Location = new System.Drawing.Point(0, 26);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem2.Size = new System.Drawing.Size(250, 26);
        resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
        layoutControlItem2.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = editSpeciality;
        layoutControlItem3.Location = new System.Drawing.Point(0, 52);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem3.Size = new System.Drawing.Size(250, 26);
        resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
        layoutControlItem3.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = editEmail;
        layoutControlItem4.Location = new System.Drawing.Point(0, 78);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem4.Size = new System.Drawing.Size(250, 26);
        resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
        layoutControlItem4.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.Control = mAINPHONETextEdit;
        layoutControlItem5.Location = new System.Drawing.Point(0, 104);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem5.Size = new System.Drawing.Size(250, 26);
        resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
        layoutControlItem5.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem6
        // 
        layoutControlItem6.Control = editCode;
        layoutControlItem6.Location = new System.Drawing.Point(0, 130);
        layoutControlItem6.Name = "layoutControlItem6";
        layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem6.Size = new System.Drawing.Size(250, 26);
        resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
        layoutControlItem6.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem7
        // 
        layoutControlItem7.Control = editResourceGroup;
        layoutControlItem7.Location = new System.Drawing.Point(0, 156);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem7.Size = new System.Drawing.Size(250, 26);
        resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
        layoutControlItem7.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem8
        // 
        layoutControlItem8.Control = editUrl;
        layoutControlItem8.Location = new System.Drawing.Point(0, 182);
        layoutControlItem8.Name = "layoutControlItem8";
        layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem8.Size = new System.Drawing.Size(250, 26);
        resources.ApplyResources(layoutControlItem8, "layoutControlItem8");
        layoutControlItem8.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem9
        // 
        layoutControlItem9.Control = editFax;
        layoutControlItem9.Location = new System.Drawing.Point(0, 208);
        layoutControlItem9.Name = "layoutControlItem9";
        layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem9.Size = new System.Drawing.Size(250, 26);
        resources.ApplyResources(layoutControlItem9, "layoutControlItem9");
        layoutControlItem9.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlGroup3
        // 
        layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem10 });
        layoutControlGroup3.Location = new System.Drawing.Point(0, 281);
        layoutControlGroup3.Name = "layoutControlGroup3";
        layoutControlGroup3.Size = new System.Drawing.Size(276, 73);
        layoutControlGroup3.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        resources.ApplyResources(layoutControlGroup3, "layoutControlGroup3");
        // 
        // layoutControlItem10
        // 
        layoutControlItem10.Control = editRegistryNumber;
        layoutControlItem10.Location = new System.Drawing.Point(0, 0);
        layoutControlItem10.Name = "layoutControlItem10";
        layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem10.Size = new System.Drawing.Size(250, 26);
        resources.ApplyResources(layoutControlItem10, "layoutControlItem10");
        layoutControlItem10.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlGroup4
        // 
        layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem12, layoutControlItem13, layoutControlItem14, layoutControlItem15, layoutControlItem16 });
        layoutControlGroup4.Location = new System.Drawing.Point(0, 354);
        layoutControlGroup4.Name = "layoutControlGroup4";
        layoutControlGroup4.Size = new System.Drawing.Size(276, 211);
        layoutControlGroup4.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        resources.ApplyResources(layoutControlGroup4, "layoutControlGroup4");
        // 
        // layoutControlItem12
        // 
        layoutControlItem12.AppearanceItemCaption.Options.UseTextOptions = true;
        layoutControlItem12.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        layoutControlItem12.Control = memoEdit1;
        layoutControlItem12.Location = new System.Drawing.Point(0, 0);
        layoutControlItem12.MaxSize = new System.Drawing.Size(0, 46);
        layoutControlItem12.MinSize = new System.Drawing.Size(209, 46);
        layoutControlItem12.Name = "layoutControlItem12";
        layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem12.Size = new System.Drawing.Size(250, 46);
        layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        resources.ApplyResources(layoutControlItem12, "layoutControlItem12");
        layoutControlItem12.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem13
        // 
        layoutControlItem13.AppearanceItemCaption.Options.UseTextOptions = true;
        layoutControlItem13.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        layoutControlItem13.Control = memoEdit2;
        layoutControlItem13.Location = new System.Drawing.Point(0, 46);
        layoutControlItem13.MaxSize = new System.Drawing.Size(0, 46);
        layoutControlItem13.MinSize = new System.Drawing.Size(209, 46);
        layoutControlItem13.Name = "layoutControlItem13";
        layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem13.Size = new System.Drawing.Size(250, 46);
        layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        resources.ApplyResources(layoutControlItem13, "layoutControlItem13");
        layoutControlItem13.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem14
        // 
        layoutControlItem14.AppearanceItemCaption.Options.UseTextOptions = true;
        layoutControlItem14.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        layoutControlItem14.Control = memoEdit3;
        layoutControlItem14.Location = new System.Drawing.Point(0, 92);
        layoutControlItem14.MaxSize = new System.Drawing.Size(0, 46);
        layoutControlItem14.MinSize = new System.Drawing.Size(209, 46);
        layoutControlItem14.Name = "layoutControlItem14";
        layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem14.Size = new System.Drawing.Size(250, 46);
        layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        resources.ApplyResources(layoutControlItem14, "layoutControlItem14");
        layoutControlItem14.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem15
        // 
        layoutControlItem15.Control = editZip;
        layoutControlItem15.Location = new System.Drawing.Point(0, 138);
        layoutControlItem15.Name = "layoutControlItem15";
        layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem15.Size = new System.Drawing.Size(161, 26);
        resources.ApplyResources(layoutControlItem15, "layoutControlItem15");
        layoutControlItem15.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem16
        // 
        layoutControlItem16.Control = textEdit2;
        layoutControlItem16.Location = new System.Drawing.Point(161, 138);
        layoutControlItem16.Name = "layoutControlItem16";
        layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem16.Size = new System.Drawing.Size(89, 26);
        layoutControlItem16.TextVisible = false;
        // 
        // layoutControlGroup5
        // 
        layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem18, layoutControlItem19, layoutControlItem20, layoutControlItem21, layoutControlItem22 });
        layoutControlGroup5.Location = new System.Drawing.Point(0, 565);
        layoutControlGroup5.Name = "layoutControlGroup5";
        layoutControlGroup5.Size = new System.Drawing.Size(276, 211);
        layoutControlGroup5.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        resources.ApplyResources(layoutControlGroup5, "layoutControlGroup5");
        // 
        // layoutControlItem18
        // 
        layoutControlItem18.Control = memoEdit4;
        layoutControlItem18.Location = new System.Drawing.Point(0, 0);
        layoutControlItem18.MaxSize = new System.Drawing.Size(0, 46);
        layoutControlItem18.MinSize = new System.Drawing.Size(209, 46);
        layoutControlItem18.Name = "layoutControlItem18";
        layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem18.Size = new System.Drawing.Size(250, 46);
        layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        resources.ApplyResources(layoutControlItem18, "layoutControlItem18");
        layoutControlItem18.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem19
        // 
        layoutControlItem19.Control = memoEdit5;
        layoutControlItem19.Location = new System.Drawing.Point(0, 46);
        layoutControlItem19.MaxSize = new System.Drawing.Size(0, 46);
        layoutControlItem19.MinSize = new System.Drawing.Size(209, 46);
        layoutControlItem19.Name = "layoutControlItem19";
        layoutControlItem19.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem19.Size = new System.Drawing.Size(250, 46);
        layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        resources.ApplyResources(layoutControlItem19, "layoutControlItem19");
        layoutControlItem19.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem20
        // 
        layoutControlItem20.Control = memoEdit6;
        layoutControlItem20.Location = new System.Drawing.Point(0, 92);
        layoutControlItem20.MaxSize = new System.Drawing.Size(0, 46);
        layoutControlItem20.MinSize = new System.Drawing.Size(209, 46);
        layoutControlItem20.Name = "layoutControlItem20";
        layoutControlItem20.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem20.Size = new System.Drawing.Size(250, 46);
        layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        resources.ApplyResources(layoutControlItem20, "layoutControlItem20");
        layoutControlItem20.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem21
        // 
        layoutControlItem21.Control = editVisitZip;
        layoutControlItem21.Location = new System.Drawing.Point(0, 138);
        layoutControlItem21.Name = "layoutControlItem21";
        layoutControlItem21.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem21.Size = new System.Drawing.Size(161, 26);
        resources.ApplyResources(layoutControlItem21, "layoutControlItem21");
        layoutControlItem21.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem22
        // 
        layoutControlItem22.Control = textEdit4;
        layoutControlItem22.Location = new System.Drawing.Point(161, 138);
        layoutControlItem22.Name = "layoutControlItem22";
        layoutControlItem22.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem22.Size = new System.Drawing.Size(89, 26);
        layoutControlItem22.TextVisible = false;
        // 
        // colIsActive
        // 
        resources.ApplyResources(colIsActive, "colIsActive");
        colIsActive.FieldName = "IsActive";
        colIsActive.Name = "colIsActive";
        // 
        // CustomerView
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        Controls.Add(splitContainerControl1);
        Controls.Add(panelContainer1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        resources.ApplyResources(this, "$this");
        Name = "CustomerView";
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
        splitContainerControl1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
        splitContainerControl1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
        splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdcCustomer).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomer).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdvCustomer).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryZipEdit).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditCustomerCategory).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomerCategory).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditCustomerSpeciality).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomerSpeciality).EndInit();
        ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
        xtraTabControl1.ResumeLayout(false);
        xtraTabPage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdcCustomerContactsBySpeciality).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomerContactsBySpeciality).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdvCustomerContactsBySpeciality).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditCustomerSpeciality2).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditAddressCategory).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAddressCategory).EndInit();
        xtraTabPage1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdcCustomerContactPerson).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomerContactPerson).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdvCustomerContactPerson).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit5).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditCustomerSpeciality3).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)textEdit4.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
        panelContainer1.ResumeLayout(false);
        dockDetails.ResumeLayout(false);
        dockPanel1_Container.ResumeLayout(false);
        dockChat.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)memoEdit6.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)memoEdit5.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editVisitZip.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editFax.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)memoEdit4.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)memoEdit3.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editRegistryNumber.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editZip.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)memoEdit2.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)memoEdit1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editUrl.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editName.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editResourceGroup.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceGroup).EndInit();
        ((System.ComponentModel.ISupportInitialize)editCategory.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editSpeciality.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editCode.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editEmail.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)mAINPHONETextEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem18).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem19).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem20).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem21).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem22).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private DevExpress.XtraGrid.GridControl grdcCustomer;
    private Misazo.MeldeVan.Controls.BindingSourceEx bindSrcCustomer;
    private DevExpress.XtraGrid.Columns.GridColumn colCode;
    private DevExpress.XtraGrid.Columns.GridColumn colAddress;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colRegistryNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colFax;
    private DevExpress.XtraGrid.Columns.GridColumn colPhone;
    private DevExpress.XtraGrid.Columns.GridColumn colUrl;
    private DevExpress.XtraGrid.Columns.GridColumn colZip;
    private DevExpress.XtraGrid.Columns.GridColumn colEmail;
    private DevExpress.XtraGrid.Columns.GridColumn colCustomerCategory;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraEditors.TextEdit editFax;
    private DevExpress.XtraEditors.TextEdit editUrl;
    private DevExpress.XtraEditors.TextEdit editEmail;
    private DevExpress.XtraEditors.TextEdit mAINPHONETextEdit;
    private DevExpress.XtraEditors.TextEdit editName;
    private DevExpress.XtraEditors.TextEdit editCode;
    private DevExpress.XtraEditors.TextEdit editRegistryNumber;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpiEditCustomerCategory;
    private System.Windows.Forms.BindingSource bindSrcCustomerCategory;
    private DevExpress.XtraEditors.LookUpEdit editCategory;
    private DevExpress.XtraGrid.GridControl grdcCustomerContactPerson;
    private Misazo.MeldeVan.Controls.BindingSourceEx bindSrcCustomerContactPerson;
    private DevExpress.XtraGrid.Columns.GridColumn colEmail2;
    private DevExpress.XtraGrid.Columns.GridColumn colFirstname;
    private DevExpress.XtraGrid.Columns.GridColumn colPhone2;
    private DevExpress.XtraGrid.Columns.GridColumn colNotes;
    private DevExpress.XtraGrid.Columns.GridColumn colLastname;
    private DevExpress.XtraGrid.Columns.GridColumn colPosition;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
    private DevExpress.XtraGrid.Columns.GridColumn colPlace;
    private DevExpress.XtraEditors.LookUpEdit editSpeciality;
    private DevExpress.XtraGrid.Columns.GridColumn colCustomerSpeciality;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpiEditCustomerSpeciality;
    private DevExpress.XtraGrid.GridControl grdcCustomerContactsBySpeciality;
    private Misazo.MeldeVan.Controls.BindingSourceEx bindSrcCustomerContactsBySpeciality;
    private DevExpress.XtraGrid.Columns.GridColumn colCustomerSpeciality2;
    private DevExpress.XtraGrid.Columns.GridColumn colAddressCategory;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpiEditCustomerSpeciality2;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpiEditAddressCategory;
    private System.Windows.Forms.BindingSource bindSrcAddressCategory;
    private System.Windows.Forms.BindingSource bindSrcCustomerSpeciality;
    private DevExpress.XtraGrid.Columns.GridColumn colAddressData;
    private DevExpress.XtraGrid.Columns.GridColumn colAddressSpecifier;
    private DevExpress.XtraGrid.Columns.GridColumn colCustomerSpeciality3;
    private DevExpress.XtraGrid.Columns.GridColumn colAddress2;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpiEditCustomerSpeciality3;
    private Misazo.MeldeVan.Controls.ZipEdit editVisitZip;
    private Misazo.MeldeVan.Controls.ZipEdit editZip;
    private System.Windows.Forms.BindingSource bindSrcResourceGroup;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    private DevExpress.XtraEditors.LookUpEdit editResourceGroup;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar2;
    private DevExpress.XtraBars.BarButtonItem btnPrint;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem barButtonItem1;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraEditors.MemoEdit memoEdit1;
    private DevExpress.XtraEditors.MemoEdit memoEdit2;
    private DevExpress.XtraEditors.MemoEdit memoEdit3;
    private DevExpress.XtraEditors.TextEdit textEdit2;
    private DevExpress.XtraEditors.MemoEdit memoEdit4;
    private DevExpress.XtraEditors.MemoEdit memoEdit5;
    private DevExpress.XtraEditors.MemoEdit memoEdit6;
    private DevExpress.XtraEditors.TextEdit textEdit4;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
    private Misazo.MeldeVan.Controls.GridView grdvCustomer;
    private Misazo.MeldeVan.Controls.GridView grdvCustomerContactPerson;
    private Misazo.MeldeVan.Controls.GridView grdvCustomerContactsBySpeciality;
    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel dockDetails;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
    private DevExpress.XtraBars.Docking.DockPanel dockChat;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
    private Misazo.MeldeVan.Controls.RepositoryItemZipEdit repositoryZipEdit;
    private DevExpress.XtraBars.BarButtonItem btnExportXlsx;
    private DevExpress.XtraGrid.Columns.GridColumn colPersons;
    private DevExpress.XtraGrid.Columns.GridColumn colVismaCustomerNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colVismaVendorNumber;
    private DevExpress.XtraBars.BarSubItem menuActive;
    private DevExpress.XtraBars.BarCheckItem radioActive;
    private DevExpress.XtraBars.BarCheckItem radioNotActive;
    private DevExpress.XtraBars.BarCheckItem radioAll;
    private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
}
