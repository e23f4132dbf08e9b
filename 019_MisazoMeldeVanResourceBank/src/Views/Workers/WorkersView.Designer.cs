using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using ListItem = Misazo.MeldeVan.Domain.Custom.ListItem;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Misazo.MeldeVan.ResourceBank.Views.Workers
{
    partial class WorkersView
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl grdcWorker;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlWorkers;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAddresses;
        private System.Windows.Forms.BindingSource bindSrcWorker;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstname;
        private DevExpress.XtraGrid.Columns.GridColumn colLastname;
        private DevExpress.XtraGrid.Columns.GridColumn colPosition;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonalPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colResourceID;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitSalary;
        private GridColumn colActualDate;
        private GridControl grdcWorkerAddress;
        private BindingSource bindSrcWorkerAddress;
        private Controls.ZipEdit editZip;
        private DevExpress.XtraEditors.MemoEdit editAddress;
        private DevExpress.XtraEditors.TextEdit editPlace;
        private BindingSource bindSrcAddressCategory;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAdditionalcosts;
        private BindingSource bindSrcFeeCode;
        private BindingSource bindSrcResource;
        private DevExpress.XtraEditors.GridLookUpEdit editResource;
        private DevExpress.XtraGrid.GridControl grdcWorkerAdditionalFeeCode;
        private BindingSource bindSrcTimeRegistrationSettings;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colShortName;
        private DevExpress.XtraGrid.Columns.GridColumn colUnit1;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitCost1;
        private DevExpress.XtraGrid.Columns.GridColumn colResourceGroupName;
        private DevExpress.XtraEditors.TextEdit editUnitCost;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private GridControl grdcWorkerAdditionalCost;
        private DevExpress.XtraEditors.TextEdit editWorkerUnitCost;
        private BindingSource bindSrcWorkerAdditionalCost;
        private BindingSource bindSrcWorkerAdditionalFeeCode;
        private GridColumn colCostAmount;
        private GridColumn colCostDescription;
        private BarManager barManager1;
        private Bar bar2;
        private BarButtonItem barButtonItem1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private DevExpress.XtraGrid.Columns.GridColumn colShortName1;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitCost2;
        private DevExpress.XtraGrid.Columns.GridColumn colUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colResourceGroup;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControl layoutControl2;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private Controls.GridView grdvWorker;
        private Controls.GridView grdvWorkerAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colAddressCategory;
        private RepositoryItemLookUpEdit editAddressCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colAddressData;
        private DevExpress.XtraGrid.Columns.GridColumn colAddressSpecifier;
        private Controls.GridView gridLookUpEdit1View;
        private Controls.GridView grdvWorkerAdditionalFeeCode;
        private GridColumn colFeeCodeID;
        private RepositoryItemLookUpEdit editFeeCode;
        private GridColumn colFeeCodeDescription;
        private Controls.GridView grdvWorkerAdditionalCost;
        private Controls.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarButtonItem btnEditName;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlGroup layoutControlGroup4;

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
            ComponentResourceManager resources = new Localization.LocalizedComponentResourceManager(typeof(WorkersView));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.grdcWorkerAdditionalFeeCode = new DevExpress.XtraGrid.GridControl();
            this.bindSrcWorkerAdditionalFeeCode = new System.Windows.Forms.BindingSource(this.components);
            this.grdvWorkerAdditionalFeeCode = new Controls.GridView();
            this.colFeeCodeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.editFeeCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindSrcFeeCode = new System.Windows.Forms.BindingSource(this.components);
            this.colFeeCodeDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.grdcWorkerAdditionalCost = new DevExpress.XtraGrid.GridControl();
            this.bindSrcWorkerAdditionalCost = new System.Windows.Forms.BindingSource(this.components);
            this.grdvWorkerAdditionalCost = new Controls.GridView();
            this.colCostAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcWorker = new DevExpress.XtraGrid.GridControl();
            this.bindSrcWorker = new System.Windows.Forms.BindingSource(this.components);
            this.grdvWorker = new Controls.GridView();
            this.colLastname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResourceID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.bindSrcResource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemGridLookUpEdit1View = new Controls.GridView();
            this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShortName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitCost2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResourceGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colPersonalPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitSalary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabControlWorkers = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageAddresses = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new LayoutControl();
            this.grdcWorkerAddress = new DevExpress.XtraGrid.GridControl();
            this.bindSrcWorkerAddress = new System.Windows.Forms.BindingSource(this.components);
            this.grdvWorkerAddress = new Controls.GridView();
            this.colAddressCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.editAddressCategory = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindSrcAddressCategory = new System.Windows.Forms.BindingSource(this.components);
            this.colAddressData = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddressSpecifier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.editAddress = new DevExpress.XtraEditors.MemoEdit();
            this.editPlace = new DevExpress.XtraEditors.TextEdit();
            this.editZip = new Controls.ZipEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlGroup4 = new LayoutControlGroup();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.xtraTabPageAdditionalcosts = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new LayoutControl();
            this.editWorkerUnitCost = new DevExpress.XtraEditors.TextEdit();
            this.editResource = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new Controls.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnit1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitCost1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResourceGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.bindSrcTimeRegistrationSettings = new System.Windows.Forms.BindingSource(this.components);
            this.editUnitCost = new DevExpress.XtraEditors.TextEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.barManager1 = new BarManager(this.components);
            this.bar2 = new Bar();
            this.barButtonItem1 = new BarButtonItem();
            this.barButtonItem2 = new BarButtonItem();
            this.barButtonItem3 = new BarButtonItem();
            this.barButtonItem4 = new BarButtonItem();
            this.btnEditName = new BarButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdcWorkerAdditionalFeeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorkerAdditionalFeeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvWorkerAdditionalFeeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editFeeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcFeeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdcWorkerAdditionalCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorkerAdditionalCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvWorkerAdditionalCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdcWorker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvWorker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlWorkers)).BeginInit();
            this.xtraTabControlWorkers.SuspendLayout();
            this.xtraTabPageAddresses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdcWorkerAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorkerAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvWorkerAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editAddressCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcAddressCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editZip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.xtraTabPageAdditionalcosts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editWorkerUnitCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editResource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTimeRegistrationSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editUnitCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Horizontal = false;
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl2);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 206;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.grdcWorkerAdditionalFeeCode);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // grdcWorkerAdditionalFeeCode
            // 
            this.grdcWorkerAdditionalFeeCode.DataSource = this.bindSrcWorkerAdditionalFeeCode;
            resources.ApplyResources(this.grdcWorkerAdditionalFeeCode, "grdcWorkerAdditionalFeeCode");
            this.grdcWorkerAdditionalFeeCode.MainView = this.grdvWorkerAdditionalFeeCode;
            this.grdcWorkerAdditionalFeeCode.Name = "grdcWorkerAdditionalFeeCode";
            this.grdcWorkerAdditionalFeeCode.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.editFeeCode});
            this.grdcWorkerAdditionalFeeCode.TabStop = false;
            this.grdcWorkerAdditionalFeeCode.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvWorkerAdditionalFeeCode});
            // 
            // bindSrcWorkerAdditionalFeeCode
            // 
            this.bindSrcWorkerAdditionalFeeCode.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.WorkerAdditionalFeeCode);
            // 
            // grdvWorkerAdditionalFeeCode
            // 
            this.grdvWorkerAdditionalFeeCode.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFeeCodeID,
            this.colFeeCodeDescription});
            this.grdvWorkerAdditionalFeeCode.GridControl = this.grdcWorkerAdditionalFeeCode;
            this.grdvWorkerAdditionalFeeCode.Name = "grdvWorkerAdditionalFeeCode";
            this.grdvWorkerAdditionalFeeCode.OptionsCustomization.AllowGroup = false;
            this.grdvWorkerAdditionalFeeCode.OptionsSelection.MultiSelect = true;
            this.grdvWorkerAdditionalFeeCode.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grdvWorkerAdditionalFeeCode.OptionsView.ShowGroupPanel = false;
            this.grdvWorkerAdditionalFeeCode.ShownEditor += new System.EventHandler(this.grdvWorkerAdditionalFeeCode_ShownEditor);
            this.grdvWorkerAdditionalFeeCode.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.grdvWorkerAdditionalFeeCode_InvalidRowException);
            this.grdvWorkerAdditionalFeeCode.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.grdvWorkerAdditionalFeeCode_ValidateRow);
            this.grdvWorkerAdditionalFeeCode.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.grdvWorkerAdditionalFeeCode_CustomUnboundColumnData);
            // 
            // colFeeCodeID
            // 
            resources.ApplyResources(this.colFeeCodeID, "colFeeCodeID");
            this.colFeeCodeID.ColumnEdit = this.editFeeCode;
            this.colFeeCodeID.FieldName = "FeeCodeId";
            this.colFeeCodeID.Name = "colFeeCodeID";
            // 
            // editFeeCode
            // 
            resources.ApplyResources(this.editFeeCode, "editFeeCode");
            this.editFeeCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editFeeCode.Buttons"))))});
            this.editFeeCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("editFeeCode.Columns"))), ((string)(resources.GetObject("editFeeCode.Columns1"))), ((int)(resources.GetObject("editFeeCode.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("editFeeCode.Columns3"))), ((string)(resources.GetObject("editFeeCode.Columns4"))), ((bool)(resources.GetObject("editFeeCode.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("editFeeCode.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editFeeCode.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("editFeeCode.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("editFeeCode.Columns9"))), ((string)(resources.GetObject("editFeeCode.Columns10"))), ((int)(resources.GetObject("editFeeCode.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("editFeeCode.Columns12"))), ((string)(resources.GetObject("editFeeCode.Columns13"))), ((bool)(resources.GetObject("editFeeCode.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("editFeeCode.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editFeeCode.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("editFeeCode.Columns17"))))});
            this.editFeeCode.DataSource = this.bindSrcFeeCode;
            this.editFeeCode.DisplayMember = "Code";
            this.editFeeCode.Name = "editFeeCode";
            this.editFeeCode.ValueMember = "Id";
            // 
            // bindSrcFeeCode
            // 
            this.bindSrcFeeCode.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.FeeCode);
            // 
            // colFeeCodeDescription
            // 
            resources.ApplyResources(this.colFeeCodeDescription, "colFeeCodeDescription");
            this.colFeeCodeDescription.FieldName = "FeeCodeDescription";
            this.colFeeCodeDescription.Name = "colFeeCodeDescription";
            this.colFeeCodeDescription.OptionsColumn.AllowEdit = false;
            this.colFeeCodeDescription.OptionsColumn.ReadOnly = true;
            this.colFeeCodeDescription.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.grdcWorkerAdditionalCost);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // grdcWorkerAdditionalCost
            // 
            this.grdcWorkerAdditionalCost.DataSource = this.bindSrcWorkerAdditionalCost;
            resources.ApplyResources(this.grdcWorkerAdditionalCost, "grdcWorkerAdditionalCost");
            this.grdcWorkerAdditionalCost.MainView = this.grdvWorkerAdditionalCost;
            this.grdcWorkerAdditionalCost.Name = "grdcWorkerAdditionalCost";
            this.grdcWorkerAdditionalCost.TabStop = false;
            this.grdcWorkerAdditionalCost.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvWorkerAdditionalCost});
            // 
            // bindSrcWorkerAdditionalCost
            // 
            this.bindSrcWorkerAdditionalCost.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.WorkerAdditionalCost);
            // 
            // grdvWorkerAdditionalCost
            // 
            this.grdvWorkerAdditionalCost.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCostAmount,
            this.colCostDescription});
            this.grdvWorkerAdditionalCost.GridControl = this.grdcWorkerAdditionalCost;
            this.grdvWorkerAdditionalCost.Name = "grdvWorkerAdditionalCost";
            this.grdvWorkerAdditionalCost.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.grdvWorkerAdditionalCost.OptionsCustomization.AllowGroup = false;
            this.grdvWorkerAdditionalCost.OptionsSelection.MultiSelect = true;
            this.grdvWorkerAdditionalCost.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grdvWorkerAdditionalCost.OptionsView.ShowGroupPanel = false;
            this.grdvWorkerAdditionalCost.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.grdvWorkerAdditionalCost_ValidateRow);
            // 
            // colCostAmount
            // 
            resources.ApplyResources(this.colCostAmount, "colCostAmount");
            this.colCostAmount.DisplayFormat.FormatString = "{0:n2}";
            this.colCostAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostAmount.FieldName = "CostAmount";
            this.colCostAmount.Name = "colCostAmount";
            // 
            // colCostDescription
            // 
            resources.ApplyResources(this.colCostDescription, "colCostDescription");
            this.colCostDescription.FieldName = "CostDescription";
            this.colCostDescription.Name = "colCostDescription";
            // 
            // grdcWorker
            // 
            this.grdcWorker.DataSource = this.bindSrcWorker;
            resources.ApplyResources(this.grdcWorker, "grdcWorker");
            this.grdcWorker.MainView = this.grdvWorker;
            this.grdcWorker.Name = "grdcWorker";
            this.grdcWorker.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemGridLookUpEdit1,  this.repositoryItemTextEdit1});
            this.grdcWorker.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvWorker});
            // 
            // bindSrcWorker
            // 
            this.bindSrcWorker.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Worker);
            // 
            // grdvWorker
            // 
            this.grdvWorker.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLastname,
            this.colFirstname,
            this.colPosition,
            this.colResourceID,
            this.colPhone,
            this.colPersonalPhone,
            this.colEmail,
            this.colActualDate,
            this.colUnitSalary,
            this.colCode});
            this.grdvWorker.GridControl = this.grdcWorker;
            this.grdvWorker.Name = "grdvWorker";
            this.grdvWorker.OptionsDetail.EnableMasterViewMode = false;
            this.grdvWorker.OptionsSelection.MultiSelect = true;
            this.grdvWorker.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grdvWorker.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colLastname, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdvWorker.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.grdvWorker_FocusedColumnChanged);
            this.grdvWorker.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.grdvWorker_ValidateRow);
            this.grdvWorker.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.grdvWorker_ValidatingEditor);
            // 
            // colLastname
            // 
            resources.ApplyResources(this.colLastname, "colLastname");
            this.colLastname.FieldName = "Lastname";
            this.colLastname.Name = "colLastname";
            // 
            // colFirstname
            // 
            resources.ApplyResources(this.colFirstname, "colFirstname");
            this.colFirstname.FieldName = "Firstname";
            this.colFirstname.Name = "colFirstname";
            // 
            // colPosition
            // 
            resources.ApplyResources(this.colPosition, "colPosition");
            this.colPosition.FieldName = "Position";
            this.colPosition.Name = "colPosition";
            // 
            // colResourceID
            // 
            resources.ApplyResources(this.colResourceID, "colResourceID");
            this.colResourceID.ColumnEdit = this.repositoryItemGridLookUpEdit1;
            this.colResourceID.FieldName = "ResourceId";
            this.colResourceID.Name = "colResourceID";
            // 
            // repositoryItemGridLookUpEdit1
            // 
            resources.ApplyResources(this.repositoryItemGridLookUpEdit1, "repositoryItemGridLookUpEdit1");
            this.repositoryItemGridLookUpEdit1.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemGridLookUpEdit1.Buttons"))))});
            this.repositoryItemGridLookUpEdit1.DataSource = this.bindSrcResource;
            this.repositoryItemGridLookUpEdit1.DisplayMember = "Name";
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.PopupView = this.repositoryItemGridLookUpEdit1View;
            this.repositoryItemGridLookUpEdit1.ValueMember = "Id";
            // 
            // bindSrcResource
            // 
            this.bindSrcResource.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Resource);
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName1,
            this.colShortName1,
            this.colUnitCost2,
            this.colUnit,
            this.colResourceGroup});
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.GroupCount = 1;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            this.repositoryItemGridLookUpEdit1View.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colResourceGroup, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colName1
            // 
            resources.ApplyResources(this.colName1, "colName1");
            this.colName1.FieldName = "Name";
            this.colName1.Name = "colName1";
            // 
            // colShortName1
            // 
            resources.ApplyResources(this.colShortName1, "colShortName1");
            this.colShortName1.FieldName = "ShortName";
            this.colShortName1.Name = "colShortName1";
            // 
            // colUnitCost2
            // 
            resources.ApplyResources(this.colUnitCost2, "colUnitCost2");
            this.colUnitCost2.DisplayFormat.FormatString = "n2";
            this.colUnitCost2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitCost2.FieldName = "UnitCost";
            this.colUnitCost2.Name = "colUnitCost2";
            // 
            // colUnit
            // 
            resources.ApplyResources(this.colUnit, "colUnit");
            this.colUnit.FieldName = "Unit";
            this.colUnit.Name = "colUnit";
            // 
            // colResourceGroup
            // 
            resources.ApplyResources(this.colResourceGroup, "colResourceGroup");
            this.colResourceGroup.FieldName = "colResourceGroup";
            this.colResourceGroup.Name = "colResourceGroup";
            this.colResourceGroup.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // colPhone
            // 
            resources.ApplyResources(this.colPhone, "colPhone");
            this.colPhone.ColumnEdit = this.repositoryItemTextEdit1;
            this.colPhone.FieldName = "Phone";
            this.colPhone.Name = "colPhone";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.repositoryItemTextEdit1.MaskSettings.Set("MaskManagerSignature", "isOptimistic=False");
            this.repositoryItemTextEdit1.MaskSettings.Set("mask", "(\\+?(\\d{2} )*\\d{1,2})?");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colPersonalPhone
            // 
            resources.ApplyResources(this.colPersonalPhone, "colPersonalPhone");
            this.colPersonalPhone.FieldName = "PersonalPhone";
            this.colPersonalPhone.Name = "colPersonalPhone";
            // 
            // colEmail
            // 
            resources.ApplyResources(this.colEmail, "colEmail");
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
            // 
            // colActualDate
            // 
            resources.ApplyResources(this.colActualDate, "colActualDate");
            this.colActualDate.FieldName = "ActualDate";
            this.colActualDate.Name = "colActualDate";
            // 
            // colUnitSalary
            // 
            resources.ApplyResources(this.colUnitSalary, "colUnitSalary");
            this.colUnitSalary.DisplayFormat.FormatString = "n2";
            this.colUnitSalary.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitSalary.FieldName = "UnitSalary";
            this.colUnitSalary.Name = "colUnitSalary";
            // 
            // colCode
            // 
            resources.ApplyResources(this.colCode, "colCode");
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            // 
            // xtraTabControlWorkers
            // 
            resources.ApplyResources(this.xtraTabControlWorkers, "xtraTabControlWorkers");
            this.xtraTabControlWorkers.Name = "xtraTabControlWorkers";
            this.xtraTabControlWorkers.SelectedTabPage = this.xtraTabPageAddresses;
            this.xtraTabControlWorkers.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageAdditionalcosts,
            this.xtraTabPageAddresses});
            // 
            // xtraTabPageAddresses
            // 
            this.xtraTabPageAddresses.Controls.Add(this.layoutControl1);
            this.xtraTabPageAddresses.Name = "xtraTabPageAddresses";
            resources.ApplyResources(this.xtraTabPageAddresses, "xtraTabPageAddresses");
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.grdcWorkerAddress);
            this.layoutControl1.Controls.Add(this.editAddress);
            this.layoutControl1.Controls.Add(this.editPlace);
            this.layoutControl1.Controls.Add(this.editZip);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // grdcWorkerAddress
            // 
            this.grdcWorkerAddress.DataSource = this.bindSrcWorkerAddress;
            resources.ApplyResources(this.grdcWorkerAddress, "grdcWorkerAddress");
            this.grdcWorkerAddress.MainView = this.grdvWorkerAddress;
            this.grdcWorkerAddress.Name = "grdcWorkerAddress";
            this.grdcWorkerAddress.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.editAddressCategory});
            this.grdcWorkerAddress.TabStop = false;
            this.grdcWorkerAddress.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvWorkerAddress});
            // 
            // bindSrcWorkerAddress
            // 
            this.bindSrcWorkerAddress.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.WorkerAddress);
            // 
            // grdvWorkerAddress
            // 
            this.grdvWorkerAddress.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAddressCategory,
            this.colAddressData,
            this.colAddressSpecifier});
            this.grdvWorkerAddress.GridControl = this.grdcWorkerAddress;
            this.grdvWorkerAddress.Name = "grdvWorkerAddress";
            this.grdvWorkerAddress.OptionsCustomization.AllowGroup = false;
            this.grdvWorkerAddress.OptionsSelection.MultiSelect = true;
            this.grdvWorkerAddress.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grdvWorkerAddress.OptionsView.ShowGroupPanel = false;
            this.grdvWorkerAddress.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.grdvWorkerAddress_ValidateRow);
            // 
            // colAddressCategory
            // 
            resources.ApplyResources(this.colAddressCategory, "colAddressCategory");
            this.colAddressCategory.ColumnEdit = this.editAddressCategory;
            this.colAddressCategory.FieldName = "AddressCategory";
            this.colAddressCategory.Name = "colAddressCategory";
            // 
            // editAddressCategory
            // 
            resources.ApplyResources(this.editAddressCategory, "editAddressCategory");
            this.editAddressCategory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editAddressCategory.Buttons"))))});
            this.editAddressCategory.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("editAddressCategory.Columns"))), ((string)(resources.GetObject("editAddressCategory.Columns1"))), ((int)(resources.GetObject("editAddressCategory.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("editAddressCategory.Columns3"))), ((string)(resources.GetObject("editAddressCategory.Columns4"))), ((bool)(resources.GetObject("editAddressCategory.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("editAddressCategory.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editAddressCategory.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("editAddressCategory.Columns8"))))});
            this.editAddressCategory.DataSource = this.bindSrcAddressCategory;
            this.editAddressCategory.DisplayMember = "Text";
            this.editAddressCategory.Name = "editAddressCategory";
            this.editAddressCategory.ShowFooter = false;
            this.editAddressCategory.ShowHeader = false;
            this.editAddressCategory.ValueMember = "Value";
            // 
            // bindSrcAddressCategory
            // 
            this.bindSrcAddressCategory.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
            // 
            // colAddressData
            // 
            resources.ApplyResources(this.colAddressData, "colAddressData");
            this.colAddressData.FieldName = "AddressData";
            this.colAddressData.Name = "colAddressData";
            // 
            // colAddressSpecifier
            // 
            resources.ApplyResources(this.colAddressSpecifier, "colAddressSpecifier");
            this.colAddressSpecifier.FieldName = "AddressSpecifier";
            this.colAddressSpecifier.Name = "colAddressSpecifier";
            // 
            // editAddress
            // 
            this.editAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcWorker, "Address", true));
            resources.ApplyResources(this.editAddress, "editAddress");
            this.editAddress.Name = "editAddress";
            this.editAddress.StyleController = this.layoutControl1;
            // 
            // editPlace
            // 
            this.editPlace.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcWorker, "Place", true));
            resources.ApplyResources(this.editPlace, "editPlace");
            this.editPlace.Name = "editPlace";
            this.editPlace.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.editPlace.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.editPlace.StyleController = this.layoutControl1;
            // 
            // editZip
            // 
            this.editZip.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcWorker, "Zip", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N0"));
            resources.ApplyResources(this.editZip, "editZip");
            this.editZip.Name = "editZip";
            this.editZip.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.editZip.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.editZip.Properties.Mask.EditMask = resources.GetString("editZip.Properties.Mask.EditMask");
            this.editZip.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editZip.Properties.Mask.MaskType")));
            this.editZip.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editZip.Properties.Mask.ShowPlaceHolders")));
            this.editZip.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editZip.Properties.Mask.UseMaskAsDisplayFormat")));
            this.editZip.StyleController = this.layoutControl1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,this.layoutControlGroup4});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(341, 572);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.grdcWorkerAddress;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 116);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(341, 456);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3, this.layoutControlItem2,  this.layoutControlItem4});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(341, 116);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.editPlace;
            this.layoutControlItem3.Location = new System.Drawing.Point(131, 66);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem3.Size = new System.Drawing.Size(186, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.editZip;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 66);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem2.Size = new System.Drawing.Size(131, 26);
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem4.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.layoutControlItem4.Control = this.editAddress;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem4.Size = new System.Drawing.Size(317, 66);
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            // 
            // xtraTabPageAdditionalcosts
            // 
            this.xtraTabPageAdditionalcosts.Controls.Add(this.layoutControl2);
            this.xtraTabPageAdditionalcosts.Name = "xtraTabPageAdditionalcosts";
            resources.ApplyResources(this.xtraTabPageAdditionalcosts, "xtraTabPageAdditionalcosts");
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.splitContainerControl1);
            this.layoutControl2.Controls.Add(this.editWorkerUnitCost);
            this.layoutControl2.Controls.Add(this.editResource);
            this.layoutControl2.Controls.Add(this.labelControl4);
            this.layoutControl2.Controls.Add(this.textEdit3);
            this.layoutControl2.Controls.Add(this.editUnitCost);
            this.layoutControl2.Controls.Add(this.textEdit4);
            resources.ApplyResources(this.layoutControl2, "layoutControl2");
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            // 
            // editWorkerUnitCost
            // 
            this.editWorkerUnitCost.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcWorker, "UnitCost", true, System.Windows.Forms.DataSourceUpdateMode.Never, null, "N2"));
            resources.ApplyResources(this.editWorkerUnitCost, "editWorkerUnitCost");
            this.editWorkerUnitCost.Name = "editWorkerUnitCost";
            this.editWorkerUnitCost.Properties.DisplayFormat.FormatString = "{0:#.##}";
            this.editWorkerUnitCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editWorkerUnitCost.Properties.Mask.EditMask = resources.GetString("editWorkerUnitCost.Properties.Mask.EditMask");
            this.editWorkerUnitCost.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editWorkerUnitCost.Properties.Mask.MaskType")));
            this.editWorkerUnitCost.Properties.ReadOnly = true;
            this.editWorkerUnitCost.StyleController = this.layoutControl2;
            // 
            // editResource
            // 
            this.editResource.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcWorker, "ResourceId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.editResource, "editResource");
            this.editResource.Name = "editResource";
            this.editResource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editResource.Properties.Buttons"))))});
            this.editResource.Properties.DataSource = this.bindSrcResource;
            this.editResource.Properties.DisplayMember = "Name";
            this.editResource.Properties.PopupView = this.gridLookUpEdit1View;
            this.editResource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.editResource.Properties.ValueMember = "Id";
            this.editResource.StyleController = this.layoutControl2;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colShortName,
            this.colUnit1,
            this.colUnitCost1,
            this.colResourceGroupName});
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.GroupCount = 1;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            this.gridLookUpEdit1View.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colResourceGroupName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridLookUpEdit1View.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridLookUpEdit1View_CustomUnboundColumnData);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.ReadOnly = true;
            // 
            // colShortName
            // 
            resources.ApplyResources(this.colShortName, "colShortName");
            this.colShortName.FieldName = "ShortName";
            this.colShortName.Name = "colShortName";
            this.colShortName.OptionsColumn.AllowEdit = false;
            this.colShortName.OptionsColumn.ReadOnly = true;
            // 
            // colUnit1
            // 
            resources.ApplyResources(this.colUnit1, "colUnit1");
            this.colUnit1.FieldName = "UnitName";
            this.colUnit1.Name = "colUnit1";
            this.colUnit1.OptionsColumn.AllowEdit = false;
            this.colUnit1.OptionsColumn.ReadOnly = true;
            // 
            // colUnitCost1
            // 
            resources.ApplyResources(this.colUnitCost1, "colUnitCost1");
            this.colUnitCost1.DisplayFormat.FormatString = "{0:n2}";
            this.colUnitCost1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitCost1.FieldName = "UnitCost";
            this.colUnitCost1.Name = "colUnitCost1";
            this.colUnitCost1.OptionsColumn.AllowEdit = false;
            this.colUnitCost1.OptionsColumn.ReadOnly = true;
            // 
            // colResourceGroupName
            // 
            resources.ApplyResources(this.colResourceGroupName, "colResourceGroupName");
            this.colResourceGroupName.FieldName = "colResourceGroupName";
            this.colResourceGroupName.Name = "colResourceGroupName";
            this.colResourceGroupName.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.StyleController = this.layoutControl2;
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTimeRegistrationSettings, "SocialIrregularCost", true, System.Windows.Forms.DataSourceUpdateMode.Never, null, "N2"));
            resources.ApplyResources(this.textEdit3, "textEdit3");
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.DisplayFormat.FormatString = "n2";
            this.textEdit3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit3.Properties.Mask.EditMask = resources.GetString("textEdit3.Properties.Mask.EditMask");
            this.textEdit3.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit3.Properties.Mask.MaskType")));
            this.textEdit3.Properties.ReadOnly = true;
            this.textEdit3.StyleController = this.layoutControl2;
            // 
            // bindSrcTimeRegistrationSettings
            // 
            this.bindSrcTimeRegistrationSettings.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.TimeRegistrationSettings);
            // 
            // editUnitCost
            // 
            this.editUnitCost.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcWorker, "UnitSalary", true));
            resources.ApplyResources(this.editUnitCost, "editUnitCost");
            this.editUnitCost.Name = "editUnitCost";
            this.editUnitCost.Properties.Appearance.Options.UseTextOptions = true;
            this.editUnitCost.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.editUnitCost.Properties.DisplayFormat.FormatString = "n2";
            this.editUnitCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editUnitCost.Properties.EditFormat.FormatString = "n2";
            this.editUnitCost.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.editUnitCost.StyleController = this.layoutControl2;
            // 
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcTimeRegistrationSettings, "RegularCost", true, System.Windows.Forms.DataSourceUpdateMode.Never, null, "N2"));
            resources.ApplyResources(this.textEdit4, "textEdit4");
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.DisplayFormat.FormatString = "n2";
            this.textEdit4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit4.Properties.Mask.EditMask = resources.GetString("textEdit4.Properties.Mask.EditMask");
            this.textEdit4.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit4.Properties.Mask.MaskType")));
            this.textEdit4.Properties.ReadOnly = true;
            this.textEdit4.StyleController = this.layoutControl2;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,  this.layoutControlGroup3});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(341, 572);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.splitContainerControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 154);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(341, 418);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,  this.layoutControlItem5,  this.layoutControlItem6,  this.layoutControlItem7, this.layoutControlItem8, this.layoutControlItem9});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(341, 154);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.labelControl4;
            this.layoutControlItem10.Location = new System.Drawing.Point(270, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 5, 3);
            this.layoutControlItem10.Size = new System.Drawing.Size(47, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.editResource;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem5.Size = new System.Drawing.Size(317, 26);
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.editUnitCost;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem6.Size = new System.Drawing.Size(270, 26);
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit4;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem7.Size = new System.Drawing.Size(317, 26);
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit3;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem8.Size = new System.Drawing.Size(317, 26);
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.editWorkerUnitCost;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem9.Size = new System.Drawing.Size(317, 26);
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.btnEditName});
            this.barManager1.MaxItemId = 7;
            // 
            // bar2
            // 
            this.bar2.BarItemHorzIndent = 10;
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEditName)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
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
            this.barButtonItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Enabled = false;
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItem3
            // 
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem4, "barButtonItem4");
            this.barButtonItem4.Id = 3;
            this.barButtonItem4.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem4.ImageOptions.Image")));
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // btnEditName
            // 
            resources.ApplyResources(this.btnEditName, "btnEditName");
            this.btnEditName.Id = 6;
            this.btnEditName.Name = "btnEditName";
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
            this.dockPanel1});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel1.FloatSize = new System.Drawing.Size(350, 200);
            this.dockPanel1.ID = new System.Guid("58c00435-14b3-4b6d-9e5e-3f26e062bed1");
            resources.ApplyResources(this.dockPanel1, "dockPanel1");
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Options.ShowCloseButton = false;
            this.dockPanel1.OriginalSize = new System.Drawing.Size(350, 200);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.xtraTabControlWorkers);
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // WorkersView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grdcWorker);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "WorkersView";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdcWorkerAdditionalFeeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorkerAdditionalFeeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvWorkerAdditionalFeeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editFeeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcFeeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdcWorkerAdditionalCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorkerAdditionalCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvWorkerAdditionalCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdcWorker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvWorker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcResource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlWorkers)).EndInit();
            this.xtraTabControlWorkers.ResumeLayout(false);
            this.xtraTabPageAddresses.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdcWorkerAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorkerAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvWorkerAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editAddressCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcAddressCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editZip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.xtraTabPageAdditionalcosts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editWorkerUnitCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editResource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTimeRegistrationSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editUnitCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
