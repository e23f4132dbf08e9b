/*
 * Builds a weekly time-registration report with one row per owner and week, and one numeric column
 * for each fee code found in the data. The constructor filters and sorts the model's time entries
 * and fills a DataTable with summed quantities. For each fee code it adds a column to that table
 * and a cell to each of the four designer tables, using Copy so that header, detail, week-total
 * and report-total cells stay aligned. It then groups the report by year and week and sorts each
 * group by name.
 */
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Misazo.MeldeVan.Shared.Extensions;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Data;
using System.Linq;

namespace Misazo.MeldeVan.Reports.XtraReports.TimeRegistryReports;

/// <summary>
///     Punch list report.
/// </summary>
[Localization("63d8f82a-e6d7-43ce-8a52-21c72584bb4c")]
public class XrPunchList : XtraReport
{
    private System.ComponentModel.IContainer components;
    private DetailBand Detail;
    private PageHeaderBand PageHeader;
    private PageFooterBand PageFooter;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private XRLabel xrLabel5;
    /// <summary>
    /// Keeps its designer text unless both From and To are set.
    /// </summary>
    private XRLabel xrLabelInterval;
    private XRTable xrTable1;
    private XRTableRow xrTableRow1;
    private XRTableCell xrTableCell1;
    private XRTable xrTable2;
    private XRTableRow xrTableRow2;
    private XRTableCell xrTableCell2;
    private GroupHeaderBand GroupHeader1;
    private GroupFooterBand GroupFooter1;
    private XRTable xrTable3;
    private XRTableRow xrTableRow3;
    private XRTableCell xrTableCell3;
    private ReportFooterBand ReportFooter;
    private XRTable xrTable4;
    private XRTableRow xrTableRow4;
    private XRTableCell xrTableCell4;
    /// <summary>
    /// Hosts an XrFooter subreport built in the constructor from the model's company and print
    /// date.
    /// </summary>
    private XRSubreport xrFooter;

