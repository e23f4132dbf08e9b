namespace Misazo.MeldeVan.Invoicing.Views.Addition.IncomingInvoiceList
{
    partial class IncomingInvoiceListView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bindSrcModel;
        private DevExpress.XtraGrid.GridControl gcInvoiceList;
        private Misazo.MeldeVan.Controls.GridView gvInvoiceList;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNr;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNr;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colCostGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colCalculatedCost;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceRequest;
        private DevExpress.XtraGrid.Columns.GridColumn colRemainedCost;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockDocuments;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
        private DevExpress.XtraGrid.Columns.GridColumn colDocs;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryAttachments;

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
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(IncomingInvoiceListView));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.bindSrcModel = new System.Windows.Forms.BindingSource(this.components);
            this.gcInvoiceList = new DevExpress.XtraGrid.GridControl();
            this.gvInvoiceList = new Misazo.MeldeVan.Controls.GridView();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCalculatedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceRequest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemainedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockDocuments = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.colDocs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryAttachments = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInvoiceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoiceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.hideContainerRight.SuspendLayout();
            this.dockDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryAttachments)).BeginInit();
            this.SuspendLayout();
            // 
            // bindSrcModel
            // 
            this.bindSrcModel.DataSource = typeof(Misazo.MeldeVan.Application.IncomingInvoice.Query.AdditionInvoice);
            // 
            // gcInvoiceList
            // 
            this.gcInvoiceList.DataSource = this.bindSrcModel;
            resources.ApplyResources(this.gcInvoiceList, "gcInvoiceList");
            this.gcInvoiceList.MainView = this.gvInvoiceList;
            this.gcInvoiceList.Name = "gcInvoiceList";
            this.gcInvoiceList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryAttachments});
            this.gcInvoiceList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInvoiceList});
            // 
            // gvInvoiceList
            // 
            this.gvInvoiceList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCustomerName,
            this.colInvoiceDate,
            this.colInvoiceNr,
            this.colOrderNr,
            this.colInvoiceAmount,
            this.colCostGroupName,
            this.colCalculatedCost,
            this.colPriceRequest,
            this.colRemainedCost,
            this.colDocs});
            this.gvInvoiceList.GridControl = this.gcInvoiceList;
            this.gvInvoiceList.Name = "gvInvoiceList";
            this.gvInvoiceList.OptionsBehavior.Editable = false;
            this.gvInvoiceList.OptionsDetail.EnableMasterViewMode = false;
            this.gvInvoiceList.OptionsView.ShowGroupPanel = false;
            this.gvInvoiceList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colInvoiceDate, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colCustomerName
            // 
            resources.ApplyResources(this.colCustomerName, "colCustomerName");
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            // 
            // colInvoiceDate
            // 
            resources.ApplyResources(this.colInvoiceDate, "colInvoiceDate");
            this.colInvoiceDate.FieldName = "InvoiceDate";
            this.colInvoiceDate.Name = "colInvoiceDate";
            // 
            // colInvoiceNr
            // 
            resources.ApplyResources(this.colInvoiceNr, "colInvoiceNr");
            this.colInvoiceNr.FieldName = "InvoiceNr";
            this.colInvoiceNr.Name = "colInvoiceNr";
            // 
            // colOrderNr
            // 
            resources.ApplyResources(this.colOrderNr, "colOrderNr");
            this.colOrderNr.FieldName = "OrderNr";
            this.colOrderNr.Name = "colOrderNr";
            // 
            // colInvoiceAmount
            // 
            resources.ApplyResources(this.colInvoiceAmount, "colInvoiceAmount");
            this.colInvoiceAmount.DisplayFormat.FormatString = "n2";
            this.colInvoiceAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInvoiceAmount.FieldName = "InvoiceAmount";
            this.colInvoiceAmount.Name = "colInvoiceAmount";
            // 
            // colCostGroupName
            // 
            resources.ApplyResources(this.colCostGroupName, "colCostGroupName");
            this.colCostGroupName.FieldName = "CostGroupName";
            this.colCostGroupName.Name = "colCostGroupName";
            // 
            // colCalculatedCost
            // 
            resources.ApplyResources(this.colCalculatedCost, "colCalculatedCost");
            this.colCalculatedCost.DisplayFormat.FormatString = "n2";
            this.colCalculatedCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCalculatedCost.FieldName = "CalculatedCost";
            this.colCalculatedCost.Name = "colCalculatedCost";
            // 
            // colPriceRequest
            // 
            resources.ApplyResources(this.colPriceRequest, "colPriceRequest");
            this.colPriceRequest.FieldName = "PriceRequest";
            this.colPriceRequest.Name = "colPriceRequest";
            // 
            // colRemainedCost
            // 
            resources.ApplyResources(this.colRemainedCost, "colRemainedCost");
            this.colRemainedCost.DisplayFormat.FormatString = "n2";
            this.colRemainedCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRemainedCost.FieldName = "RemainedCost";
            this.colRemainedCost.Name = "colRemainedCost";
            // 
            // dockManager1
            // 
            this.dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerRight});
            this.dockManager1.Form = this;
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
            // hideContainerRight
            // 
            this.hideContainerRight.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.hideContainerRight.Controls.Add(this.dockDocuments);
            resources.ApplyResources(this.hideContainerRight, "hideContainerRight");
            this.hideContainerRight.Name = "hideContainerRight";
            // 
            // dockDocuments
            // 
            this.dockDocuments.Controls.Add(this.dockPanel1_Container);
            this.dockDocuments.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockDocuments.ID = new System.Guid("97a69c1d-4db7-4e6f-9afc-bb6a6bf41b86");
            resources.ApplyResources(this.dockDocuments, "dockDocuments");
            this.dockDocuments.Name = "dockDocuments";
            this.dockDocuments.Options.ShowCloseButton = false;
            this.dockDocuments.OriginalSize = new System.Drawing.Size(300, 200);
            this.dockDocuments.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockDocuments.SavedIndex = 0;
            this.dockDocuments.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanel1_Container
            // 
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // colDocs
            // 
            resources.ApplyResources(this.colDocs, "colDocs");
            this.colDocs.MaxWidth = 30;
            this.colDocs.MinWidth = 30;
            this.colDocs.Name = "colDocs";
            this.colDocs.OptionsColumn.AllowEdit = false;
            this.colDocs.OptionsColumn.ReadOnly = true;
            this.colDocs.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // repositoryAttachments
            // 
            resources.ApplyResources(this.repositoryAttachments, "repositoryAttachments");
            resources.ApplyResources(editorButtonImageOptions1, "editorButtonImageOptions1");
            this.repositoryAttachments.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryAttachments.Buttons"))), resources.GetString("repositoryAttachments.Buttons1"), ((int)(resources.GetObject("repositoryAttachments.Buttons2"))), ((bool)(resources.GetObject("repositoryAttachments.Buttons3"))), ((bool)(resources.GetObject("repositoryAttachments.Buttons4"))), ((bool)(resources.GetObject("repositoryAttachments.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("repositoryAttachments.Buttons6"), resources.GetObject("repositoryAttachments.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryAttachments.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("repositoryAttachments.Buttons9"))))});
            this.repositoryAttachments.Name = "repositoryAttachments";
            this.repositoryAttachments.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // IncomingInvoiceListView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcInvoiceList);
            this.Controls.Add(this.hideContainerRight);
            this.Name = "IncomingInvoiceListView";
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInvoiceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoiceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.hideContainerRight.ResumeLayout(false);
            this.dockDocuments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryAttachments)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
