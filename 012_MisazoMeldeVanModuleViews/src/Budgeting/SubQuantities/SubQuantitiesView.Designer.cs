namespace Misazo.MeldeVan.Module.Views.Budgeting.SubQuantities
{
    partial class SubQuantitiesView
    {
        private System.ComponentModel.IContainer components;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(SubQuantitiesView));
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            bindSrcPriceInfoQuantity = new System.Windows.Forms.BindingSource(components);
            gridView1 = new Misazo.MeldeVan.Controls.GridView();
            colText = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindSrcPriceInfoQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            SuspendLayout();
            // 
            // gridControl1
            // 
            gridControl1.DataSource = bindSrcPriceInfoQuantity;
            resources.ApplyResources(gridControl1, "gridControl1");
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // bindSrcPriceInfoQuantity
            // 
            bindSrcPriceInfoQuantity.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.PriceInfoQuantity);
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colText, colQuantity });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsDetail.EnableMasterViewMode = false;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colText
            // 
            colText.FieldName = "Text";
            colText.MinWidth = 150;
            colText.Name = "colText";
            resources.ApplyResources(colText, "colText");
            // 
            // colQuantity
            // 
            colQuantity.FieldName = "Quantity";
            colQuantity.MinWidth = 50;
            colQuantity.Name = "colQuantity";
            resources.ApplyResources(colQuantity, "colQuantity");
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(gridControl1);
            groupControl1.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
                new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton(
                    resources.GetString("groupControl1.CustomHeaderButtons"),
                    ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons1"))),
                    buttonImageOptions1,
                    ((DevExpress.XtraBars.Docking2010.ButtonStyle)(resources.GetObject("groupControl1.CustomHeaderButtons2"))),
                    resources.GetString("groupControl1.CustomHeaderButtons3"),
                    ((int)(resources.GetObject("groupControl1.CustomHeaderButtons4"))),
                    ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons5"))),
                    ((DevExpress.Utils.SuperToolTip)(resources.GetObject("groupControl1.CustomHeaderButtons6"))),
                    ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons7"))),
                    ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons8"))),
                    ((bool)(resources.GetObject("groupControl1.CustomHeaderButtons9"))),
                    resources.GetString("groupControl1.CustomHeaderButtons10"),
                    ((int)(resources.GetObject("groupControl1.CustomHeaderButtons11"))))
            });
            groupControl1.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Name = "groupControl1";
            // 
            // SubQuantitiesView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupControl1);
            Name = "SubQuantitiesView";
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindSrcPriceInfoQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private Misazo.MeldeVan.Controls.GridView gridView1;
        private System.Windows.Forms.BindingSource bindSrcPriceInfoQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colText;
        private DevExpress.XtraEditors.GroupControl groupControl1;
    }
}