    /// <summary>
    /// Constructor.
    /// </summary>
    public XrPunchList(Application.Reports.Models.TimeworkReport model)
    {
        InitializeComponent();
        xrFooter.ReportSource = new XrFooter
                                {
                                    Company = model.Company,
                                    Container = xrFooter,
                                    PrintDate = model.PrintDate
                                };

        // Both bounds must be present, because the format string uses the week number and date of
        // each.
        if (model.From != null)
            if (model.To != null)
                xrLabelInterval.Text = string.Format(Resources.WeekXYFromXToX, model.From.Value.WeekNumber(),
                    model.To.Value.WeekNumber(), model.From.Value.DefaultFormat(), model.To.Value.DefaultFormat());

        // Entries without a fee code are dropped here, so they count toward no column and no
        // total.
        var items = model.TimeWorks
            .Where(p => !string.IsNullOrEmpty(p.FeeCodeCode))
            .OrderBy(p => p.Year)
            .ThenBy(p => p.Week)
            .ToArray();
        var itemsHeader = items
            .Select(p => p.FeeCodeCode)
            .Distinct()
            .OrderBy(p => p)
            .ToArray();

        // Each fee code adds a 50-unit column, matching the fixed width in Copy; with 3 codes a
        // table grows by 150 beyond its first cell.
        xrTable1.WidthF = xrTableCell1.WidthF + itemsHeader.Length * 50;
        xrTable2.WidthF = xrTableCell2.WidthF + itemsHeader.Length * 50;
        xrTable3.WidthF = xrTableCell3.WidthF + itemsHeader.Length * 50;
        xrTable4.WidthF = xrTableCell4.WidthF + itemsHeader.Length * 50;

        xrTableCell2.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Name]"));
        xrTableCell3.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Week]"));
        xrTableCell3.TextFormatString = Resources.SumWeekX;

        // Uses the weeks of the first and last entries after the year/week sort; with no entries
        // the cell keeps its designer text.
        if (items.Length > 0)
            xrTableCell4.Text = string.Format(Resources.TotalSumXY, items.First().Week, items.Last().Week);

        var dataTable = new DataTable();
        dataTable.Columns.Add("Id");
        dataTable.Columns.Add("Name");
        dataTable.Columns.Add("Week", typeof(int));
        dataTable.Columns.Add("Year", typeof(int));

        foreach (var item in itemsHeader)
        {
            // The code becomes both the DataTable column name and the key that Copy puts into its
            // binding expressions, so the two must match.
            dataTable.Columns.Add(item, typeof(decimal));

            xrTableRow1.Cells.Add(Copy(xrTableCell1, item));
            xrTableRow2.Cells.Add(Copy(xrTableCell2, item));
            xrTableRow3.Cells.Add(Copy(xrTableCell3, item));
            xrTableRow4.Cells.Add(Copy(xrTableCell4, item));
        }

        // Entries for the same owner, year and week collapse into one DataTable row.
        var q = items
            .GroupBy(p => new { p.OwnerId, p.OwnerCodeName, p.Year, p.Week });

        foreach (var item in q)
        {
            var dataRow = dataTable.NewRow();
            dataRow["Id"] = item.Key.OwnerId;
            dataRow["Name"] = item.Key.OwnerCodeName;
            dataRow["Year"] = item.Key.Year;
            dataRow["Week"] = item.Key.Week;

            // Quantities are summed per fee code; codes the owner did not use in that week stay
            // DBNull in the row.
            foreach (var time in item.GroupBy(p => p.FeeCodeCode))
                dataRow[time.Key] = time.Sum(p => p.Quantity);

            dataTable.Rows.Add(dataRow);
        }

        // Year then Week, both ascending, start a new group, so GroupFooter1 shows a total for
        // each week.
        GroupHeader1.GroupFields.Add(new GroupField("Year", XRColumnSortOrder.Ascending));
        GroupHeader1.GroupFields.Add(new GroupField("Week", XRColumnSortOrder.Ascending));

        Detail.SortFields.Add(new GroupField("Name", XRColumnSortOrder.Ascending));

        DataSource = dataTable;
    }

    /// <summary>
    /// Returns a 50-wide cell styled like source; only copies of xrTableCell1 show the code text,
    /// and the others show numbers, right-aligned and formatted with two decimals.
    /// </summary>
    private XRTableCell Copy(XRControl source, string code)
    {
        var cell = new XRTableCell
        {
            BackColor = source.BackColor,
            ForeColor = source.ForeColor,
            Font = source.Font,
            WidthF = 50,
            Text = source == xrTableCell1 ? code : null,
            TextAlignment = source == xrTableCell1 ? source.TextAlignment : TextAlignment.MiddleRight,
            Borders = source == xrTableCell1 ? BorderSide.Top | BorderSide.Right | BorderSide.Bottom : BorderSide.Right | BorderSide.Bottom
        };

        if (source != xrTableCell1)
        {
            cell.TextFormatString = "{0:n2}";
            // Detail cells show the code's value for the row. Footer cells sum that column, reset
            // per year/week group in the group footer and over the whole report in the report footer.
            cell.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text",
                source == xrTableCell2 ? $"[{code}]" : $"sumSum([{code}])"));

            // Detail cells get no summary, so their binding is read row by row.
            if (source != xrTableCell2)
                cell.Summary = new XRSummary(source == xrTableCell3 ? DevExpress.XtraReports.UI.SummaryRunning.Group : DevExpress.XtraReports.UI.SummaryRunning.Report);
        }

        return cell;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: sizes, fonts and texts come from the localized resources, and the
    /// BeginInit/EndInit pairs bracket the setup of the tables and the report.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(XrPunchList));
        Detail = new DetailBand();
        xrTable2 = new XRTable();
        xrTableRow2 = new XRTableRow();
        xrTableCell2 = new XRTableCell();
        PageHeader = new PageHeaderBand();
        xrTable1 = new XRTable();
        xrTableRow1 = new XRTableRow();
        xrTableCell1 = new XRTableCell();
        xrLabelInterval = new XRLabel();
        xrLabel5 = new XRLabel();
        PageFooter = new PageFooterBand();
        TopMargin = new TopMarginBand();
        BottomMargin = new BottomMarginBand();
        xrFooter = new XRSubreport();
        GroupHeader1 = new GroupHeaderBand();
        GroupFooter1 = new GroupFooterBand();
        xrTable3 = new XRTable();
        xrTableRow3 = new XRTableRow();
        xrTableCell3 = new XRTableCell();
        ReportFooter = new ReportFooterBand();
        xrTable4 = new XRTable();
        xrTableRow4 = new XRTableRow();
        xrTableCell4 = new XRTableCell();
        ((System.ComponentModel.ISupportInitialize)xrTable2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)xrTable1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)xrTable3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)xrTable4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this).BeginInit();
        //
        // Detail
        //
        Detail.Controls.AddRange(new XRControl[] { xrTable2 });
        resources.ApplyResources(Detail, "Detail");
        Detail.Name = "Detail";
        Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
        //
        // xrTable2
        //
        resources.ApplyResources(xrTable2, "xrTable2");
        xrTable2.Name = "xrTable2";
        xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow2 });
        //
        // xrTableRow2
        //
        xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell2 });
        xrTableRow2.Name = "xrTableRow2";
        resources.ApplyResources(xrTableRow2, "xrTableRow2");
        //
        // xrTableCell2
        //
        xrTableCell2.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
        resources.ApplyResources(xrTableCell2, "xrTableCell2");
        xrTableCell2.Name = "xrTableCell2";
        xrTableCell2.Padding = new PaddingInfo(2, 0, 0, 0, 100F);
        xrTableCell2.StylePriority.UseBorders = false;
        xrTableCell2.StylePriority.UseFont = false;
        xrTableCell2.StylePriority.UsePadding = false;
        xrTableCell2.StylePriority.UseTextAlignment = false;
        //
        // PageHeader
        //
        PageHeader.Controls.AddRange(new XRControl[] { xrTable1, xrLabelInterval, xrLabel5 });
        resources.ApplyResources(PageHeader, "PageHeader");
        PageHeader.Name = "PageHeader";
        PageHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
        //
        // xrTable1
        //
        resources.ApplyResources(xrTable1, "xrTable1");
        xrTable1.Name = "xrTable1";
        xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
        xrTable1.StylePriority.UseBackColor = false;
        //
        // xrTableRow1
        //
        xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1 });
        xrTableRow1.Name = "xrTableRow1";
        resources.ApplyResources(xrTableRow1, "xrTableRow1");
        //
        // xrTableCell1
        //
        resources.ApplyResources(xrTableCell1, "xrTableCell1");
        xrTableCell1.Borders = BorderSide.All;
        xrTableCell1.Name = "xrTableCell1";
        xrTableCell1.StylePriority.UseBackColor = false;
        xrTableCell1.StylePriority.UseBorders = false;
        xrTableCell1.StylePriority.UseFont = false;
        xrTableCell1.StylePriority.UseForeColor = false;
        xrTableCell1.StylePriority.UseTextAlignment = false;
        //
        // xrLabelInterval
        //
        resources.ApplyResources(xrLabelInterval, "xrLabelInterval");
        xrLabelInterval.Name = "xrLabelInterval";
        xrLabelInterval.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrLabelInterval.StylePriority.UseFont = false;
        xrLabelInterval.StylePriority.UseTextAlignment = false;
        //
        // xrLabel5
        //
        resources.ApplyResources(xrLabel5, "xrLabel5");
        xrLabel5.Name = "xrLabel5";
        xrLabel5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel5.StylePriority.UseFont = false;
        xrLabel5.StylePriority.UseTextAlignment = false;
        //
        // PageFooter
        //
        resources.ApplyResources(PageFooter, "PageFooter");
        PageFooter.Name = "PageFooter";
        PageFooter.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
        //
        // TopMargin
        //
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
        // GroupHeader1
        //
        resources.ApplyResources(GroupHeader1, "GroupHeader1");
        GroupHeader1.Name = "GroupHeader1";
        //
        // GroupFooter1
        //
        GroupFooter1.Controls.AddRange(new XRControl[] { xrTable3 });
        resources.ApplyResources(GroupFooter1, "GroupFooter1");
        GroupFooter1.Name = "GroupFooter1";
        //
        // xrTable3
        //
        resources.ApplyResources(xrTable3, "xrTable3");
        xrTable3.Name = "xrTable3";
        xrTable3.Rows.AddRange(new XRTableRow[] { xrTableRow3 });
        //
        // xrTableRow3
        //
        xrTableRow3.Cells.AddRange(new XRTableCell[] { xrTableCell3 });
        xrTableRow3.Name = "xrTableRow3";
        resources.ApplyResources(xrTableRow3, "xrTableRow3");
        //
        // xrTableCell3
        //
        resources.ApplyResources(xrTableCell3, "xrTableCell3");
        xrTableCell3.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
        xrTableCell3.Name = "xrTableCell3";
        xrTableCell3.Padding = new PaddingInfo(2, 0, 0, 0, 100F);
        xrTableCell3.StylePriority.UseBackColor = false;
        xrTableCell3.StylePriority.UseBorders = false;
        xrTableCell3.StylePriority.UseFont = false;
        xrTableCell3.StylePriority.UsePadding = false;
        xrTableCell3.StylePriority.UseTextAlignment = false;
        //
        // ReportFooter
        //
        ReportFooter.Controls.AddRange(new XRControl[] { xrTable4 });
        resources.ApplyResources(ReportFooter, "ReportFooter");
        ReportFooter.Name = "ReportFooter";
        //
        // xrTable4
        //
        resources.ApplyResources(xrTable4, "xrTable4");
        xrTable4.Name = "xrTable4";
        xrTable4.Rows.AddRange(new XRTableRow[] { xrTableRow4 });
        //
        // xrTableRow4
        //
        xrTableRow4.Cells.AddRange(new XRTableCell[] { xrTableCell4 });
        xrTableRow4.Name = "xrTableRow4";
        resources.ApplyResources(xrTableRow4, "xrTableRow4");
        //
        // xrTableCell4
        //
        resources.ApplyResources(xrTableCell4, "xrTableCell4");
        xrTableCell4.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
        xrTableCell4.Name = "xrTableCell4";
        xrTableCell4.Padding = new PaddingInfo(2, 0, 0, 0, 100F);
        xrTableCell4.StylePriority.UseBackColor = false;
        xrTableCell4.StylePriority.UseBorders = false;
        xrTableCell4.StylePriority.UseFont = false;
        xrTableCell4.StylePriority.UsePadding = false;
        xrTableCell4.StylePriority.UseTextAlignment = false;
        //
        // XrPunchList
        //
        Bands.AddRange(new Band[] { Detail, PageHeader, PageFooter, TopMargin, BottomMargin, GroupHeader1, GroupFooter1, ReportFooter });
        resources.ApplyResources(this, "$this");
        Version = "23.1";
        ((System.ComponentModel.ISupportInitialize)xrTable2).EndInit();
        ((System.ComponentModel.ISupportInitialize)xrTable1).EndInit();
        ((System.ComponentModel.ISupportInitialize)xrTable3).EndInit();
        ((System.ComponentModel.ISupportInitialize)xrTable4).EndInit();
        ((System.ComponentModel.ISupportInitialize)this).EndInit();
    }
}
