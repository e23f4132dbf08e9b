using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.Settings.Diagnostics;

partial class DiagnosticsView
{
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.GroupControl groupGlobalSettings;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private System.Windows.Forms.BindingSource bindSrcSettings;
    private DevExpress.XtraEditors.LabelControl labelControl111;
    private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraEditors.CheckEdit chkSendErrorReports;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraEditors.CheckEdit chkSendUsageStatistics;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraRichEdit.RichEditControl editUsageStatisticsPolicy;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraRichEdit.RichEditControl editErrorReportingPolicy;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;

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
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(DiagnosticsView));
        bindSrcSettings = new System.Windows.Forms.BindingSource(components);
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        labelControl3 = new DevExpress.XtraEditors.LabelControl();
        editErrorReportingPolicy = new DevExpress.XtraRichEdit.RichEditControl();
        editUsageStatisticsPolicy = new DevExpress.XtraRichEdit.RichEditControl();
        labelControl111 = new DevExpress.XtraEditors.LabelControl();
        chkSendErrorReports = new DevExpress.XtraEditors.CheckEdit();
        chkSendUsageStatistics = new DevExpress.XtraEditors.CheckEdit();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
        layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
        groupGlobalSettings = new DevExpress.XtraEditors.GroupControl();
        ((System.ComponentModel.ISupportInitialize)bindSrcSettings).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)chkSendErrorReports.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkSendUsageStatistics.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)simpleSeparator1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupGlobalSettings).BeginInit();
        groupGlobalSettings.SuspendLayout();
        SuspendLayout();
        // 
        // bindSrcSettings
        // 
        bindSrcSettings.DataSource = typeof(Misazo.MeldeVan.Module.Views.Settings.Diagnostics.Models.SettingsModel);
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(labelControl3);
        layoutControl1.Controls.Add(editErrorReportingPolicy);
        layoutControl1.Controls.Add(editUsageStatisticsPolicy);
        layoutControl1.Controls.Add(labelControl111);
        layoutControl1.Controls.Add(chkSendErrorReports);
        layoutControl1.Controls.Add(chkSendUsageStatistics);
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = layoutControlGroup1;
        // 
        // labelControl3
        // 
        resources.ApplyResources(labelControl3, "labelControl3");
        labelControl3.Name = "labelControl3";
        labelControl3.StyleController = layoutControl1;
        // 
        // editErrorReportingPolicy
        // 
        editErrorReportingPolicy.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        editErrorReportingPolicy.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
        resources.ApplyResources(editErrorReportingPolicy, "editErrorReportingPolicy");
        editErrorReportingPolicy.Name = "editErrorReportingPolicy";
        editErrorReportingPolicy.Options.Export.Rtf.ExportTheme = false;
        editErrorReportingPolicy.ReadOnly = true;
        // 
        // editUsageStatisticsPolicy
        // 
        editUsageStatisticsPolicy.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        editUsageStatisticsPolicy.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
        resources.ApplyResources(editUsageStatisticsPolicy, "editUsageStatisticsPolicy");
        editUsageStatisticsPolicy.Name = "editUsageStatisticsPolicy";
        editUsageStatisticsPolicy.Options.Export.Rtf.ExportTheme = false;
        editUsageStatisticsPolicy.ReadOnly = true;
        // 
        // labelControl111
        // 
        labelControl111.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl111.Appearance.Font");
        labelControl111.Appearance.Options.UseFont = true;
        resources.ApplyResources(labelControl111, "labelControl111");
        labelControl111.Name = "labelControl111";
        labelControl111.StyleController = layoutControl1;
        // 
        // chkSendErrorReports
        // 
        chkSendErrorReports.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcSettings, "SendErrorReports", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(chkSendErrorReports, "chkSendErrorReports");
        chkSendErrorReports.Name = "chkSendErrorReports";
        chkSendErrorReports.Properties.Caption = resources.GetString("chkSendErrorReports.Properties.Caption");
        chkSendErrorReports.StyleController = layoutControl1;
        // 
        // chkSendUsageStatistics
        // 
        chkSendUsageStatistics.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcSettings, "SendUsageStatistics", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(chkSendUsageStatistics, "chkSendUsageStatistics");
        chkSendUsageStatistics.Name = "chkSendUsageStatistics";
        chkSendUsageStatistics.Properties.Caption = resources.GetString("chkSendUsageStatistics.Properties.Caption");
        chkSendUsageStatistics.StyleController = layoutControl1;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3, layoutControlItem4, simpleSeparator1, layoutControlItem5, layoutControlItem6, layoutControlItem7, layoutControlItem9 });
        layoutControlGroup1.Name = "Root";
        layoutControlGroup1.Size = new System.Drawing.Size(554, 544);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = labelControl111;
        layoutControlItem3.Location = new System.Drawing.Point(0, 0);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem3.Size = new System.Drawing.Size(534, 25);
        resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
        layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem3.TextVisible = false;
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = chkSendErrorReports;
        layoutControlItem4.Location = new System.Drawing.Point(0, 58);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem4.Size = new System.Drawing.Size(534, 26);
        layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem4.TextVisible = false;
        // 
        // simpleSeparator1
        // 
        simpleSeparator1.AllowHotTrack = false;
        simpleSeparator1.Location = new System.Drawing.Point(0, 25);
        simpleSeparator1.Name = "simpleSeparator1";
        simpleSeparator1.Size = new System.Drawing.Size(534, 1);
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.Control = chkSendUsageStatistics;
        layoutControlItem5.Location = new System.Drawing.Point(0, 290);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem5.Size = new System.Drawing.Size(534, 26);
        layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem5.TextVisible = false;
        // 
        // layoutControlItem6
        // 
        layoutControlItem6.Control = editUsageStatisticsPolicy;
        layoutControlItem6.Location = new System.Drawing.Point(0, 316);
        layoutControlItem6.Name = "layoutControlItem6";
        layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 3, 3, 3);
        layoutControlItem6.Size = new System.Drawing.Size(534, 208);
        layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem6.TextVisible = false;
        // 
        // layoutControlItem7
        // 
        layoutControlItem7.Control = editErrorReportingPolicy;
        layoutControlItem7.Location = new System.Drawing.Point(0, 84);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 3, 3, 3);
        layoutControlItem7.Size = new System.Drawing.Size(534, 206);
        layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem7.TextVisible = false;
        // 
        // layoutControlItem9
        // 
        layoutControlItem9.Control = labelControl3;
        layoutControlItem9.Location = new System.Drawing.Point(0, 26);
        layoutControlItem9.Name = "layoutControlItem9";
        layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem9.Size = new System.Drawing.Size(534, 32);
        layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem9.TextVisible = false;
        // 
        // groupGlobalSettings
        // 
        groupGlobalSettings.Controls.Add(layoutControl1);
        resources.ApplyResources(groupGlobalSettings, "groupGlobalSettings");
        groupGlobalSettings.Name = "groupGlobalSettings";
        // 
        // DiagnosticsView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(groupGlobalSettings);
        Name = "DiagnosticsView";
        ((System.ComponentModel.ISupportInitialize)bindSrcSettings).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)chkSendErrorReports.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkSendUsageStatistics.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
        ((System.ComponentModel.ISupportInitialize)simpleSeparator1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupGlobalSettings).EndInit();
        groupGlobalSettings.ResumeLayout(false);
        ResumeLayout(false);
    }
}
