namespace Misazo.MeldeVan.Reports.Views.ResourceStatisticsReport
{
	partial class ResourceStatisticsReportView
	{
		private System.ComponentModel.IContainer? components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(ResourceStatisticsReportView));
			this.listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
			this.chkPrintDate = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkPrintDate.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// listBoxControl1
			// 
			resources.ApplyResources(this.listBoxControl1, "listBoxControl1");
			this.listBoxControl1.Name = "listBoxControl1";
			// 
			// chkPrintDate
			// 
			resources.ApplyResources(this.chkPrintDate, "chkPrintDate");
			this.chkPrintDate.Name = "chkPrintDate";
			this.chkPrintDate.Properties.Caption = resources.GetString("chkPrintDate.Properties.Caption");
			// 
			// ResourceStatisticsReportView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkPrintDate);
			this.Controls.Add(this.listBoxControl1);
			this.Name = "ViewResourceStatisticsReport";
			this.Controls.SetChildIndex(this.listBoxControl1, 0);
			this.Controls.SetChildIndex(this.chkPrintDate, 0);
			((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkPrintDate.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
		private DevExpress.XtraEditors.CheckEdit chkPrintDate;
	}
}
