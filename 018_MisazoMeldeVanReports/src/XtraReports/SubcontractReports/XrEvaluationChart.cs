/*
 * Builds a report whose header shows the company logo, company, project and tender names, and a
 * stacked bar chart of offer costs per customer, with a company footer subreport. The constructor
 * collapses the model's offers into cost totals, then gives the model to the data source, which
 * the chart reads through its "Offers" member.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.SubcontractReports;

[Localization("fd63686a-7533-4251-b779-9dc44228e49e")]
public class XrEvaluationChart : XtraReport
{
    private IContainer components;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private DetailBand Detail;
    private XRSubreport xrFooter;
    private XRPictureBox xrPictureBox1;
    private ReportHeaderBand ReportHeader;
    private XRChart xrChart1;
    private ObjectDataSource objectDataSource1;
    private XRTable xrTable1;
    private XRTableRow xrTableRow1;
    private XRTableCell xrTableCell1;
    private XRTableRow xrTableRow2;
    private XRTableCell xrTableCell2;
    private XRTableRow xrTableRow3;
    private XRTableCell xrTableCell3;
    private XRTableRow xrTableRow4;
    private XRTableCell xrTableCell4;

    #region Constructors

    public XrEvaluationChart(TenderReport model)
    {
        InitializeComponent();

        xrFooter.ReportSource = new XrFooter
        {
            Company = model.Company,
            Container = xrFooter
        };

        // Offers sharing RevisionId and CustomerName become one row: non-optional items' PostCost
        // sums into PostCost, optional ones into OptionalPostCost; e.g. 10 and 5 plus optional 3
        // give 15 and 3. This overwrites the caller's model.Offers.
        model.Offers = model.Offers.GroupBy(p => new { p.RevisionId, p.CustomerName })
            .Select(p => new Offer
            {
                CustomerName = p.Key.CustomerName,
                PostCost = p.Where(w => !w.Item.IsOptional).Sum(w => w.PostCost),
                OptionalPostCost = p.Where(w => w.Item.IsOptional).Sum(w => w.PostCost)
            }).ToList();

        // Assigned after regrouping so the chart binds the summed rows.
        objectDataSource1.DataSource = model;
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Each customer bar stacks PostCost (series1, points sorted ascending by value) with
    /// OptionalPostCost (series2).
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(XrEvaluationChart));
        XYDiagram xyDiagram1 = new XYDiagram();
        Series series1 = new Series();
        StackedBarSeriesLabel stackedBarSeriesLabel1 = new StackedBarSeriesLabel();
        StackedBarSeriesView stackedBarSeriesView1 = new StackedBarSeriesView();
        Series series2 = new Series();
        StackedBarSeriesLabel stackedBarSeriesLabel2 = new StackedBarSeriesLabel();
        StackedBarSeriesView stackedBarSeriesView2 = new StackedBarSeriesView();
        TopMargin = new TopMarginBand();
        BottomMargin = new BottomMarginBand();
        xrFooter = new XRSubreport();
        Detail = new DetailBand();
        xrChart1 = new XRChart();
        objectDataSource1 = new ObjectDataSource(components);
        xrPictureBox1 = new XRPictureBox();
        ReportHeader = new ReportHeaderBand();
        xrTable1 = new XRTable();
        xrTableRow1 = new XRTableRow();
        xrTableCell1 = new XRTableCell();
        xrTableRow2 = new XRTableRow();
        xrTableCell2 = new XRTableCell();
        xrTableRow3 = new XRTableRow();
        xrTableCell3 = new XRTableCell();
        xrTableRow4 = new XRTableRow();
        xrTableCell4 = new XRTableCell();
        ((ISupportInitialize)xrChart1).BeginInit();
        ((ISupportInitialize)xyDiagram1).BeginInit();
        ((ISupportInitialize)series1).BeginInit();
        ((ISupportInitialize)stackedBarSeriesLabel1).BeginInit();
        ((ISupportInitialize)stackedBarSeriesView1).BeginInit();
        ((ISupportInitialize)series2).BeginInit();
        ((ISupportInitialize)stackedBarSeriesLabel2).BeginInit();
        ((ISupportInitialize)stackedBarSeriesView2).BeginInit();
        ((ISupportInitialize)objectDataSource1).BeginInit();
        ((ISupportInitialize)xrTable1).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        //
        // TopMargin
        //
        resources.ApplyResources(TopMargin, "TopMargin");
        TopMargin.Name = "TopMargin";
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
        resources.ApplyResources(Detail, "Detail");
        Detail.Name = "Detail";
        //
        // xrChart1
        //
        resources.ApplyResources(xrChart1, "xrChart1");
        xrChart1.Borders = BorderSide.None;
        xrChart1.DataMember = "Offers";
        xrChart1.DataSource = objectDataSource1;
        xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
        xyDiagram1.DefaultPane.EnableAxisXScrolling = DefaultBoolean.False;
        xyDiagram1.DefaultPane.EnableAxisXZooming = DefaultBoolean.False;
        xyDiagram1.DefaultPane.EnableAxisYScrolling = DefaultBoolean.False;
        xyDiagram1.DefaultPane.EnableAxisYZooming = DefaultBoolean.False;
        xrChart1.Diagram = xyDiagram1;
        xrChart1.Legend.LegendID = -1;
        xrChart1.Legend.Name = "Default Legend";
        xrChart1.Legend.Visibility = DefaultBoolean.False;
        xrChart1.Name = "xrChart1";
        series1.ArgumentDataMember = "CustomerName";
        stackedBarSeriesLabel1.TextPattern = "{V:F2}";
        series1.Label = stackedBarSeriesLabel1;
        series1.LegendTextPattern = "{A}";
        resources.ApplyResources(series1, "series1");
        series1.SeriesID = 0;
        series1.SeriesPointsSorting = SortingMode.Ascending;
        series1.SeriesPointsSortingKey = SeriesPointKey.Value_1;
        series1.ValueDataMembersSerializable = "PostCost";
        stackedBarSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
        series1.View = stackedBarSeriesView1;
        series2.ArgumentDataMember = "CustomerName";
        stackedBarSeriesLabel2.TextPattern = "{V:F2}";
        series2.Label = stackedBarSeriesLabel2;
        resources.ApplyResources(series2, "series2");
        series2.SeriesID = 1;
        series2.ValueDataMembersSerializable = "OptionalPostCost";
        stackedBarSeriesView2.Color = Color.FromArgb(152, 181, 216);
        stackedBarSeriesView2.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
        series2.View = stackedBarSeriesView2;
        xrChart1.SeriesSerializable = new Series[] { series1, series2 };
        //
        // objectDataSource1
        //
        objectDataSource1.DataSource = typeof(TenderReport);
        objectDataSource1.Name = "objectDataSource1";
        //
        // xrPictureBox1
        //
        xrPictureBox1.ExpressionBindings.AddRange(new ExpressionBinding[]
        {
            new ExpressionBinding("BeforePrint", "ImageSource", "[Company].[Logo]")
        });
        resources.ApplyResources(xrPictureBox1, "xrPictureBox1");
        xrPictureBox1.Name = "xrPictureBox1";
        xrPictureBox1.Sizing = ImageSizeMode.Squeeze;
        //
        // ReportHeader
        //
        ReportHeader.Controls.AddRange(new XRControl[] { xrTable1, xrChart1, xrPictureBox1 });
        resources.ApplyResources(ReportHeader, "ReportHeader");
        ReportHeader.Name = "ReportHeader";
        //
        // xrTable1
        //
        resources.ApplyResources(xrTable1, "xrTable1");
        xrTable1.Name = "xrTable1";
        xrTable1.Padding = new PaddingInfo(2F, 2F, 0F, 0F, 96F);
        xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1, xrTableRow2, xrTableRow3, xrTableRow4 });
        //
        // xrTableRow1
        //
        xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1 });
        xrTableRow1.Name = "xrTableRow1";
        resources.ApplyResources(xrTableRow1, "xrTableRow1");
        //
        // xrTableCell1
        //
        xrTableCell1.ExpressionBindings.AddRange(new ExpressionBinding[]
        {
            new ExpressionBinding("BeforePrint", "Text", "[Company].[Name]")
        });
        xrTableCell1.Multiline = true;
        xrTableCell1.Name = "xrTableCell1";
        xrTableCell1.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell1, "xrTableCell1");
        //
        // xrTableRow2
        //
        xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell2 });
        xrTableRow2.Name = "xrTableRow2";
        resources.ApplyResources(xrTableRow2, "xrTableRow2");
        //
        // xrTableCell2
        //
        xrTableCell2.ExpressionBindings.AddRange(new ExpressionBinding[]
        {
            new ExpressionBinding("BeforePrint", "Text", "[Project].[Name]")
        });
        xrTableCell2.Multiline = true;
        xrTableCell2.Name = "xrTableCell2";
        xrTableCell2.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell2, "xrTableCell2");
        //
        // xrTableRow3
        //
        xrTableRow3.Cells.AddRange(new XRTableCell[] { xrTableCell3 });
        xrTableRow3.Name = "xrTableRow3";
        resources.ApplyResources(xrTableRow3, "xrTableRow3");
        //
        // xrTableCell3
        //
        xrTableCell3.ExpressionBindings.AddRange(new ExpressionBinding[]
        {
            new ExpressionBinding("BeforePrint", "Text", "[Tender].[AdditionName]")
        });
        xrTableCell3.Multiline = true;
        xrTableCell3.Name = "xrTableCell3";
        xrTableCell3.ProcessNullValues = ValueSuppressType.SuppressAndShrink;
        xrTableCell3.StylePriority.UseTextAlignment = false;
        resources.ApplyResources(xrTableCell3, "xrTableCell3");
        //
        // xrTableRow4
        //
        xrTableRow4.Cells.AddRange(new XRTableCell[] { xrTableCell4 });
        xrTableRow4.Name = "xrTableRow4";
        resources.ApplyResources(xrTableRow4, "xrTableRow4");
        //
        // xrTableCell4
        //
        xrTableCell4.ExpressionBindings.AddRange(new ExpressionBinding[]
        {
            new ExpressionBinding("BeforePrint", "Text", "[Tender].[Name]")
        });
        resources.ApplyResources(xrTableCell4, "xrTableCell4");
        xrTableCell4.Multiline = true;
        xrTableCell4.Name = "xrTableCell4";
        xrTableCell4.ProcessNullValues = ValueSuppressType.SuppressAndShrink;
        xrTableCell4.StylePriority.UseFont = false;
        xrTableCell4.StylePriority.UseTextAlignment = false;
        //
        // XrEvaluationChart
        //
        Bands.AddRange(new Band[] { TopMargin, BottomMargin, Detail, ReportHeader });
        ComponentStorage.AddRange(new IComponent[] { objectDataSource1 });
        DataSource = objectDataSource1;
        resources.ApplyResources(this, "$this");
        Version = "23.1";
        ((ISupportInitialize)xyDiagram1).EndInit();
        ((ISupportInitialize)stackedBarSeriesLabel1).EndInit();
        ((ISupportInitialize)stackedBarSeriesView1).EndInit();
        ((ISupportInitialize)series1).EndInit();
        ((ISupportInitialize)stackedBarSeriesLabel2).EndInit();
        ((ISupportInitialize)stackedBarSeriesView2).EndInit();
        ((ISupportInitialize)series2).EndInit();
        ((ISupportInitialize)xrChart1).EndInit();
        ((ISupportInitialize)objectDataSource1).EndInit();
        ((ISupportInitialize)xrTable1).EndInit();
        ((ISupportInitialize)this).EndInit();
    }
}
