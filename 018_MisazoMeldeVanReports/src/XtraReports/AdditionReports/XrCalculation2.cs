/*
 * Assembles an addition's calculation report from subreports. Header and footer subreports sit in
 * the page margins, and a cover section shows the logo, company, project and addition type and
 * number, then breaks the page. The budget calculations fill the detail band, and a budget footer
 * closes the report. The constructor must call InitializeComponent first, because the subreport
 * controls it creates are then given their sources.
 */
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using System.ComponentModel;
using System.Linq;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports;

[Localization("8a749dff-17a8-4ffd-a074-80777418236b")]
public class XrCalculation2 : XtraReport
{
    private IContainer components;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private DetailBand Detail;
    private XRSubreport xrHeader;
    private XRSubreport xrFooter;
    private ReportHeaderBand ReportHeader;
    private ReportFooterBand ReportFooter;
    private XRSubreport xrReportFooter;
    private XRSubreport xrCalculations;
    private XRPictureBox xrPictureBox1;
    private ObjectDataSource objectDataSource1;
    private XRLabel xrLabel4;
    private XRLabel xrLabel3;
    private XRLabel xrLabel2;
    private XRLabel xrLabel1;

    public XrCalculation2(AdditionReport model)
    {
        InitializeComponent();

        // The header is created with HideOnFirstPage, because the first page is the cover that
        // ReportHeader ends with a page break.
        xrHeader.ReportSource = new XtraReportsSub.XrHeader { Company = model.Company, Project = model.Project, Container = xrHeader, HideOnFirstPage = true };
        xrFooter.ReportSource = new XtraReportsSub.XrFooter { Company = model.Company, SpecialFirstPage = true, HidePageNumber = true, Container = xrFooter };

        var calculationReport = new BudgetReport()
        {
            Budgets = model.Calculations.GroupBy(p => p.Budget.Id).Select(p =>
            {
                var budget = p.First().Budget;
                budget.Calculations = p.ToList();
                return budget;
            }).ToList(),
            Layout = new ReportLayout() { ExternalNotes = true, Totals = true, Mva = true }
        };

        // The calculations subreport and the closing budget footer share the same
        // calculationReport instance.
        xrCalculations.ReportSource = new BudgetReports.XrCalculation2(calculationReport);
        xrReportFooter.ReportSource = new BudgetReports.XrBudgetFooter(calculationReport);

        objectDataSource1.DataSource = model;
    }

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
        components = new Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(XrCalculation2));
        TopMargin = new TopMarginBand();
        xrHeader = new XRSubreport();
        BottomMargin = new BottomMarginBand();
        xrFooter = new XRSubreport();
        Detail = new DetailBand();
        xrCalculations = new XRSubreport();
        ReportHeader = new ReportHeaderBand();
        xrLabel4 = new XRLabel();
        xrLabel3 = new XRLabel();
        xrLabel2 = new XRLabel();
        xrLabel1 = new XRLabel();
        xrPictureBox1 = new XRPictureBox();
        ReportFooter = new ReportFooterBand();
        xrReportFooter = new XRSubreport();
        objectDataSource1 = new ObjectDataSource(components);
        ((ISupportInitialize)objectDataSource1).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        //
        // TopMargin
        //
        TopMargin.Controls.AddRange(new XRControl[] { xrHeader });
        TopMargin.Name = "TopMargin";
        //
        // xrHeader
        //
        resources.ApplyResources(xrHeader, "xrHeader");
        xrHeader.Name = "xrHeader";
        //
        // BottomMargin
        //
        BottomMargin.Controls.AddRange(new XRControl[] { xrFooter });
        resources.ApplyResources(BottomMargin, "BottomMargin");
        BottomMargin.Name = "BottomMargin";
        //
        // xrFooter
        //
        resources.ApplyResources(xrFooter, "xrFooter");
        xrFooter.Name = "xrFooter";
        //
        // Detail
        //
        Detail.Controls.AddRange(new XRControl[] { xrCalculations });
        Detail.Name = "Detail";
        //
        // xrCalculations
        //
        resources.ApplyResources(xrCalculations, "xrCalculations");
        xrCalculations.Name = "xrCalculations";
        //
        // ReportHeader
        //
        ReportHeader.Controls.AddRange(new XRControl[] { xrLabel4, xrLabel3, xrLabel2, xrLabel1, xrPictureBox1 });
        resources.ApplyResources(ReportHeader, "ReportHeader");
        ReportHeader.Name = "ReportHeader";
        ReportHeader.PageBreak = PageBreak.AfterBand;
        //
        // xrLabel4
        //
        resources.ApplyResources(xrLabel4, "xrLabel4");
        xrLabel4.Multiline = true;
        xrLabel4.Name = "xrLabel4";
        xrLabel4.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrLabel4.StylePriority.UseFont = false;
        xrLabel4.StylePriority.UseTextAlignment = false;
        //
        // xrLabel3
        //
        xrLabel3.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Addition].[AdditionTypeName]+' nr. '+[Addition].[Number]") });
        resources.ApplyResources(xrLabel3, "xrLabel3");
        xrLabel3.Multiline = true;
        xrLabel3.Name = "xrLabel3";
        xrLabel3.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrLabel3.StylePriority.UseFont = false;
        xrLabel3.StylePriority.UseTextAlignment = false;
        //
        // xrLabel2
        //
        xrLabel2.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Project].[Name]") });
        resources.ApplyResources(xrLabel2, "xrLabel2");
        xrLabel2.Multiline = true;
        xrLabel2.Name = "xrLabel2";
        xrLabel2.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrLabel2.StylePriority.UseFont = false;
        xrLabel2.StylePriority.UseTextAlignment = false;
        //
        // xrLabel1
        //
        xrLabel1.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[Company].[Name]") });
        resources.ApplyResources(xrLabel1, "xrLabel1");
        xrLabel1.Multiline = true;
        xrLabel1.Name = "xrLabel1";
        xrLabel1.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 100F);
        xrLabel1.StylePriority.UseFont = false;
        xrLabel1.StylePriority.UseTextAlignment = false;
        //
        // xrPictureBox1
        //
        xrPictureBox1.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "ImageSource", "[Company].[Logo]") });
        resources.ApplyResources(xrPictureBox1, "xrPictureBox1");
        xrPictureBox1.Name = "xrPictureBox1";
        xrPictureBox1.Sizing = ImageSizeMode.Squeeze;
        //
        // ReportFooter
        //
        ReportFooter.Controls.AddRange(new XRControl[] { xrReportFooter });
        ReportFooter.Name = "ReportFooter";
        //
        // xrReportFooter
        //
        resources.ApplyResources(xrReportFooter, "xrReportFooter");
        xrReportFooter.Name = "xrReportFooter";
        //
        // objectDataSource1
        //
        objectDataSource1.DataSource = typeof(AdditionReport);
        objectDataSource1.Name = "objectDataSource1";
        //
        // XrCalculation2
        //
        Bands.AddRange(new Band[] { TopMargin, BottomMargin, Detail, ReportHeader, ReportFooter });
        ComponentStorage.AddRange(new IComponent[] { objectDataSource1 });
        DataSource = objectDataSource1;
        resources.ApplyResources(this, "$this");
        Version = "23.1";
        ((ISupportInitialize)objectDataSource1).EndInit();
        ((ISupportInitialize)this).EndInit();
    }
}
