namespace Misazo.MeldeVan.Module.Views.SqlServerWizard;

partial class FailedConnectionDialog
{
    private System.ComponentModel.IContainer? components = null;

    private DevExpress.XtraEditors.LabelControl labelError;
    private DevExpress.XtraEditors.LabelControl labelControl1;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(FailedConnectionDialog));
        labelError = new DevExpress.XtraEditors.LabelControl();
        labelControl1 = new DevExpress.XtraEditors.LabelControl();
        SuspendLayout();
        // 
        // labelError
        // 
        labelError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        labelError.Location = new System.Drawing.Point(62, 24);
        labelError.Name = "labelError";
        labelError.Size = new System.Drawing.Size(423, 13);
        labelError.TabIndex = 0;
        labelError.Text = "error message";
        // 
        // labelControl1
        // 
        labelControl1.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("labelControl1.ImageOptions.Image");
        labelControl1.Location = new System.Drawing.Point(15, 15);
        labelControl1.Name = "labelControl1";
        labelControl1.Size = new System.Drawing.Size(32, 32);
        labelControl1.TabIndex = 1;
        // 
        // FailedConnectionDialog
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(labelControl1);
        Controls.Add(labelError);
        Name = "FailedConnectionDialog";
        Size = new System.Drawing.Size(500, 80);
        ResumeLayout(false);
        PerformLayout();
    }
}
