namespace Misazo.MeldeVan.Reports.Views.MachineRegistryReport;

partial class MachineRegistryReportView
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(MachineRegistryReportView));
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
            // MachineRegistryReportView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkPrintDate);
            this.Controls.Add(this.listBoxControl1);
            this.Name = "ViewMachineRegistryReport";
            this.Controls.SetChildIndex(this.listBoxControl1, 0);
            this.Controls.SetChildIndex(this.chkPrintDate, 0);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintDate.Properties)).EndInit();
            this.ResumeLayout(false);
    }

		#endregion

		private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
		private DevExpress.XtraEditors.CheckEdit chkPrintDate;
    }
