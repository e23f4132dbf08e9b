namespace Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest
{
    partial class PriceRequestView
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
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(PriceRequestView));
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.grdcContract = new DevExpress.XtraGrid.GridControl();
            this.bindSrcContract = new System.Windows.Forms.BindingSource(this.components);
            this.grdvContract = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTenderNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenderName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.grdcContract)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcContract)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvContract)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdcContract
            // 
            this.grdcContract.DataSource = this.bindSrcContract;
            resources.ApplyResources(this.grdcContract, "grdcContract");
            this.grdcContract.MainView = this.grdvContract;
            this.grdcContract.Name = "grdcContract";
            this.grdcContract.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvContract});
            // 
            // bindSrcContract
            // 
            this.bindSrcContract.DataSource = typeof(Misazo.MeldeVan.Application.Tender.Query.ContractPost);
            // 
            // grdvContract
            // 
            this.grdvContract.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTenderNr,
            this.colCustomerName,
            this.colTenderName});
            this.grdvContract.GridControl = this.grdcContract;
            this.grdvContract.Name = "grdvContract";
            this.grdvContract.OptionsBehavior.Editable = false;
            this.grdvContract.OptionsView.ShowDetailButtons = false;
            this.grdvContract.OptionsView.ShowGroupPanel = false;
            // 
            // colTenderNr
            // 
            resources.ApplyResources(this.colTenderNr, "colTenderNr");
            this.colTenderNr.FieldName = "TenderNr";
            this.colTenderNr.Name = "colTenderNr";
            // 
            // colTenderName
            // 
            resources.ApplyResources(this.colTenderName, "colTenderName");
            this.colTenderName.FieldName = "TenderName";
            this.colTenderName.Name = "colTenderName";
            // 
            // colCustomerName
            // 
            resources.ApplyResources(this.colCustomerName, "colCustomerName");
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.grdcContract);
            resources.ApplyResources(buttonImageOptions1, "buttonImageOptions1");
            this.groupControl1.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton(resources.GetString("groupControl1.CustomHeaderButtons"), ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons1"))), buttonImageOptions1, ((DevExpress.XtraBars.Docking2010.ButtonStyle)(resources.GetObject("groupControl1.CustomHeaderButtons2"))), resources.GetString("groupControl1.CustomHeaderButtons3"), ((int)(resources.GetObject("groupControl1.CustomHeaderButtons4"))), ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons5"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("groupControl1.CustomHeaderButtons6"))), ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons7"))), ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons8"))), ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons9"))), resources.GetString("groupControl1.CustomHeaderButtons10"), ((int)(resources.GetObject("groupControl1.CustomHeaderButtons11"))))});
            this.groupControl1.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // PriceRequestView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "PriceRequestView";
            ((System.ComponentModel.ISupportInitialize)(this.grdcContract)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcContract)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvContract)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl grdcContract;
        private DevExpress.XtraGrid.Views.Grid.GridView grdvContract;
        private System.Windows.Forms.BindingSource bindSrcContract;
        private DevExpress.XtraGrid.Columns.GridColumn colTenderNr;
        private DevExpress.XtraGrid.Columns.GridColumn colTenderName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraEditors.GroupControl groupControl1;
    }
}
