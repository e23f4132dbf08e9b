/*
 * Builds a DevExpress report over the TimeWorks collection of a TimeworkReport, grouped by project
 * (outer, Level 1, by ProjectNumber then ProjectId) and within it by fee code (Level 0,
 * FeeCodeCode). The Detail band has no controls, so rows appear only as group footers showing a
 * name and the group's sum of Quantity. The constructor must run InitializeComponent before
 * filling the footer, interval label and data source.
 */
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Reports.XtraReports.TimeRegistryReports;

[LocalizationAttribute("a0857401-1523-4a45-8bcb-08e8950f37a5")]
public class XrTimeConsumption : XtraReport
{
    public XrTimeConsumption(TimeworkReport model)
    {
        InitializeComponent();
        // The footer subreport takes its company and print date from the model.
        xrFooter.ReportSource = new XrFooter() { Company = model.Company, Container = xrFooter, PrintDate = model.PrintDate };
        // Both From and To must be set; otherwise the interval label keeps its resource text.
        if (model.From is not null)
        {
            if (model.To is not null)
            {
                xrLabelInterval.Text = string.Format(Resources.FromXToX, model.From.Value.DefaultFormat(), model.To.Value.DefaultFormat());
            }
        }
        // Replaces the design-time type set in InitializeComponent with the model instance, whose
        // TimeWorks member feeds the bands.
        bindSrcTimework.DataSource = model;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The components container also owns bindSrcTimework, because that data source was created
        // with it.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(XrTimeConsumption));
        DevExpress.XtraReports.UI.XRSummary xrSummaryTime = new DevExpress.XtraReports.UI.XRSummary();
        DevExpress.XtraReports.UI.XRSummary xrSummaryProject = new DevExpress.XtraReports.UI.XRSummary();
        Detail = new DevExpress.XtraReports.UI.DetailBand();
        PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
        xrLine3 = new DevExpress.XtraReports.UI.XRLine();
        xrLabelInterval = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
        TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
        BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
        xrFooter = new DevExpress.XtraReports.UI.XRSubreport();
        GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
        GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
        xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
        xrLine2 = new DevExpress.XtraReports.UI.XRLine();
        xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
        GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
        GroupFooter2 = new DevExpress.XtraReports.UI.GroupFooterBand();
        bindSrcTimework = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
        ((System.ComponentModel.ISupportInitialize)(bindSrcTimework)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        resources.ApplyResources(Detail, "Detail");
        Detail.Name = "Detail";
        Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
        PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLine3, xrLabelInterval, xrLabel7 });
        resources.ApplyResources(PageHeader, "PageHeader");
        PageHeader.Name = "PageHeader";
        PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
        resources.ApplyResources(xrLine3, "xrLine3");
        xrLine3.Name = "xrLine3";
        resources.ApplyResources(xrLabelInterval, "xrLabelInterval");
        xrLabelInterval.Name = "xrLabelInterval";
        xrLabelInterval.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrLabelInterval.StylePriority.UseFont = false;
        xrLabelInterval.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrLabel7, "xrLabel7");
        xrLabel7.Name = "xrLabel7";
        xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrLabel7.StylePriority.UseFont = false;
        xrLabel7.StylePriority.UseTextAlignment = false;
        TopMargin.Name = "TopMargin";
        BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrFooter });
        resources.ApplyResources(BottomMargin, "BottomMargin");
        BottomMargin.Name = "BottomMargin";
        resources.ApplyResources(xrFooter, "xrFooter");
        xrFooter.Name = "xrFooter";
        GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("FeeCodeCode", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
        resources.ApplyResources(GroupHeader1, "GroupHeader1");
        GroupHeader1.Name = "GroupHeader1";
        GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel6, xrLabel4 });
        resources.ApplyResources(GroupFooter1, "GroupFooter1");
        GroupFooter1.Name = "GroupFooter1";
        xrLabel6.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[FeeCodeCodeName]") });
        resources.ApplyResources(xrLabel6, "xrLabel6");
        xrLabel6.Name = "xrLabel6";
        xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrLabel6.StylePriority.UseForeColor = false;
        xrLabel6.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrLabel4, "xrLabel4");
        xrLabel4.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumSum([Quantity])") });
        xrLabel4.Name = "xrLabel4";
        xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrLabel4.StylePriority.UseBorderColor = false;
        xrLabel4.StylePriority.UseForeColor = false;
        xrLabel4.StylePriority.UseTextAlignment = false;
        xrSummaryTime.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
        xrLabel4.Summary = xrSummaryTime;
        resources.ApplyResources(xrLine2, "xrLine2");
        xrLine2.Name = "xrLine2";
        xrLabel1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ProjectNrName]") });
        resources.ApplyResources(xrLabel1, "xrLabel1");
        xrLabel1.Name = "xrLabel1";
        xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrLabel1.StylePriority.UseFont = false;
        xrLabel1.StylePriority.UseTextAlignment = false;
        xrLabel5.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumSum([Quantity])") });
        resources.ApplyResources(xrLabel5, "xrLabel5");
        xrLabel5.Name = "xrLabel5";
        xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrLabel5.StylePriority.UseFont = false;
        xrLabel5.StylePriority.UseTextAlignment = false;
        xrSummaryProject.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
        xrLabel5.Summary = xrSummaryProject;
        GroupHeader2.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("ProjectNumber", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending), new DevExpress.XtraReports.UI.GroupField("ProjectId", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
        resources.ApplyResources(GroupHeader2, "GroupHeader2");
        GroupHeader2.Level = 1;
        GroupHeader2.Name = "GroupHeader2";
        GroupFooter2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel5, xrLabel1, xrLine2 });
        resources.ApplyResources(GroupFooter2, "GroupFooter2");
        GroupFooter2.Level = 1;
        GroupFooter2.Name = "GroupFooter2";
        bindSrcTimework.DataSource = typeof(Misazo.MeldeVan.Application.Reports.Models.TimeworkReport);
        bindSrcTimework.Name = "bindSrcTimework";
        Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, PageHeader, TopMargin, BottomMargin, GroupHeader1, GroupFooter1, GroupHeader2, GroupFooter2 });
        DataMember = "TimeWorks";
        DataSource = bindSrcTimework;
        resources.ApplyResources(this, "$this");
        Version = "23.1";
        ((System.ComponentModel.ISupportInitialize)(bindSrcTimework)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    }
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraReports.UI.DetailBand Detail;
    private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
    private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
    private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    private DevExpress.DataAccess.ObjectBinding.ObjectDataSource bindSrcTimework;
    private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
    private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
    private DevExpress.XtraReports.UI.XRLabel xrLabel1;
    private DevExpress.XtraReports.UI.XRLine xrLine2;
    private DevExpress.XtraReports.UI.XRLabel xrLabel5;
    private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
    private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter2;
    /// <summary>
    /// Group-running summary, so the total resets for each fee code; xrLabel5 does the same per
    /// project.
    /// </summary>
    private DevExpress.XtraReports.UI.XRLabel xrLabel4;
    private DevExpress.XtraReports.UI.XRLabel xrLabel6;
    private DevExpress.XtraReports.UI.XRLine xrLine3;
    private DevExpress.XtraReports.UI.XRLabel xrLabel7;
    private DevExpress.XtraReports.UI.XRLabel xrLabelInterval;
    private DevExpress.XtraReports.UI.XRSubreport xrFooter;
    #endregion
}
