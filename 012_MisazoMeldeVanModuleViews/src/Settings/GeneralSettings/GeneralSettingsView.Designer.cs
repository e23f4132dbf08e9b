namespace Misazo.MeldeVan.Module.Views.Settings.GeneralSettings;

partial class GeneralSettingsView
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.BindingSource bindSrcSettings;
    private System.Windows.Forms.BindingSource bindSrcProjectSettings;
    private DevExpress.XtraEditors.GroupControl groupSettings;
    private DevExpress.XtraEditors.GroupControl groupProjectSettings;
    private DevExpress.XtraEditors.LabelControl lblCulture;
    private DevExpress.XtraEditors.LookUpEdit lookUpCulture;
    private DevExpress.XtraEditors.LabelControl lblDpiMode;
    private DevExpress.XtraEditors.ComboBoxEdit cmbDpiMode;
    private DevExpress.XtraEditors.LabelControl lblDepositPercent;
    private DevExpress.XtraEditors.TextEdit txtDepositPercent;
    private DevExpress.XtraEditors.LabelControl lblMaxDepositPercent;
    private DevExpress.XtraEditors.TextEdit txtMaxDepositPercent;
    private DevExpress.XtraEditors.LabelControl lblVatRate;
    private DevExpress.XtraEditors.TextEdit txtVatRate;
    private DevExpress.XtraEditors.LabelControl lblMeasurementStatus;
    private DevExpress.XtraEditors.LookUpEdit cmbMeasurementStatus;
    private DevExpress.XtraEditors.LabelControl lblAdditionType;
    private DevExpress.XtraEditors.LookUpEdit cmbAdditionType;
    private DevExpress.XtraEditors.LabelControl lblDescriptionFontName;
    private DevExpress.XtraEditors.TextEdit txtDescriptionFontName;
    private DevExpress.XtraEditors.LabelControl lblDescriptionFontSize;
    private DevExpress.XtraEditors.TextEdit txtDescriptionFontSize;
    private DevExpress.XtraEditors.CheckEdit chkUseAdditionGroups;
    private DevExpress.XtraEditors.CheckEdit chkCalculateResources;
    private DevExpress.XtraEditors.CheckEdit chkUseRiskCovers;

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
        this.components = new System.ComponentModel.Container();
        this.bindSrcSettings = new System.Windows.Forms.BindingSource(this.components);
        this.bindSrcProjectSettings = new System.Windows.Forms.BindingSource(this.components);
        this.groupSettings = new DevExpress.XtraEditors.GroupControl();
        this.groupProjectSettings = new DevExpress.XtraEditors.GroupControl();
        this.lblCulture = new DevExpress.XtraEditors.LabelControl();
        this.lookUpCulture = new DevExpress.XtraEditors.LookUpEdit();
        this.lblDpiMode = new DevExpress.XtraEditors.LabelControl();
        this.cmbDpiMode = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblDepositPercent = new DevExpress.XtraEditors.LabelControl();
        this.txtDepositPercent = new DevExpress.XtraEditors.TextEdit();
        this.lblMaxDepositPercent = new DevExpress.XtraEditors.LabelControl();
        this.txtMaxDepositPercent = new DevExpress.XtraEditors.TextEdit();
        this.lblVatRate = new DevExpress.XtraEditors.LabelControl();
        this.txtVatRate = new DevExpress.XtraEditors.TextEdit();
        this.lblMeasurementStatus = new DevExpress.XtraEditors.LabelControl();
        this.cmbMeasurementStatus = new DevExpress.XtraEditors.LookUpEdit();
        this.lblAdditionType = new DevExpress.XtraEditors.LabelControl();
        this.cmbAdditionType = new DevExpress.XtraEditors.LookUpEdit();
        this.lblDescriptionFontName = new DevExpress.XtraEditors.LabelControl();
        this.txtDescriptionFontName = new DevExpress.XtraEditors.TextEdit();
        this.lblDescriptionFontSize = new DevExpress.XtraEditors.LabelControl();
        this.txtDescriptionFontSize = new DevExpress.XtraEditors.TextEdit();
        this.chkUseAdditionGroups = new DevExpress.XtraEditors.CheckEdit();
        this.chkCalculateResources = new DevExpress.XtraEditors.CheckEdit();
        this.chkUseRiskCovers = new DevExpress.XtraEditors.CheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcSettings)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcProjectSettings)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupSettings)).BeginInit();
        this.groupSettings.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupProjectSettings)).BeginInit();
        this.groupProjectSettings.SuspendLayout();
        this.SuspendLayout();
        // 
        // bindSrcSettings
        // 
        this.bindSrcSettings.DataSource = typeof(Misazo.MeldeVan.Module.Views.Settings.GeneralSettings.Models.SettingsModel);
        // 
        // bindSrcProjectSettings
        // 
        this.bindSrcProjectSettings.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.DefaultProjectSettings);
        // 
        // groupSettings
        // 
        this.groupSettings.Controls.Add(this.lblCulture);
        this.groupSettings.Controls.Add(this.lookUpCulture);
        this.groupSettings.Controls.Add(this.lblDpiMode);
        this.groupSettings.Controls.Add(this.cmbDpiMode);
        this.groupSettings.Dock = System.Windows.Forms.DockStyle.Top;
        this.groupSettings.Name = "groupSettings";
        this.groupSettings.Size = new System.Drawing.Size(600, 94);
        // 
        // lblCulture
        // 
        this.lblCulture.Location = new System.Drawing.Point(12, 35);
        this.lblCulture.Name = "lblCulture";
        this.lblCulture.Text = Properties.Resources.Language;
        // 
        // lookUpCulture
        // 
        this.lookUpCulture.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcSettings, "Culture", true));
        this.lookUpCulture.Location = new System.Drawing.Point(180, 32);
        this.lookUpCulture.Name = "lookUpCulture";
        this.lookUpCulture.Properties.DisplayMember = "NativeName";
        this.lookUpCulture.Properties.ValueMember = "Name";
        this.lookUpCulture.Size = new System.Drawing.Size(240, 20);
        // 
        // lblDpiMode
        // 
        this.lblDpiMode.Location = new System.Drawing.Point(12, 61);
        this.lblDpiMode.Name = "lblDpiMode";
        this.lblDpiMode.Text = Properties.Resources.DpiMode;
        // 
        // cmbDpiMode
        // 
        this.cmbDpiMode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcSettings, "DpiMode", true));
        this.cmbDpiMode.Location = new System.Drawing.Point(180, 58);
        this.cmbDpiMode.Name = "cmbDpiMode";
        this.cmbDpiMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cmbDpiMode.Size = new System.Drawing.Size(240, 20);
        // 
        // groupProjectSettings
        // 
        this.groupProjectSettings.Controls.Add(this.lblDepositPercent);
        this.groupProjectSettings.Controls.Add(this.txtDepositPercent);
        this.groupProjectSettings.Controls.Add(this.lblMaxDepositPercent);
        this.groupProjectSettings.Controls.Add(this.txtMaxDepositPercent);
        this.groupProjectSettings.Controls.Add(this.lblVatRate);
        this.groupProjectSettings.Controls.Add(this.txtVatRate);
        this.groupProjectSettings.Controls.Add(this.lblMeasurementStatus);
        this.groupProjectSettings.Controls.Add(this.cmbMeasurementStatus);
        this.groupProjectSettings.Controls.Add(this.lblAdditionType);
        this.groupProjectSettings.Controls.Add(this.cmbAdditionType);
        this.groupProjectSettings.Controls.Add(this.lblDescriptionFontName);
        this.groupProjectSettings.Controls.Add(this.txtDescriptionFontName);
        this.groupProjectSettings.Controls.Add(this.lblDescriptionFontSize);
        this.groupProjectSettings.Controls.Add(this.txtDescriptionFontSize);
        this.groupProjectSettings.Controls.Add(this.chkUseAdditionGroups);
        this.groupProjectSettings.Controls.Add(this.chkCalculateResources);
        this.groupProjectSettings.Controls.Add(this.chkUseRiskCovers);
        this.groupProjectSettings.Dock = System.Windows.Forms.DockStyle.Top;
        this.groupProjectSettings.Name = "groupProjectSettings";
        this.groupProjectSettings.Size = new System.Drawing.Size(600, 302);
        // 
        // lblDepositPercent
        // 
        this.lblDepositPercent.Location = new System.Drawing.Point(12, 35);
        this.lblDepositPercent.Name = "lblDepositPercent";
        this.lblDepositPercent.Text = Properties.Resources.DepositPercent;
        // 
        // txtDepositPercent
        // 
        this.txtDepositPercent.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcProjectSettings, "DepositPercent", true));
        this.txtDepositPercent.Location = new System.Drawing.Point(180, 32);
        this.txtDepositPercent.Name = "txtDepositPercent";
        this.txtDepositPercent.Size = new System.Drawing.Size(240, 20);
        // 
        // lblMaxDepositPercent
        // 
        this.lblMaxDepositPercent.Location = new System.Drawing.Point(12, 61);
        this.lblMaxDepositPercent.Name = "lblMaxDepositPercent";
        this.lblMaxDepositPercent.Text = Properties.Resources.MaxDepositPercent;
        // 
        // txtMaxDepositPercent
        // 
        this.txtMaxDepositPercent.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcProjectSettings, "MaxDepositPercent", true));
        this.txtMaxDepositPercent.Location = new System.Drawing.Point(180, 58);
        this.txtMaxDepositPercent.Name = "txtMaxDepositPercent";
        this.txtMaxDepositPercent.Size = new System.Drawing.Size(240, 20);
        // 
        // lblVatRate
        // 
        this.lblVatRate.Location = new System.Drawing.Point(12, 87);
        this.lblVatRate.Name = "lblVatRate";
        this.lblVatRate.Text = Properties.Resources.VatRate;
        // 
        // txtVatRate
        // 
        this.txtVatRate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcProjectSettings, "VatRate", true));
        this.txtVatRate.Location = new System.Drawing.Point(180, 84);
        this.txtVatRate.Name = "txtVatRate";
        this.txtVatRate.Size = new System.Drawing.Size(240, 20);
        // 
        // lblMeasurementStatus
        // 
        this.lblMeasurementStatus.Location = new System.Drawing.Point(12, 113);
        this.lblMeasurementStatus.Name = "lblMeasurementStatus";
        this.lblMeasurementStatus.Text = Properties.Resources.MeasurementStatus;
        // 
        // cmbMeasurementStatus
        // 
        this.cmbMeasurementStatus.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcProjectSettings, "MeasurementStatus", true));
        this.cmbMeasurementStatus.Location = new System.Drawing.Point(180, 110);
        this.cmbMeasurementStatus.Name = "cmbMeasurementStatus";
        this.cmbMeasurementStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cmbMeasurementStatus.Size = new System.Drawing.Size(240, 20);
        // 
        // lblAdditionType
        // 
        this.lblAdditionType.Location = new System.Drawing.Point(12, 139);
        this.lblAdditionType.Name = "lblAdditionType";
        this.lblAdditionType.Text = Properties.Resources.AdditionType;
        // 
        // cmbAdditionType
        // 
        this.cmbAdditionType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcProjectSettings, "AdditionType", true));
        this.cmbAdditionType.Location = new System.Drawing.Point(180, 136);
        this.cmbAdditionType.Name = "cmbAdditionType";
        this.cmbAdditionType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cmbAdditionType.Size = new System.Drawing.Size(240, 20);
        // 
        // lblDescriptionFontName
        // 
        this.lblDescriptionFontName.Location = new System.Drawing.Point(12, 165);
        this.lblDescriptionFontName.Name = "lblDescriptionFontName";
        this.lblDescriptionFontName.Text = Properties.Resources.DescriptionFont;
        // 
        // txtDescriptionFontName
        // 
        this.txtDescriptionFontName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcProjectSettings, "DescriptionFontName", true));
        this.txtDescriptionFontName.Location = new System.Drawing.Point(180, 162);
        this.txtDescriptionFontName.Name = "txtDescriptionFontName";
        this.txtDescriptionFontName.Size = new System.Drawing.Size(240, 20);
        // 
        // lblDescriptionFontSize
        // 
        this.lblDescriptionFontSize.Location = new System.Drawing.Point(12, 191);
        this.lblDescriptionFontSize.Name = "lblDescriptionFontSize";
        this.lblDescriptionFontSize.Text = Properties.Resources.DescriptionFontSize;
        // 
        // txtDescriptionFontSize
        // 
        this.txtDescriptionFontSize.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcProjectSettings, "DescriptionFontSize", true));
        this.txtDescriptionFontSize.Location = new System.Drawing.Point(180, 188);
        this.txtDescriptionFontSize.Name = "txtDescriptionFontSize";
        this.txtDescriptionFontSize.Size = new System.Drawing.Size(240, 20);
        // 
        // chkUseAdditionGroups
        // 
        this.chkUseAdditionGroups.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcProjectSettings, "UseAdditionGroups", true));
        this.chkUseAdditionGroups.Location = new System.Drawing.Point(178, 214);
        this.chkUseAdditionGroups.Name = "chkUseAdditionGroups";
        this.chkUseAdditionGroups.Properties.Caption = Properties.Resources.UseAdditionGroups;
        this.chkUseAdditionGroups.Size = new System.Drawing.Size(240, 20);
        // 
        // chkCalculateResources
        // 
        this.chkCalculateResources.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcProjectSettings, "CalculateResources", true));
        this.chkCalculateResources.Location = new System.Drawing.Point(178, 240);
        this.chkCalculateResources.Name = "chkCalculateResources";
        this.chkCalculateResources.Properties.Caption = Properties.Resources.CalculateResources;
        this.chkCalculateResources.Size = new System.Drawing.Size(240, 20);
        // 
        // chkUseRiskCovers
        // 
        this.chkUseRiskCovers.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcProjectSettings, "UseRiskCovers", true));
        this.chkUseRiskCovers.Location = new System.Drawing.Point(178, 266);
        this.chkUseRiskCovers.Name = "chkUseRiskCovers";
        this.chkUseRiskCovers.Properties.Caption = Properties.Resources.UseRiskCovers;
        this.chkUseRiskCovers.Size = new System.Drawing.Size(240, 20);
        // 
        // GeneralSettingsView
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.groupProjectSettings);
        this.Controls.Add(this.groupSettings);
        this.Name = "GeneralSettingsView";
        this.Size = new System.Drawing.Size(600, 500);
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcSettings)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcProjectSettings)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupSettings)).EndInit();
        this.groupSettings.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groupProjectSettings)).EndInit();
        this.groupProjectSettings.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
