using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Services;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor
{
    public partial class SubcontractorView : UserControlWithProgressBar, ISubcontractorView, IViewWithCommand<ISubcontractorViewCommand>
    {
		#region Gui Editor

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(SubcontractorView));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.grdcTender = new DevExpress.XtraGrid.GridControl();
			this.bindSrcTender = new System.Windows.Forms.BindingSource(this.components);
			this.grdvTender = new Misazo.MeldeVan.Controls.GridView();
			this.colSequenceNr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTenderStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiEditTenderStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.bindSrcTenderStatus = new System.Windows.Forms.BindingSource(this.components);
			this.colTenderType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiEditTenderType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.bindSrcTenderType = new System.Windows.Forms.BindingSource(this.components);
			this.colOfferDeadline = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiEditOfferDeadline = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.colAddition = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colProductionCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.editAddtion = new DevExpress.XtraEditors.LookUpEdit();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
			this.btnFirstTender = new DevExpress.XtraBars.BarButtonItem();
			this.btnNewTender = new DevExpress.XtraBars.BarSubItem();
			this.btnEmptyTender = new DevExpress.XtraBars.BarButtonItem();
			this.btnCopyTender = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			this.btnFilterPosts = new DevExpress.XtraBars.BarSubItem();
			this.btnAll = new DevExpress.XtraBars.BarButtonItem();
			this.btnChanged = new DevExpress.XtraBars.BarButtonItem();
			this.btnExpired = new DevExpress.XtraBars.BarButtonItem();
			this.btnSendPriceRequest = new DevExpress.XtraBars.BarButtonItem();
			this.btnSendOrder = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.dockPanel2 = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.repositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
			this.repositoryItemRichEditFontSizeEdit1 = new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit();
			this.richDescription = new Misazo.MeldeVan.Controls.RichEditControlEx();
			this.repositoryItemRichEditStyleEdit1 = new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditStyleEdit();
			this.repositoryItemCheckedComboBoxEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
			this.bindSrcAddtion = new System.Windows.Forms.BindingSource(this.components);
			this.editDeliveryDeadline = new DevExpress.XtraEditors.DateEdit();
			this.editDeliveryAddress = new DevExpress.XtraEditors.TextEdit();
			this.editPhone = new DevExpress.XtraEditors.TextEdit();
			this.bindSrcWorker = new System.Windows.Forms.BindingSource(this.components);
			this.editPlace = new DevExpress.XtraEditors.TextEdit();
			this.editZip = new Misazo.MeldeVan.Controls.ZipEdit();
			this.editEmail = new DevExpress.XtraEditors.TextEdit();
			this.editWorker = new DevExpress.XtraEditors.LookUpEdit();
			this.editOfferDeadline = new DevExpress.XtraEditors.DateEdit();
			this.editName = new DevExpress.XtraEditors.TextEdit();
			this.editTenderType = new DevExpress.XtraEditors.LookUpEdit();
			this.editTenderStatus = new DevExpress.XtraEditors.LookUpEdit();
			this.editSequenceNr = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
			this.grdcSubcontractor = new DevExpress.XtraGrid.GridControl();
			this.bindSrcSubcontractor = new System.Windows.Forms.BindingSource(this.components);
			this.grdvSubcontractor = new Misazo.MeldeVan.Controls.GridView();
			this.colCustomerID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiEditCustomer = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
			this.bindSrcCustomer = new System.Windows.Forms.BindingSource(this.components);
			this.repositoryItemGridLookUpEdit1View = new Misazo.MeldeVan.Controls.GridView();
			this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCustomerCategory = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCustomerSpeciality = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCustomerEmail = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCustomerContactPersonID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiEditCustomerContactPerson = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.bindSrcCustomerContactPerson = new System.Windows.Forms.BindingSource(this.components);
			this.colContactPersionEmail = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInvitationDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiEditOfferDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.colFirstOfferDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiEditReceivedDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.colSecondOfferDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiEditEditedDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiEditComment = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.colMarkupPercent = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOrderNr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHasDocs = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFirstOffer = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLastOffer = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colBudgetCost = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiEditDescription = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.rpiEditNotes = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.riLUE_OfferedUnit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.bindSrcVATRate = new System.Windows.Forms.BindingSource(this.components);
			this.colPostNr3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRequestedUnit3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colUnitCost2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOfferedQuantity3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNotes3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPostID2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colWorkCode3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCostGroup2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOriginalQuantity2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPostCost2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPostNr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colName2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRequestedUnit = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colUnitCost3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOfferedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNote3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOriginalQuantity3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPostCost3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
			this.tabSubcontractor = new DevExpress.XtraTab.XtraTabPage();
			this.tabEvaluation = new DevExpress.XtraTab.XtraTabPage();
			this.tabChangedPosts = new DevExpress.XtraTab.XtraTabPage();
			this.tabTenderDocuments = new DevExpress.XtraTab.XtraTabPage();
			this.tabTenderOrderDocs = new DevExpress.XtraTab.XtraTabPage();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
			this.splitContainerControl1.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
			this.splitContainerControl1.Panel2.SuspendLayout();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdcTender)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcTender)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdvTender)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditTenderStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcTenderStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditTenderType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcTenderType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditOfferDeadline)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditOfferDeadline.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.editAddtion.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
			this.dockPanel2.SuspendLayout();
			this.dockPanel2_Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditFontSizeEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditStyleEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcAddtion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editDeliveryDeadline.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editDeliveryDeadline.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editDeliveryAddress.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editPhone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcWorker)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editPlace.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editZip.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editEmail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editWorker.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editOfferDeadline.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editOfferDeadline.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editTenderType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editTenderStatus.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editSequenceNr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel1)).BeginInit();
			this.splitContainerControl2.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel2)).BeginInit();
			this.splitContainerControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdcSubcontractor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcSubcontractor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdvSubcontractor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditCustomer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcCustomer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditCustomerContactPerson)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcCustomerContactPerson)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditOfferDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditOfferDate.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditReceivedDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditReceivedDate.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditEditedDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditEditedDate.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditComment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditNotes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riLUE_OfferedUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcVATRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
			this.xtraTabControl2.SuspendLayout();
			this.tabSubcontractor.SuspendLayout();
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
			this.splitContainerControl1.Panel1.Controls.Add(this.grdcTender);
			resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
			// 
			// splitContainerControl1.Panel2
			// 
			resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
			this.splitContainerControl1.Panel2.Controls.Add(this.layoutControl1);
			this.splitContainerControl1.SplitterPosition = 200;
			// 
			// grdcTender
			// 
			this.grdcTender.DataSource = this.bindSrcTender;
			resources.ApplyResources(this.grdcTender, "grdcTender");
			this.grdcTender.MainView = this.grdvTender;
			this.grdcTender.Name = "grdcTender";
			this.grdcTender.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiEditTenderStatus,
            this.rpiEditTenderType,
            this.rpiEditOfferDeadline});
			this.grdcTender.ToolTipController = this.toolTipController1;
			this.grdcTender.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvTender});
			// 
			// bindSrcTender
			// 
			this.bindSrcTender.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Tender);
			// 
			// grdvTender
			// 
			this.grdvTender.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSequenceNr,
            this.colName,
            this.colTenderStatus,
            this.colTenderType,
            this.colOfferDeadline,
            this.colAddition,
            this.colProductionCode});
			this.grdvTender.GridControl = this.grdcTender;
			this.grdvTender.IndicatorWidth = 20;
			this.grdvTender.Name = "grdvTender";
			this.grdvTender.OptionsDetail.EnableMasterViewMode = false;
			this.grdvTender.OptionsView.ShowDetailButtons = false;
			this.grdvTender.OptionsView.ShowGroupPanel = false;
			this.grdvTender.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.grdvTender_FocusedColumnChanged);
			this.grdvTender.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grdvTender_CustomColumnDisplayText);
			// 
			// colSequenceNr
			// 
			this.colSequenceNr.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.colSequenceNr.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colSequenceNr, "colSequenceNr");
			this.colSequenceNr.FieldName = "SequenceNr";
			this.colSequenceNr.Name = "colSequenceNr";
			this.colSequenceNr.OptionsColumn.AllowEdit = false;
			this.colSequenceNr.OptionsColumn.ReadOnly = true;
			// 
			// colName
			// 
			resources.ApplyResources(this.colName, "colName");
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			// 
			// colTenderStatus
			// 
			resources.ApplyResources(this.colTenderStatus, "colTenderStatus");
			this.colTenderStatus.ColumnEdit = this.rpiEditTenderStatus;
			this.colTenderStatus.FieldName = "TenderStatus";
			this.colTenderStatus.Name = "colTenderStatus";
			// 
			// rpiEditTenderStatus
			// 
			resources.ApplyResources(this.rpiEditTenderStatus, "rpiEditTenderStatus");
			this.rpiEditTenderStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditTenderStatus.Buttons"))});
			this.rpiEditTenderStatus.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("rpiEditTenderStatus.Columns"))), ((string)(resources.GetObject("rpiEditTenderStatus.Columns1"))), ((int)(resources.GetObject("rpiEditTenderStatus.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("rpiEditTenderStatus.Columns3"))), ((string)(resources.GetObject("rpiEditTenderStatus.Columns4"))), ((bool)(resources.GetObject("rpiEditTenderStatus.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("rpiEditTenderStatus.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rpiEditTenderStatus.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("rpiEditTenderStatus.Columns8"))))});
			this.rpiEditTenderStatus.DataSource = this.bindSrcTenderStatus;
			this.rpiEditTenderStatus.DisplayMember = "Text";
			this.rpiEditTenderStatus.Name = "rpiEditTenderStatus";
			this.rpiEditTenderStatus.ShowFooter = false;
			this.rpiEditTenderStatus.ShowHeader = false;
			this.rpiEditTenderStatus.ValueMember = "Value";
			// 
			// bindSrcTenderStatus
			// 
			this.bindSrcTenderStatus.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
			// 
			// colTenderType
			// 
			this.colTenderType.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.colTenderType.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colTenderType, "colTenderType");
			this.colTenderType.ColumnEdit = this.rpiEditTenderType;
			this.colTenderType.FieldName = "TenderType";
			this.colTenderType.Name = "colTenderType";
			this.colTenderType.OptionsColumn.AllowEdit = false;
			this.colTenderType.OptionsColumn.ReadOnly = true;
			// 
			// rpiEditTenderType
			// 
			resources.ApplyResources(this.rpiEditTenderType, "rpiEditTenderType");
			this.rpiEditTenderType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditTenderType.Buttons"))});
			this.rpiEditTenderType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("rpiEditTenderType.Columns"))), ((string)(resources.GetObject("rpiEditTenderType.Columns1"))), ((int)(resources.GetObject("rpiEditTenderType.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("rpiEditTenderType.Columns3"))), ((string)(resources.GetObject("rpiEditTenderType.Columns4"))), ((bool)(resources.GetObject("rpiEditTenderType.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("rpiEditTenderType.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rpiEditTenderType.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("rpiEditTenderType.Columns8"))))});
			this.rpiEditTenderType.DataSource = this.bindSrcTenderType;
			this.rpiEditTenderType.DisplayMember = "Text";
			this.rpiEditTenderType.Name = "rpiEditTenderType";
			this.rpiEditTenderType.ShowFooter = false;
			this.rpiEditTenderType.ShowHeader = false;
			this.rpiEditTenderType.ValueMember = "Value";
			// 
			// bindSrcTenderType
			// 
			this.bindSrcTenderType.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
			// 
			// colOfferDeadline
			// 
			resources.ApplyResources(this.colOfferDeadline, "colOfferDeadline");
			this.colOfferDeadline.ColumnEdit = this.rpiEditOfferDeadline;
			this.colOfferDeadline.FieldName = "OfferDeadline";
			this.colOfferDeadline.Name = "colOfferDeadline";
			// 
			// rpiEditOfferDeadline
			// 
			resources.ApplyResources(this.rpiEditOfferDeadline, "rpiEditOfferDeadline");
			this.rpiEditOfferDeadline.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditOfferDeadline.Buttons"))});
			this.rpiEditOfferDeadline.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.rpiEditOfferDeadline.Name = "rpiEditOfferDeadline";
			// 
			// colAddition
			// 
			this.colAddition.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.colAddition.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colAddition, "colAddition");
			this.colAddition.FieldName = "AdditionId";
			this.colAddition.Name = "colAddition";
			this.colAddition.OptionsColumn.AllowEdit = false;
			this.colAddition.OptionsColumn.ReadOnly = true;
			// 
			// colProductionCode
			// 
			resources.ApplyResources(this.colProductionCode, "colProductionCode");
			this.colProductionCode.FieldName = "ProductionCode";
			this.colProductionCode.Name = "colProductionCode";
			// 
			// toolTipController1
			// 
			this.toolTipController1.AllowHtmlText = true;
			this.toolTipController1.Appearance.Options.UseTextOptions = true;
			this.toolTipController1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.toolTipController1.AutoPopDelay = 500000;
			this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.editAddtion);
			this.layoutControl1.Controls.Add(this.richDescription);
			this.layoutControl1.Controls.Add(this.editDeliveryDeadline);
			this.layoutControl1.Controls.Add(this.editDeliveryAddress);
			this.layoutControl1.Controls.Add(this.editPhone);
			this.layoutControl1.Controls.Add(this.editPlace);
			this.layoutControl1.Controls.Add(this.editZip);
			this.layoutControl1.Controls.Add(this.editEmail);
			this.layoutControl1.Controls.Add(this.editWorker);
			this.layoutControl1.Controls.Add(this.editOfferDeadline);
			this.layoutControl1.Controls.Add(this.editName);
			this.layoutControl1.Controls.Add(this.editTenderType);
			this.layoutControl1.Controls.Add(this.editTenderStatus);
			this.layoutControl1.Controls.Add(this.editSequenceNr);
			resources.ApplyResources(this.layoutControl1, "layoutControl1");
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			// 
			// editAddtion
			// 
			this.editAddtion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTender, "AdditionId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.editAddtion, "editAddtion");
			this.editAddtion.MenuManager = this.barManager1;
			this.editAddtion.Name = "editAddtion";
			this.editAddtion.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
			this.editAddtion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editAddtion.Properties.Buttons"))});
			this.editAddtion.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("editAddtion.Properties.Columns"))), ((string)(resources.GetObject("editAddtion.Properties.Columns1")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("editAddtion.Properties.Columns2"))), ((string)(resources.GetObject("editAddtion.Properties.Columns3")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("editAddtion.Properties.Columns4"))), ((string)(resources.GetObject("editAddtion.Properties.Columns5")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("editAddtion.Properties.Columns6"))), ((string)(resources.GetObject("editAddtion.Properties.Columns7")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("editAddtion.Properties.Columns8"))), ((string)(resources.GetObject("editAddtion.Properties.Columns9"))), ((int)(resources.GetObject("editAddtion.Properties.Columns10"))), ((DevExpress.Utils.FormatType)(resources.GetObject("editAddtion.Properties.Columns11"))), ((string)(resources.GetObject("editAddtion.Properties.Columns12"))), ((bool)(resources.GetObject("editAddtion.Properties.Columns13"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("editAddtion.Properties.Columns14"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editAddtion.Properties.Columns15"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("editAddtion.Properties.Columns16"))))});
			this.editAddtion.Properties.DataSource = this.bindSrcAddtion;
			this.editAddtion.Properties.DisplayMember = "Fullname";
			this.editAddtion.Properties.ValueMember = "Id";
			this.editAddtion.StyleController = this.layoutControl1;
			// 
			// barManager1
			// 
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.DockManager = this.dockManager1;
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnPrint,
            this.btnEmptyTender,
            this.barButtonItem2,
            this.btnFilterPosts,
            this.btnAll,
            this.btnChanged,
            this.btnExpired,
            this.btnSendPriceRequest,
            this.btnSendOrder,
            this.btnNewTender,
            this.btnCopyTender,
            this.btnFirstTender});
			this.barManager1.MaxItemId = 84;
			this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemFontEdit1,
            this.repositoryItemRichEditFontSizeEdit1,
            this.repositoryItemRichEditStyleEdit1,
            this.repositoryItemCheckedComboBoxEdit1});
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
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFirstTender),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewTender),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFilterPosts),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSendPriceRequest),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSendOrder)});
			this.bar2.OptionsBar.AllowQuickCustomization = false;
			this.bar2.OptionsBar.DisableCustomization = true;
			this.bar2.OptionsBar.DrawDragBorder = false;
			this.bar2.OptionsBar.MultiLine = true;
			this.bar2.OptionsBar.UseWholeRow = true;
			resources.ApplyResources(this.bar2, "bar2");
			// 
			// btnPrint
			// 
			resources.ApplyResources(this.btnPrint, "btnPrint");
			this.btnPrint.Id = 0;
			this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
			this.btnPrint.Name = "btnPrint";
			// 
			// btnFirstTender
			// 
			resources.ApplyResources(this.btnFirstTender, "btnFirstTender");
			this.btnFirstTender.Id = 83;
			this.btnFirstTender.Name = "btnFirstTender";
			this.btnFirstTender.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// btnNewTender
			// 
			resources.ApplyResources(this.btnNewTender, "btnNewTender");
			this.btnNewTender.Id = 81;
			this.btnNewTender.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEmptyTender),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyTender)});
			this.btnNewTender.Name = "btnNewTender";
			// 
			// btnEmptyTender
			// 
			resources.ApplyResources(this.btnEmptyTender, "btnEmptyTender");
			this.btnEmptyTender.Id = 1;
			this.btnEmptyTender.Name = "btnEmptyTender";
			this.btnEmptyTender.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEmptyTender_ItemClick);
			// 
			// btnCopyTender
			// 
			resources.ApplyResources(this.btnCopyTender, "btnCopyTender");
			this.btnCopyTender.Id = 82;
			this.btnCopyTender.Name = "btnCopyTender";
			this.btnCopyTender.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopyTender_ItemClick);
			// 
			// barButtonItem2
			// 
			this.barButtonItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
			this.barButtonItem2.Id = 62;
			this.barButtonItem2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.ImageOptions.Image")));
			this.barButtonItem2.Name = "barButtonItem2";
			this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
			// 
			// btnFilterPosts
			// 
			resources.ApplyResources(this.btnFilterPosts, "btnFilterPosts");
			this.btnFilterPosts.Id = 68;
			this.btnFilterPosts.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnChanged),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExpired)});
			this.btnFilterPosts.Name = "btnFilterPosts";
			// 
			// btnAll
			// 
			resources.ApplyResources(this.btnAll, "btnAll");
			this.btnAll.Id = 70;
			this.btnAll.Name = "btnAll";
			this.btnAll.Tag = "ALL";
			this.btnAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFilterPosts_ItemClick);
			// 
			// btnChanged
			// 
			resources.ApplyResources(this.btnChanged, "btnChanged");
			this.btnChanged.Id = 71;
			this.btnChanged.Name = "btnChanged";
			this.btnChanged.Tag = "CHANGED";
			this.btnChanged.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFilterPosts_ItemClick);
			// 
			// btnExpired
			// 
			resources.ApplyResources(this.btnExpired, "btnExpired");
			this.btnExpired.Id = 72;
			this.btnExpired.Name = "btnExpired";
			this.btnExpired.Tag = "EXPIRED";
			this.btnExpired.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFilterPosts_ItemClick);
			// 
			// btnSendPriceRequest
			// 
			resources.ApplyResources(this.btnSendPriceRequest, "btnSendPriceRequest");
			this.btnSendPriceRequest.Id = 77;
			this.btnSendPriceRequest.Name = "btnSendPriceRequest";
			this.btnSendPriceRequest.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSendPriceRequest_ItemClick);
			// 
			// btnSendOrder
			// 
			resources.ApplyResources(this.btnSendOrder, "btnSendOrder");
			this.btnSendOrder.Id = 79;
			this.btnSendOrder.Name = "btnSendOrder";
			this.btnSendOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSendOrder_ItemClick);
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
			this.dockManager1.Form = this;
			this.dockManager1.MenuManager = this.barManager1;
			this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel2});
			this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
			// 
			// dockPanel2
			// 
			this.dockPanel2.Controls.Add(this.dockPanel2_Container);
			this.dockPanel2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
			this.dockPanel2.ID = new System.Guid("5fd762c1-7cf6-452e-a6e1-bab116e90739");
			resources.ApplyResources(this.dockPanel2, "dockPanel2");
			this.dockPanel2.Name = "dockPanel2";
			this.dockPanel2.Options.ShowCloseButton = false;
			this.dockPanel2.OriginalSize = new System.Drawing.Size(350, 200);
			this.dockPanel2.SavedIndex = 0;
			// 
			// dockPanel2_Container
			// 
			this.dockPanel2_Container.Controls.Add(this.splitContainerControl1);
			resources.ApplyResources(this.dockPanel2_Container, "dockPanel2_Container");
			this.dockPanel2_Container.Name = "dockPanel2_Container";
			// 
			// repositoryItemFontEdit1
			// 
			resources.ApplyResources(this.repositoryItemFontEdit1, "repositoryItemFontEdit1");
			this.repositoryItemFontEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemFontEdit1.Buttons"))});
			this.repositoryItemFontEdit1.Name = "repositoryItemFontEdit1";
			// 
			// repositoryItemRichEditFontSizeEdit1
			// 
			resources.ApplyResources(this.repositoryItemRichEditFontSizeEdit1, "repositoryItemRichEditFontSizeEdit1");
			this.repositoryItemRichEditFontSizeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemRichEditFontSizeEdit1.Buttons"))});
			this.repositoryItemRichEditFontSizeEdit1.Control = this.richDescription;
			this.repositoryItemRichEditFontSizeEdit1.Name = "repositoryItemRichEditFontSizeEdit1";
			// 
			// richDescription
			// 
			this.richDescription.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
			resources.ApplyResources(this.richDescription, "richDescription");
			this.richDescription.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
			this.richDescription.MenuManager = this.barManager1;
			this.richDescription.Modified = true;
			this.richDescription.Name = "richDescription";
			this.richDescription.Options.Export.Rtf.ExportTheme = false;
            this.richDescription.Title = null;
			// 
			// repositoryItemRichEditStyleEdit1
			// 
			resources.ApplyResources(this.repositoryItemRichEditStyleEdit1, "repositoryItemRichEditStyleEdit1");
			this.repositoryItemRichEditStyleEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemRichEditStyleEdit1.Buttons"))});
			this.repositoryItemRichEditStyleEdit1.Control = this.richDescription;
			this.repositoryItemRichEditStyleEdit1.Name = "repositoryItemRichEditStyleEdit1";
			// 
			// repositoryItemCheckedComboBoxEdit1
			// 
			resources.ApplyResources(this.repositoryItemCheckedComboBoxEdit1, "repositoryItemCheckedComboBoxEdit1");
			this.repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemCheckedComboBoxEdit1.Buttons"))});
			this.repositoryItemCheckedComboBoxEdit1.DisplayMember = "CustomerName";
			this.repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";
			this.repositoryItemCheckedComboBoxEdit1.SelectAllItemVisible = false;
			this.repositoryItemCheckedComboBoxEdit1.ShowButtons = false;
			this.repositoryItemCheckedComboBoxEdit1.ShowPopupCloseButton = false;
			this.repositoryItemCheckedComboBoxEdit1.ValueMember = "Id";
			// 
			// bindSrcAddtion
			// 
			this.bindSrcAddtion.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Addition);
			// 
			// editDeliveryDeadline
			// 
			resources.ApplyResources(this.editDeliveryDeadline, "editDeliveryDeadline");
			this.editDeliveryDeadline.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTender, "DeliveryDeadline", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null, "d"));
			this.editDeliveryDeadline.MenuManager = this.barManager1;
			this.editDeliveryDeadline.Name = "editDeliveryDeadline";
			this.editDeliveryDeadline.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editDeliveryDeadline.Properties.Buttons"))});
			this.editDeliveryDeadline.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.editDeliveryDeadline.StyleController = this.layoutControl1;
			// 
			// editDeliveryAddress
			// 
			resources.ApplyResources(this.editDeliveryAddress, "editDeliveryAddress");
			this.editDeliveryAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTender, "DeliveryAddress", true));
			this.editDeliveryAddress.MenuManager = this.barManager1;
			this.editDeliveryAddress.Name = "editDeliveryAddress";
			this.editDeliveryAddress.StyleController = this.layoutControl1;
			// 
			// editPhone
			// 
			resources.ApplyResources(this.editPhone, "editPhone");
			this.editPhone.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcWorker, "Phone", true));
			this.editPhone.MenuManager = this.barManager1;
			this.editPhone.Name = "editPhone";
			this.editPhone.StyleController = this.layoutControl1;
			// 
			// bindSrcWorker
			// 
			this.bindSrcWorker.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Worker);
			// 
			// editPlace
			// 
			resources.ApplyResources(this.editPlace, "editPlace");
			this.editPlace.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTender, "Place", true));
			this.editPlace.MenuManager = this.barManager1;
			this.editPlace.Name = "editPlace";
			this.editPlace.StyleController = this.layoutControl1;
			// 
			// editZip
			// 
			this.editZip.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTender, "Zip", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N0"));
			resources.ApplyResources(this.editZip, "editZip");
			this.editZip.MenuManager = this.barManager1;
			this.editZip.Name = "editZip";
			this.editZip.Properties.Mask.EditMask = resources.GetString("editZip.Properties.Mask.EditMask");
			this.editZip.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editZip.Properties.Mask.MaskType")));
			this.editZip.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editZip.Properties.Mask.ShowPlaceHolders")));
			this.editZip.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editZip.Properties.Mask.UseMaskAsDisplayFormat")));
			this.editZip.StyleController = this.layoutControl1;
			// 
			// editEmail
			// 
			resources.ApplyResources(this.editEmail, "editEmail");
			this.editEmail.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcWorker, "Email", true));
			this.editEmail.Name = "editEmail";
			this.editEmail.StyleController = this.layoutControl1;
			// 
			// editWorker
			// 
			resources.ApplyResources(this.editWorker, "editWorker");
			this.editWorker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTender, "WorkerId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.editWorker.MenuManager = this.barManager1;
			this.editWorker.Name = "editWorker";
			this.editWorker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editWorker.Properties.Buttons")),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editWorker.Properties.Buttons1"))});
			this.editWorker.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("editWorker.Properties.Columns"))), ((string)(resources.GetObject("editWorker.Properties.Columns1"))), ((int)(resources.GetObject("editWorker.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("editWorker.Properties.Columns3"))), ((string)(resources.GetObject("editWorker.Properties.Columns4"))), ((bool)(resources.GetObject("editWorker.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("editWorker.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editWorker.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("editWorker.Properties.Columns8"))))});
			this.editWorker.Properties.DataSource = this.bindSrcWorker;
			this.editWorker.Properties.DisplayMember = "FullName";
			this.editWorker.Properties.ShowFooter = false;
			this.editWorker.Properties.ShowHeader = false;
			this.editWorker.Properties.ValueMember = "Id";
			this.editWorker.StyleController = this.layoutControl1;
			this.editWorker.EditValueChanged += new System.EventHandler(this.editWorker_EditValueChanged);
			// 
			// editOfferDeadline
			// 
			resources.ApplyResources(this.editOfferDeadline, "editOfferDeadline");
			this.editOfferDeadline.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTender, "OfferDeadline", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.editOfferDeadline.Name = "editOfferDeadline";
			this.editOfferDeadline.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editOfferDeadline.Properties.Buttons"))});
			this.editOfferDeadline.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.editOfferDeadline.StyleController = this.layoutControl1;
			// 
			// editName
			// 
			resources.ApplyResources(this.editName, "editName");
			this.editName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTender, "Name", true));
			this.editName.Name = "editName";
			this.editName.StyleController = this.layoutControl1;
			// 
			// editTenderType
			// 
			resources.ApplyResources(this.editTenderType, "editTenderType");
			this.editTenderType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTender, "TenderType", true));
			this.editTenderType.Name = "editTenderType";
			this.editTenderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editTenderType.Properties.Buttons"))});
			this.editTenderType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("editTenderType.Properties.Columns"))), ((string)(resources.GetObject("editTenderType.Properties.Columns1"))), ((int)(resources.GetObject("editTenderType.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("editTenderType.Properties.Columns3"))), ((string)(resources.GetObject("editTenderType.Properties.Columns4"))), ((bool)(resources.GetObject("editTenderType.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("editTenderType.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editTenderType.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("editTenderType.Properties.Columns8"))))});
			this.editTenderType.Properties.DataSource = this.bindSrcTenderType;
			this.editTenderType.Properties.DisplayMember = "Text";
			this.editTenderType.Properties.ShowFooter = false;
			this.editTenderType.Properties.ShowHeader = false;
			this.editTenderType.Properties.ValueMember = "Value";
			this.editTenderType.StyleController = this.layoutControl1;
			// 
			// editTenderStatus
			// 
			resources.ApplyResources(this.editTenderStatus, "editTenderStatus");
			this.editTenderStatus.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTender, "TenderStatus", true));
			this.editTenderStatus.Name = "editTenderStatus";
			this.editTenderStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editTenderStatus.Properties.Buttons"))});
			this.editTenderStatus.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("editTenderStatus.Properties.Columns"))), ((string)(resources.GetObject("editTenderStatus.Properties.Columns1"))), ((int)(resources.GetObject("editTenderStatus.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("editTenderStatus.Properties.Columns3"))), ((string)(resources.GetObject("editTenderStatus.Properties.Columns4"))), ((bool)(resources.GetObject("editTenderStatus.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("editTenderStatus.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editTenderStatus.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("editTenderStatus.Properties.Columns8"))))});
			this.editTenderStatus.Properties.DataSource = this.bindSrcTenderStatus;
			this.editTenderStatus.Properties.DisplayMember = "Text";
			this.editTenderStatus.Properties.ShowFooter = false;
			this.editTenderStatus.Properties.ShowHeader = false;
			this.editTenderStatus.Properties.ValueMember = "Value";
			this.editTenderStatus.StyleController = this.layoutControl1;
			// 
			// editSequenceNr
			// 
			resources.ApplyResources(this.editSequenceNr, "editSequenceNr");
			this.editSequenceNr.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTender, "SequenceNr", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.editSequenceNr.Name = "editSequenceNr";
			this.editSequenceNr.Properties.ReadOnly = true;
			this.editSequenceNr.StyleController = this.layoutControl1;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup4,
            this.layoutControlGroup5});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(343, 637);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlGroup2
			// 
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem10});
			this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup2.Name = "layoutControlGroup2";
			this.layoutControlGroup2.Size = new System.Drawing.Size(343, 201);
			resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.editSequenceNr;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
			this.layoutControlItem1.Size = new System.Drawing.Size(319, 26);
			resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
			this.layoutControlItem1.TextSize = new System.Drawing.Size(83, 13);
			//
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.editName;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 52);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
			this.layoutControlItem2.Size = new System.Drawing.Size(319, 26);
			resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
			this.layoutControlItem2.TextSize = new System.Drawing.Size(83, 13);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.editTenderStatus;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 78);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
			this.layoutControlItem3.Size = new System.Drawing.Size(319, 26);
			resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
			this.layoutControlItem3.TextSize = new System.Drawing.Size(83, 13);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.editTenderType;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 104);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
			this.layoutControlItem4.Size = new System.Drawing.Size(319, 26);
			resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
			this.layoutControlItem4.TextSize = new System.Drawing.Size(83, 13);
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.editOfferDeadline;
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 130);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
			this.layoutControlItem5.Size = new System.Drawing.Size(319, 26);
			resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
			this.layoutControlItem5.TextSize = new System.Drawing.Size(83, 13);
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Control = this.editAddtion;
			this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
			this.layoutControlItem10.Size = new System.Drawing.Size(319, 26);
			resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
			this.layoutControlItem10.TextSize = new System.Drawing.Size(83, 13);
			// 
			// layoutControlGroup3
			// 
			this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8});
			this.layoutControlGroup3.Location = new System.Drawing.Point(0, 201);
			this.layoutControlGroup3.Name = "layoutControlGroup3";
			this.layoutControlGroup3.Size = new System.Drawing.Size(343, 123);
			resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.editWorker;
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
			this.layoutControlItem6.Size = new System.Drawing.Size(319, 26);
			resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
			this.layoutControlItem6.TextSize = new System.Drawing.Size(83, 13);
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.editEmail;
			this.layoutControlItem7.Location = new System.Drawing.Point(0, 26);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
			this.layoutControlItem7.Size = new System.Drawing.Size(319, 26);
			resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
			this.layoutControlItem7.TextSize = new System.Drawing.Size(83, 13);
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.editPhone;
			this.layoutControlItem8.Location = new System.Drawing.Point(0, 52);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
			this.layoutControlItem8.Size = new System.Drawing.Size(319, 26);
			resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
			this.layoutControlItem8.TextSize = new System.Drawing.Size(83, 13);
			// 
			// layoutControlGroup4
			// 
			this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem16});
			this.layoutControlGroup4.Location = new System.Drawing.Point(0, 324);
			this.layoutControlGroup4.Name = "layoutControlGroup4";
			this.layoutControlGroup4.Size = new System.Drawing.Size(343, 123);
			resources.ApplyResources(this.layoutControlGroup4, "layoutControlGroup4");
			// 
			// layoutControlItem14
			// 
			this.layoutControlItem14.Control = this.editPlace;
			this.layoutControlItem14.Location = new System.Drawing.Point(180, 26);
			this.layoutControlItem14.Name = "layoutControlItem14";
			this.layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
			this.layoutControlItem14.Size = new System.Drawing.Size(139, 26);
			resources.ApplyResources(this.layoutControlItem14, "layoutControlItem14");
			this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem14.TextVisible = false;
			// 
			// layoutControlItem12
			// 
			this.layoutControlItem12.Control = this.editDeliveryAddress;
			this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem12.Name = "layoutControlItem12";
			this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
			this.layoutControlItem12.Size = new System.Drawing.Size(319, 26);
			resources.ApplyResources(this.layoutControlItem12, "layoutControlItem12");
			this.layoutControlItem12.TextSize = new System.Drawing.Size(83, 13);
			// 
			// layoutControlItem13
			// 
			this.layoutControlItem13.Control = this.editZip;
			this.layoutControlItem13.Location = new System.Drawing.Point(0, 26);
			this.layoutControlItem13.Name = "layoutControlItem13";
			this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
			this.layoutControlItem13.Size = new System.Drawing.Size(180, 26);
			resources.ApplyResources(this.layoutControlItem13, "layoutControlItem13");
			this.layoutControlItem13.TextSize = new System.Drawing.Size(83, 13);
			// 
			// layoutControlItem16
			// 
			this.layoutControlItem16.Control = this.editDeliveryDeadline;
			this.layoutControlItem16.Location = new System.Drawing.Point(0, 52);
			this.layoutControlItem16.Name = "layoutControlItem16";
			this.layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
			this.layoutControlItem16.Size = new System.Drawing.Size(319, 26);
			resources.ApplyResources(this.layoutControlItem16, "layoutControlItem16");
			this.layoutControlItem16.TextSize = new System.Drawing.Size(83, 13);
			// 
			// layoutControlGroup5
			// 
			this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9});
			this.layoutControlGroup5.Location = new System.Drawing.Point(0, 447);
			this.layoutControlGroup5.Name = "layoutControlGroup5";
			this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
			this.layoutControlGroup5.Size = new System.Drawing.Size(343, 190);
			resources.ApplyResources(this.layoutControlGroup5, "layoutControlGroup5");
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.richDescription;
			this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem9.MinSize = new System.Drawing.Size(104, 64);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
			this.layoutControlItem9.Size = new System.Drawing.Size(337, 163);
			this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem9.TextVisible = false;
			// 
			// splitContainerControl2
			// 
			resources.ApplyResources(this.splitContainerControl2, "splitContainerControl2");
			this.splitContainerControl2.Horizontal = false;
			this.splitContainerControl2.Name = "splitContainerControl2";
			// 
			// splitContainerControl2.Panel1
			// 
			this.splitContainerControl2.Panel1.Controls.Add(this.grdcSubcontractor);
			resources.ApplyResources(this.splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
			// 
			// splitContainerControl2.Panel2
			// 
			resources.ApplyResources(this.splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
			this.splitContainerControl2.SplitterPosition = 209;
			// 
			// grdcSubcontractor
			// 
			this.grdcSubcontractor.DataSource = this.bindSrcSubcontractor;
			resources.ApplyResources(this.grdcSubcontractor, "grdcSubcontractor");
			this.grdcSubcontractor.MainView = this.grdvSubcontractor;
			this.grdcSubcontractor.MenuManager = this.barManager1;
			this.grdcSubcontractor.Name = "grdcSubcontractor";
			this.grdcSubcontractor.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiEditCustomerContactPerson,
            this.rpiEditOfferDate,
            this.rpiEditReceivedDate,
            this.rpiEditEditedDate,
            this.rpiEditComment,
            this.rpiEditDescription,
            this.rpiEditNotes,
            this.rpiEditCustomer});
			this.grdcSubcontractor.ShowOnlyPredefinedDetails = true;
			this.grdcSubcontractor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvSubcontractor});
			// 
			// bindSrcSubcontractor
			// 
			this.bindSrcSubcontractor.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Subcontractor);
			// 
			// grdvSubcontractor
			// 
			this.grdvSubcontractor.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCustomerID,
            this.colCustomerEmail,
            this.colCustomerContactPersonID,
            this.colContactPersionEmail,
            this.colInvitationDate,
            this.colFirstOfferDate,
            this.colSecondOfferDate,
            this.colNotes,
            this.colMarkupPercent,
            this.colOrderNr,
            this.colHasDocs,
            this.colFirstOffer,
            this.colLastOffer,
            this.colBudgetCost});
			this.grdvSubcontractor.DetailVerticalIndent = 10;
			this.grdvSubcontractor.GridControl = this.grdcSubcontractor;
			this.grdvSubcontractor.Name = "grdvSubcontractor";
			this.grdvSubcontractor.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;
			this.grdvSubcontractor.OptionsDetail.ShowDetailTabs = false;
			this.grdvSubcontractor.OptionsSelection.MultiSelect = true;
			this.grdvSubcontractor.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.grdvSubcontractor.OptionsView.ShowGroupPanel = false;
			this.grdvSubcontractor.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCustomerID, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.grdvSubcontractor.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdvSubcontractor_CustomDrawCell);
			this.grdvSubcontractor.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grdvSubcontractor_CustomRowCellEdit);
			this.grdvSubcontractor.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.grdvSubcontractor_ShowingEditor);
			this.grdvSubcontractor.ShownEditor += new System.EventHandler(this.grdvSubcontractor_ShownEditor);
			// 
			// colCustomerID
			// 
			resources.ApplyResources(this.colCustomerID, "colCustomerID");
			this.colCustomerID.ColumnEdit = this.rpiEditCustomer;
			this.colCustomerID.FieldName = "CustomerId";
			this.colCustomerID.Name = "colCustomerID";
			this.colCustomerID.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
			// 
			// rpiEditCustomer
			// 
			resources.ApplyResources(this.rpiEditCustomer, "rpiEditCustomer");
			this.rpiEditCustomer.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
			this.rpiEditCustomer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditCustomer.Buttons")),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditCustomer.Buttons1"))});
			this.rpiEditCustomer.DataSource = this.bindSrcCustomer;
			this.rpiEditCustomer.DisplayMember = "Name";
			this.rpiEditCustomer.Name = "rpiEditCustomer";
			this.rpiEditCustomer.PopupView = this.repositoryItemGridLookUpEdit1View;
			this.rpiEditCustomer.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.rpiEditCustomer.ValueMember = "Id";
			// 
			// bindSrcCustomer
			// 
			this.bindSrcCustomer.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Customer);
			// 
			// repositoryItemGridLookUpEdit1View
			// 
			this.repositoryItemGridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName1,
            this.colCustomerCategory,
            this.colCustomerSpeciality});
			this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
			this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.repositoryItemGridLookUpEdit1View.OptionsView.ShowDetailButtons = false;
			this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
			// 
			// colName1
			// 
			resources.ApplyResources(this.colName1, "colName1");
			this.colName1.FieldName = "Name";
			this.colName1.Name = "colName1";
			// 
			// colCustomerCategory
			// 
			resources.ApplyResources(this.colCustomerCategory, "colCustomerCategory");
			this.colCustomerCategory.FieldName = "CustomerCategoryId";
			this.colCustomerCategory.Name = "colCustomerCategory";
			// 
			// colCustomerSpeciality
			// 
			resources.ApplyResources(this.colCustomerSpeciality, "colCustomerSpeciality");
			this.colCustomerSpeciality.FieldName = "CustomerSpecialityId";
			this.colCustomerSpeciality.Name = "colCustomerSpeciality";
			// 
			// colCustomerEmail
			// 
			resources.ApplyResources(this.colCustomerEmail, "colCustomerEmail");
			this.colCustomerEmail.FieldName = "colCustomerEmail";
			this.colCustomerEmail.Name = "colCustomerEmail";
			this.colCustomerEmail.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// colCustomerContactPersonID
			// 
			resources.ApplyResources(this.colCustomerContactPersonID, "colCustomerContactPersonID");
			this.colCustomerContactPersonID.ColumnEdit = this.rpiEditCustomerContactPerson;
			this.colCustomerContactPersonID.FieldName = "CustomerContactPersonId";
			this.colCustomerContactPersonID.Name = "colCustomerContactPersonID";
			// 
			// rpiEditCustomerContactPerson
			// 
			resources.ApplyResources(this.rpiEditCustomerContactPerson, "rpiEditCustomerContactPerson");
			this.rpiEditCustomerContactPerson.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditCustomerContactPerson.Buttons")),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditCustomerContactPerson.Buttons1"))});
			this.rpiEditCustomerContactPerson.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("rpiEditCustomerContactPerson.Columns"))), ((string)(resources.GetObject("rpiEditCustomerContactPerson.Columns1"))), ((int)(resources.GetObject("rpiEditCustomerContactPerson.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("rpiEditCustomerContactPerson.Columns3"))), ((string)(resources.GetObject("rpiEditCustomerContactPerson.Columns4"))), ((bool)(resources.GetObject("rpiEditCustomerContactPerson.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("rpiEditCustomerContactPerson.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("rpiEditCustomerContactPerson.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("rpiEditCustomerContactPerson.Columns8"))))});
			this.rpiEditCustomerContactPerson.DataSource = this.bindSrcCustomerContactPerson;
			this.rpiEditCustomerContactPerson.DisplayMember = "FullName";
			this.rpiEditCustomerContactPerson.Name = "rpiEditCustomerContactPerson";
			this.rpiEditCustomerContactPerson.ShowFooter = false;
			this.rpiEditCustomerContactPerson.ShowHeader = false;
			this.rpiEditCustomerContactPerson.ValueMember = "Id";
			// 
			// bindSrcCustomerContactPerson
			// 
			this.bindSrcCustomerContactPerson.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.CustomerContactPerson);
			// 
			// colContactPersionEmail
			// 
			resources.ApplyResources(this.colContactPersionEmail, "colContactPersionEmail");
			this.colContactPersionEmail.FieldName = "colContactPersionEmail";
			this.colContactPersionEmail.Name = "colContactPersionEmail";
			this.colContactPersionEmail.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// colInvitationDate
			// 
			resources.ApplyResources(this.colInvitationDate, "colInvitationDate");
			this.colInvitationDate.ColumnEdit = this.rpiEditOfferDate;
			this.colInvitationDate.FieldName = "InvitationDate";
			this.colInvitationDate.Name = "colInvitationDate";
			// 
			// rpiEditOfferDate
			// 
			resources.ApplyResources(this.rpiEditOfferDate, "rpiEditOfferDate");
			this.rpiEditOfferDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditOfferDate.Buttons"))});
			this.rpiEditOfferDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.rpiEditOfferDate.Name = "rpiEditOfferDate";
			// 
			// colFirstOfferDate
			// 
			resources.ApplyResources(this.colFirstOfferDate, "colFirstOfferDate");
			this.colFirstOfferDate.ColumnEdit = this.rpiEditReceivedDate;
			this.colFirstOfferDate.FieldName = "FirstOfferDate";
			this.colFirstOfferDate.Name = "colFirstOfferDate";
			// 
			// rpiEditReceivedDate
			// 
			resources.ApplyResources(this.rpiEditReceivedDate, "rpiEditReceivedDate");
			this.rpiEditReceivedDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditReceivedDate.Buttons"))});
			this.rpiEditReceivedDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.rpiEditReceivedDate.Name = "rpiEditReceivedDate";
			// 
			// colSecondOfferDate
			// 
			resources.ApplyResources(this.colSecondOfferDate, "colSecondOfferDate");
			this.colSecondOfferDate.ColumnEdit = this.rpiEditEditedDate;
			this.colSecondOfferDate.FieldName = "SecondOfferDate";
			this.colSecondOfferDate.Name = "colSecondOfferDate";
			// 
			// rpiEditEditedDate
			// 
			resources.ApplyResources(this.rpiEditEditedDate, "rpiEditEditedDate");
			this.rpiEditEditedDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditEditedDate.Buttons"))});
			this.rpiEditEditedDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.rpiEditEditedDate.Name = "rpiEditEditedDate";
			// 
			// colNotes
			// 
			resources.ApplyResources(this.colNotes, "colNotes");
			this.colNotes.ColumnEdit = this.rpiEditComment;
			this.colNotes.FieldName = "Notes";
			this.colNotes.Name = "colNotes";
			// 
			// rpiEditComment
			// 
			resources.ApplyResources(this.rpiEditComment, "rpiEditComment");
			this.rpiEditComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditComment.Buttons"))});
			this.rpiEditComment.Name = "rpiEditComment";
			this.rpiEditComment.ShowIcon = false;
			// 
			// colMarkupPercent
			// 
			resources.ApplyResources(this.colMarkupPercent, "colMarkupPercent");
			this.colMarkupPercent.DisplayFormat.FormatString = "n2";
			this.colMarkupPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colMarkupPercent.FieldName = "MarkupPercent";
			this.colMarkupPercent.Name = "colMarkupPercent";
			// 
			// colOrderNr
			// 
			this.colOrderNr.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.colOrderNr.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colOrderNr, "colOrderNr");
			this.colOrderNr.FieldName = "OrderNr";
			this.colOrderNr.Name = "colOrderNr";
			this.colOrderNr.OptionsColumn.AllowEdit = false;
			this.colOrderNr.OptionsColumn.ReadOnly = true;
			// 
			// colHasDocs
			// 
			resources.ApplyResources(this.colHasDocs, "colHasDocs");
			this.colHasDocs.MaxWidth = 40;
			this.colHasDocs.Name = "colHasDocs";
			this.colHasDocs.OptionsColumn.AllowShowHide = false;
			this.colHasDocs.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			// 
			// colFirstOffer
			// 
			resources.ApplyResources(this.colFirstOffer, "colFirstOffer");
			this.colFirstOffer.DisplayFormat.FormatString = "n2";
			this.colFirstOffer.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colFirstOffer.FieldName = "FirstOffer";
			this.colFirstOffer.Name = "colFirstOffer";
			this.colFirstOffer.OptionsColumn.AllowEdit = false;
			this.colFirstOffer.OptionsColumn.ReadOnly = true;
			// 
			// colLastOffer
			// 
			resources.ApplyResources(this.colLastOffer, "colLastOffer");
			this.colLastOffer.DisplayFormat.FormatString = "n2";
			this.colLastOffer.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colLastOffer.FieldName = "LastOffer";
			this.colLastOffer.Name = "colLastOffer";
			this.colLastOffer.OptionsColumn.AllowEdit = false;
			this.colLastOffer.OptionsColumn.ReadOnly = true;
			// 
			// colBudgetCost
			// 
			resources.ApplyResources(this.colBudgetCost, "colBudgetCost");
			this.colBudgetCost.DisplayFormat.FormatString = "n2";
			this.colBudgetCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colBudgetCost.FieldName = "BudgetCost";
			this.colBudgetCost.Name = "colBudgetCost";
			this.colBudgetCost.OptionsColumn.AllowEdit = false;
			this.colBudgetCost.OptionsColumn.ReadOnly = true;
			// 
			// rpiEditDescription
			// 
			resources.ApplyResources(this.rpiEditDescription, "rpiEditDescription");
			this.rpiEditDescription.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditDescription.Buttons"))});
			this.rpiEditDescription.Name = "rpiEditDescription";
			this.rpiEditDescription.ShowIcon = false;
			// 
			// rpiEditNotes
			// 
			resources.ApplyResources(this.rpiEditNotes, "rpiEditNotes");
			this.rpiEditNotes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditNotes.Buttons"))});
			this.rpiEditNotes.Name = "rpiEditNotes";
			this.rpiEditNotes.ShowIcon = false;
			// 
			// riLUE_OfferedUnit
			// 
			resources.ApplyResources(this.riLUE_OfferedUnit, "riLUE_OfferedUnit");
			this.riLUE_OfferedUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("riLUE_OfferedUnit.Buttons"))});
			this.riLUE_OfferedUnit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("riLUE_OfferedUnit.Columns"))), ((string)(resources.GetObject("riLUE_OfferedUnit.Columns1"))), ((int)(resources.GetObject("riLUE_OfferedUnit.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("riLUE_OfferedUnit.Columns3"))), ((string)(resources.GetObject("riLUE_OfferedUnit.Columns4"))), ((bool)(resources.GetObject("riLUE_OfferedUnit.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("riLUE_OfferedUnit.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("riLUE_OfferedUnit.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("riLUE_OfferedUnit.Columns8"))))});
			this.riLUE_OfferedUnit.DisplayMember = "NativeName";
			this.riLUE_OfferedUnit.Name = "riLUE_OfferedUnit";
			this.riLUE_OfferedUnit.ValueMember = "Id";
			// 
			// bindSrcVATRate
			// 
			this.bindSrcVATRate.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
			// 
			// colPostNr3
			// 
			this.colPostNr3.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.colPostNr3.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colPostNr3, "colPostNr3");
			this.colPostNr3.FieldName = "PostNr";
			this.colPostNr3.Name = "colPostNr3";
			this.colPostNr3.OptionsColumn.AllowEdit = false;
			this.colPostNr3.OptionsColumn.FixedWidth = true;
			this.colPostNr3.OptionsColumn.ReadOnly = true;
			// 
			// colRequestedUnit3
			// 
			this.colRequestedUnit3.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.colRequestedUnit3.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colRequestedUnit3, "colRequestedUnit3");
			this.colRequestedUnit3.FieldName = "RequestedUnitName";
			this.colRequestedUnit3.Name = "colRequestedUnit3";
			this.colRequestedUnit3.OptionsColumn.AllowEdit = false;
			this.colRequestedUnit3.OptionsColumn.FixedWidth = true;
			this.colRequestedUnit3.OptionsColumn.ReadOnly = true;
			// 
			// colUnitCost2
			// 
			resources.ApplyResources(this.colUnitCost2, "colUnitCost2");
			this.colUnitCost2.DisplayFormat.FormatString = "{0:n2}";
			this.colUnitCost2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colUnitCost2.FieldName = "UnitCost";
			this.colUnitCost2.Name = "colUnitCost2";
			this.colUnitCost2.OptionsColumn.FixedWidth = true;
			// 
			// colOfferedQuantity3
			// 
			this.colOfferedQuantity3.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.colOfferedQuantity3.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colOfferedQuantity3, "colOfferedQuantity3");
			this.colOfferedQuantity3.DisplayFormat.FormatString = "{0:n2}";
			this.colOfferedQuantity3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colOfferedQuantity3.FieldName = "OfferedQuantity";
			this.colOfferedQuantity3.Name = "colOfferedQuantity3";
			this.colOfferedQuantity3.OptionsColumn.AllowEdit = false;
			this.colOfferedQuantity3.OptionsColumn.ReadOnly = true;
			// 
			// colNotes3
			// 
			resources.ApplyResources(this.colNotes3, "colNotes3");
			this.colNotes3.ColumnEdit = this.rpiEditNotes;
			this.colNotes3.FieldName = "Notes";
			this.colNotes3.Name = "colNotes3";
			// 
			// colPostID2
			// 
			this.colPostID2.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.colPostID2.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colPostID2, "colPostID2");
			this.colPostID2.FieldName = "PostId";
			this.colPostID2.Name = "colPostID2";
			this.colPostID2.OptionsColumn.AllowEdit = false;
			this.colPostID2.OptionsColumn.ReadOnly = true;
			// 
			// colWorkCode3
			// 
			this.colWorkCode3.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.colWorkCode3.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colWorkCode3, "colWorkCode3");
			this.colWorkCode3.FieldName = "WorkCode";
			this.colWorkCode3.Name = "colWorkCode3";
			this.colWorkCode3.OptionsColumn.AllowEdit = false;
			this.colWorkCode3.OptionsColumn.ReadOnly = true;
			// 
			// colCostGroup2
			// 
			this.colCostGroup2.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.colCostGroup2.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colCostGroup2, "colCostGroup2");
			this.colCostGroup2.FieldName = "CostGroup";
			this.colCostGroup2.Name = "colCostGroup2";
			this.colCostGroup2.OptionsColumn.AllowEdit = false;
			this.colCostGroup2.OptionsColumn.ReadOnly = true;
			this.colCostGroup2.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// colOriginalQuantity2
			// 
			this.colOriginalQuantity2.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.colOriginalQuantity2.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colOriginalQuantity2, "colOriginalQuantity2");
			this.colOriginalQuantity2.DisplayFormat.FormatString = "{0:n2}";
			this.colOriginalQuantity2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colOriginalQuantity2.FieldName = "OriginalQuantity";
			this.colOriginalQuantity2.Name = "colOriginalQuantity2";
			this.colOriginalQuantity2.OptionsColumn.AllowEdit = false;
			this.colOriginalQuantity2.OptionsColumn.ReadOnly = true;
			// 
			// colPostCost2
			// 
			resources.ApplyResources(this.colPostCost2, "colPostCost2");
			this.colPostCost2.DisplayFormat.FormatString = "{0:n2}";
			this.colPostCost2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPostCost2.FieldName = "PostCost";
			this.colPostCost2.Name = "colPostCost2";
			this.colPostCost2.OptionsColumn.FixedWidth = true;
			// 
			// colPostNr
			// 
			this.colPostNr.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.colPostNr.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colPostNr, "colPostNr");
			this.colPostNr.FieldName = "PostNr";
			this.colPostNr.Name = "colPostNr";
			this.colPostNr.OptionsColumn.AllowEdit = false;
			this.colPostNr.OptionsColumn.ReadOnly = true;
			// 
			// colName2
			// 
			resources.ApplyResources(this.colName2, "colName2");
			this.colName2.ColumnEdit = this.rpiEditDescription;
			this.colName2.FieldName = "Name";
			this.colName2.Name = "colName2";
			this.colName2.OptionsColumn.AllowEdit = false;
			this.colName2.OptionsColumn.ReadOnly = true;
			this.colName2.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// colRequestedUnit
			// 
			this.colRequestedUnit.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.colRequestedUnit.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colRequestedUnit, "colRequestedUnit");
			this.colRequestedUnit.FieldName = "RequestedUnitName";
			this.colRequestedUnit.Name = "colRequestedUnit";
			this.colRequestedUnit.OptionsColumn.AllowEdit = false;
			this.colRequestedUnit.OptionsColumn.ReadOnly = true;
			// 
			// colUnitCost3
			// 
			resources.ApplyResources(this.colUnitCost3, "colUnitCost3");
			this.colUnitCost3.DisplayFormat.FormatString = "{0:n2}";
			this.colUnitCost3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colUnitCost3.FieldName = "UnitCost";
			this.colUnitCost3.Name = "colUnitCost3";
			// 
			// colOfferedQuantity
			// 
			resources.ApplyResources(this.colOfferedQuantity, "colOfferedQuantity");
			this.colOfferedQuantity.DisplayFormat.FormatString = "{0:n2}";
			this.colOfferedQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colOfferedQuantity.FieldName = "OfferedQuantity";
			this.colOfferedQuantity.Name = "colOfferedQuantity";
			// 
			// colNote3
			// 
			resources.ApplyResources(this.colNote3, "colNote3");
			this.colNote3.ColumnEdit = this.rpiEditNotes;
			this.colNote3.FieldName = "Notes";
			this.colNote3.Name = "colNote3";
			// 
			// colOriginalQuantity3
			// 
			this.colOriginalQuantity3.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.colOriginalQuantity3.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colOriginalQuantity3, "colOriginalQuantity3");
			this.colOriginalQuantity3.DisplayFormat.FormatString = "{0:n2}";
			this.colOriginalQuantity3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colOriginalQuantity3.FieldName = "OriginalQuantity";
			this.colOriginalQuantity3.Name = "colOriginalQuantity3";
			this.colOriginalQuantity3.OptionsColumn.AllowEdit = false;
			this.colOriginalQuantity3.OptionsColumn.ReadOnly = true;
			this.colOriginalQuantity3.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			// 
			// colPostCost3
			// 
			resources.ApplyResources(this.colPostCost3, "colPostCost3");
			this.colPostCost3.DisplayFormat.FormatString = "{0:n2}";
			this.colPostCost3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPostCost3.FieldName = "PostCost";
			this.colPostCost3.Name = "colPostCost3";
			this.colPostCost3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPostCost3.Summary"))), ((string)(resources.GetObject("colPostCost3.Summary1"))), ((string)(resources.GetObject("colPostCost3.Summary2"))))});
			//
			// editorButtonImageOptions1
			// 
			resources.ApplyResources(editorButtonImageOptions1, "editorButtonImageOptions1");
			// 
			// xtraTabControl2
			// 
			this.xtraTabControl2.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
            new DevExpress.XtraTab.Buttons.CustomHeaderButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("xtraTabControl2.CustomHeaderButtons"), ((object)(resources.GetObject("xtraTabControl2.CustomHeaderButtons1"))), ((int)(resources.GetObject("xtraTabControl2.CustomHeaderButtons2"))), ((bool)(resources.GetObject("xtraTabControl2.CustomHeaderButtons3"))), ((bool)(resources.GetObject("xtraTabControl2.CustomHeaderButtons4"))), editorButtonImageOptions1, serializableAppearanceObject1, ((string)(resources.GetObject("xtraTabControl2.CustomHeaderButtons5"))), ((object)(resources.GetObject("xtraTabControl2.CustomHeaderButtons6"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("xtraTabControl2.CustomHeaderButtons7"))))});
			resources.ApplyResources(this.xtraTabControl2, "xtraTabControl2");
			this.xtraTabControl2.Name = "xtraTabControl2";
			this.xtraTabControl2.SelectedTabPage = this.tabSubcontractor;
			this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabSubcontractor,
            this.tabEvaluation,
            this.tabChangedPosts,
            this.tabTenderDocuments,
            this.tabTenderOrderDocs});
			this.xtraTabControl2.CustomHeaderButtonClick += new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler(this.xtraTabControl2_CustomHeaderButtonClick);
			// 
			// tabSubcontractor
			// 
			this.tabSubcontractor.Controls.Add(this.splitContainerControl2);
			this.tabSubcontractor.Name = "tabSubcontractor";
			resources.ApplyResources(this.tabSubcontractor, "tabSubcontractor");
			// 
			// tabEvaluation
			// 
			this.tabEvaluation.Name = "tabEvaluation";
			resources.ApplyResources(this.tabEvaluation, "tabEvaluation");
			// 
			// tabChangedPosts
			// 
			this.tabChangedPosts.Name = "tabChangedPosts";
			resources.ApplyResources(this.tabChangedPosts, "tabChangedPosts");
			// 
			// tabTenderDocuments
			// 
			this.tabTenderDocuments.Name = "tabTenderDocuments";
			resources.ApplyResources(this.tabTenderDocuments, "tabTenderDocuments");
			// 
			// tabTenderOrderDocs
			// 
			this.tabTenderOrderDocs.Name = "tabTenderOrderDocs";
			resources.ApplyResources(this.tabTenderOrderDocs, "tabTenderOrderDocs");
			//
			// SubcontractorView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtraTabControl2);
			this.Controls.Add(this.dockPanel2);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "SubcontractorView";
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
			this.splitContainerControl1.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
			this.splitContainerControl1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdcTender)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcTender)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdvTender)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditTenderStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcTenderStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditTenderType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcTenderType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditOfferDeadline.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditOfferDeadline)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.editAddtion.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
			this.dockPanel2.ResumeLayout(false);
			this.dockPanel2_Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditFontSizeEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditStyleEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcAddtion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editDeliveryDeadline.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editDeliveryDeadline.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editDeliveryAddress.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editPhone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcWorker)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editPlace.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editZip.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editEmail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editWorker.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editOfferDeadline.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editOfferDeadline.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editTenderType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editTenderStatus.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editSequenceNr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel1)).EndInit();
			this.splitContainerControl2.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
			this.splitContainerControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdcSubcontractor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcSubcontractor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdvSubcontractor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditCustomer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcCustomer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditCustomerContactPerson)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcCustomerContactPerson)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditOfferDate.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditOfferDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditReceivedDate.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditReceivedDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditEditedDate.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditEditedDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditComment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiEditNotes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riLUE_OfferedUnit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcVATRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
			this.xtraTabControl2.ResumeLayout(false);
			this.tabSubcontractor.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        #endregion

        #endregion
    }
}
