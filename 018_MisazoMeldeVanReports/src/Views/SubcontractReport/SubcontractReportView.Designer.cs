namespace Misazo.MeldeVan.Reports.Views.SubcontractReport;

partial class SubcontractReportView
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
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(SubcontractReportView));
        this.listBoxReportTemplates = new DevExpress.XtraEditors.ListBoxControl();
        this.chkPrintSelected = new DevExpress.XtraEditors.CheckEdit();
        this.chkCurrentSort = new DevExpress.XtraEditors.CheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.listBoxReportTemplates)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkPrintSelected.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCurrentSort.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // listBoxReportTemplates
        // 
        resources.ApplyResources(this.listBoxReportTemplates, "listBoxReportTemplates");
        this.listBoxReportTemplates.DisplayMember = "Description";
        this.listBoxReportTemplates.HorizontalScrollbar = true;
        this.listBoxReportTemplates.Name = "listBoxReportTemplates";
        this.listBoxReportTemplates.ValueMember = "Type";
        this.listBoxReportTemplates.SelectedIndexChanged += new System.EventHandler(this.listBoxReportTemplates_SelectedIndexChanged);
        // 
        // chkPrintSelected
        // 
        resources.ApplyResources(this.chkPrintSelected, "chkPrintSelected");
        this.chkPrintSelected.Name = "chkPrintSelected";
        this.chkPrintSelected.Properties.Caption = resources.GetString("chkPrintSelected.Properties.Caption");
        // 
        // chkCurrentSort
        // 
        resources.ApplyResources(this.chkCurrentSort, "chkCurrentSort");
        this.chkCurrentSort.Name = "chkCurrentSort";
        this.chkCurrentSort.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
        // 
        // SubcontractReportView
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.chkCurrentSort);
        this.Controls.Add(this.chkPrintSelected);
        this.Controls.Add(this.listBoxReportTemplates);
        this.Name = "SubcontractReportView";
        ((System.ComponentModel.ISupportInitialize)(this.listBoxReportTemplates)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkPrintSelected.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkCurrentSort.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.ListBoxControl listBoxReportTemplates;
    private DevExpress.XtraEditors.CheckEdit chkPrintSelected;
    private DevExpress.XtraEditors.CheckEdit chkCurrentSort;
}
