using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Reports.Views.ProductionPlanReport
{
    partial class ProductionPlanReportView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new LocalizedComponentResourceManager(typeof(ProductionPlanReportView));
            this.chkSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
            this.chkFirstRow = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrintDate = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFirstRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkSelectAll
            // 
            resources.ApplyResources(this.chkSelectAll, "chkSelectAll");
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Properties.Caption = resources.GetString("chkSelectAll.Properties.Caption");
            // 
            // listBoxControl1
            // 
            resources.ApplyResources(this.listBoxControl1, "listBoxControl1");
            this.listBoxControl1.Name = "listBoxControl1";
            this.listBoxControl1.SelectedIndexChanged += new System.EventHandler(this.listBoxControl1_SelectedIndexChanged);
            // 
            // chkFirstRow
            // 
            resources.ApplyResources(this.chkFirstRow, "chkFirstRow");
            this.chkFirstRow.Name = "chkFirstRow";
            this.chkFirstRow.Properties.Caption = resources.GetString("chkFirstRow.Properties.Caption");
            // 
            // chkPrintDate
            // 
            resources.ApplyResources(this.chkPrintDate, "chkPrintDate");
            this.chkPrintDate.Name = "chkPrintDate";
            this.chkPrintDate.Properties.Caption = resources.GetString("chkPrintDate.Properties.Caption");
            // 
            // ProductionPlanReportView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chkPrintDate);
            this.Controls.Add(this.chkFirstRow);
            this.Controls.Add(this.listBoxControl1);
            this.Controls.Add(this.chkSelectAll);
            this.Name = "ProductionPlanReportView";
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFirstRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintDate.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.CheckEdit chkSelectAll;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraEditors.CheckEdit chkFirstRow;
        private DevExpress.XtraEditors.CheckEdit chkPrintDate;
    }
}
