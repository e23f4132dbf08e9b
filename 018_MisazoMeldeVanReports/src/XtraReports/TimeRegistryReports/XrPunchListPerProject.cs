/*
 * Builds a report that tabulates time-work quantities per fee code, grouped by year and month and
 * then by owner or by project. The constructor keeps only entries that have a fee code and widens
 * the three template tables to fit one column per distinct code. It then clones a cell per code
 * into the header, detail and footer rows, and fills a DataTable with one row per grouping key,
 * summing quantities per code. Copy chooses each clone's text, borders and binding by which
 * template cell it copies. Group and sort fields are picked from ByOwner before the table becomes
 * the data source.
 */
#pragma warning disable CA1861 // Avoid constant arrays as arguments
#pragma warning disable SA1009 // Closing parenthesis should be spaced correctly
#pragma warning disable SA1008 // Opening parenthesis should be spaced correctly

using System.ComponentModel;
using System.Data;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Reports.XtraReports.TimeRegistryReports;

[Localization("4fa15c25-ac15-493a-98e5-13bef2d23f00")]
public class XrPunchListPerProject : XtraReport
{
    private IContainer components;
    private DetailBand Detail;
    private PageHeaderBand PageHeader;
    private XRLabel xrLabel1;
    private BottomMarginBand BottomMargin;
    private TopMarginBand TopMargin;
    private XRLabel xrLabelInterval;
    private GroupHeaderBand GroupHeader1;
    private XRLabel xrLabelMonth;
    private GroupHeaderBand GroupHeader2;
    private XRLabel xrLabelProject;
    private XRTable xrTable1;
    private XRTableRow xrTableRow1;
    private XRTableCell xrTableCell1;
    private XRTable xrTable2;
    private XRTableRow xrTableRow2;
    private XRTableCell xrTableCell2;
    private GroupFooterBand GroupFooter1;
    private GroupFooterBand GroupFooter2;
    private XRTable xrTable4;
    private XRTableRow xrTableRow4;
    private XRTableCell xrTableCell4;
    private XRSubreport xrFooter;

    public XrPunchListPerProject(TimeworkReport model)
    {
        InitializeComponent();

        // Add the footer
        xrFooter.ReportSource = new XrFooter
        {
            Company = model.Company,
            Container = xrFooter,
            PrintDate = model.PrintDate
        };

        // The interval label is set only when both bounds are present; otherwise it keeps its
        // designer text.
        if (model.From != null && model.To != null)
        {
            xrLabelInterval.Text = string.Format(Resources.FromXToX, model.From.Value.DefaultFormat(), model.To.Value.DefaultFormat());
        }

        // Entries with a null or empty fee code are dropped because they would have no column; the
        // codes are sorted so the column order is stable.
        var timeworks = model.TimeWorks.Where(p => !string.IsNullOrEmpty(p.FeeCodeCode)).ToArray();
        var feeCodes = timeworks.Select(p => p.FeeCodeCode).Distinct().OrderBy(p => p).ToArray();

        // Each appended cell is 50 wide, matching WidthF in Copy, so with three codes every table
        // grows by 150.
        xrTable1.WidthF = xrTableCell1.WidthF + (feeCodes.Length * 50.0f);
        xrTable2.WidthF = xrTableCell2.WidthF + (feeCodes.Length * 50.0f);
        xrTable4.WidthF = xrTableCell4.WidthF + (feeCodes.Length * 50.0f);

        // ByOwner swaps the two texts: the detail row shows the project while the group header
        // shows the owner name, and the reverse when ByOwner is false.
        xrTableCell2.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", model.ByOwner ? "[Project]" : "[Name]"));
        xrTableCell4.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Month]"));
        xrTableCell4.TextFormatString = Resources.SumMonthX;

        xrLabelMonth.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Month]"));
        xrLabelMonth.TextFormatString = Resources.MonthX;

        xrLabelProject.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", model.ByOwner ? "[Name]" : "[Project]"));
        if (model.ByOwner == false)
        {
            xrLabelProject.TextFormatString = Resources.ProjectX;
        }

        // Month is typed int so grouping and sorting are numeric; a decimal column per fee code is
        // added in the loop below.
        var dataSource = new DataTable();
        dataSource.Columns.Add("Name");
        dataSource.Columns.Add("Month", typeof(int));
        dataSource.Columns.Add("Year");
        dataSource.Columns.Add("ProjectId");
        dataSource.Columns.Add("Project");
        dataSource.Columns.Add("IsMachine");

        // Each code adds a column plus one cell to each of the three rows, in the same order, so
        // header, detail and footer columns line up.
        foreach (var feeCode in feeCodes)
        {
            dataSource.Columns.Add(feeCode, typeof(decimal));
            xrTableRow1.Cells.Add(Copy(xrTableCell1, feeCode));
            xrTableRow2.Cells.Add(Copy(xrTableCell2, feeCode));
            xrTableRow4.Cells.Add(Copy(xrTableCell4, feeCode));
        }

        // Entries sharing all seven key values become one row. For example, two entries for code A
        // with quantities 2 and 3 give that row 5 in column A. Codes with no entries in the group
        // stay DBNull.
        foreach (var g in timeworks.GroupBy(p => new { p.MachineId, p.OwnerId, p.OwnerCodeName, p.Year, p.Month, p.ProjectNrName, p.ProjectId }))
        {
            var row = dataSource.NewRow();
            row["Name"] = g.Key.OwnerCodeName;
            row["Year"] = g.Key.Year;
            row["Month"] = g.Key.Month;
            row["ProjectId"] = g.Key.ProjectId;
            row["Project"] = g.Key.ProjectNrName;
            row["IsMachine"] = g.Key.MachineId != null ? 1 : 0;

            foreach (var f in g.GroupBy(p => p.FeeCodeCode))
            {
                row[f.Key!] = f.Sum(p => p.Quantity);
            }

            dataSource.Rows.Add(row);
        }

        // GroupHeader1 has Level 1, so year and month form the outer group and GroupHeader2 nests
        // inside it.
        GroupHeader1.GroupFields.Add(new GroupField("Year"));
        GroupHeader1.GroupFields.Add(new GroupField("Month"));

        if (model.ByOwner)
        {
            GroupHeader2.GroupFields.Add(new GroupField("IsMachine"));
            GroupHeader2.GroupFields.Add(new GroupField("Name"));

            Detail.SortFields.Add(new GroupField("Project"));
        }
        else
        {
            GroupHeader2.GroupFields.Add(new GroupField("Project"));
            GroupHeader2.GroupFields.Add(new GroupField("ProjectId"));

            Detail.SortFields.Add(new GroupField("IsMachine"));
            Detail.SortFields.Add(new GroupField("Name"));
        }

        DataSource = dataSource;
    }

    /// <summary>
    /// Cells copied from xrTableCell1 keep its alignment and show the code as text. The other
    /// copies are right-aligned, use two decimals and bind to the code's column. Footer copies bind
    /// to sumSum with a group-running summary, so each total resets per group.
    /// </summary>
    private XRTableCell Copy(XRControl source, string code)
    {
        var cell = new XRTableCell
        {
            BackColor = source.BackColor,
            ForeColor = source.ForeColor,
            Font = source.Font,
            WidthF = 50.0f,
            Text = ReferenceEquals(source, xrTableCell1) ? code : null,
            TextAlignment = ReferenceEquals(source, xrTableCell1) ? source.TextAlignment : TextAlignment.MiddleRight,
            Borders = ReferenceEquals(source, xrTableCell1) ? BorderSide.Top | BorderSide.Right | BorderSide.Bottom : BorderSide.Right | BorderSide.Bottom
        };

        if (!ReferenceEquals(source, xrTableCell1))
        {
            cell.TextFormatString = "{0:n2}";
            cell.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", ReferenceEquals(source, xrTableCell2) ? $"[{code}]" : $"sumSum([{code}])"));

            if (ReferenceEquals(source, xrTableCell4))
            {
                cell.Summary = new XRSummary { Running = SummaryRunning.Group };
            }
        }

        return cell;
    }

    /// <summary>
    /// Disposes the designer container, if one exists, before the base report.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Designer generated code

    private void InitializeComponent()
    {
        var resources = new LocalizedComponentResourceManager(typeof(XrPunchListPerProject));
        Detail = new DetailBand();
        xrTable2 = new XRTable();
        xrTableRow2 = new XRTableRow();
        xrTableCell2 = new XRTableCell();
        PageHeader = new PageHeaderBand();
        xrLabelInterval = new XRLabel();
        xrLabel1 = new XRLabel();
        BottomMargin = new BottomMarginBand();
        xrFooter = new XRSubreport();
        TopMargin = new TopMarginBand();
        GroupHeader1 = new GroupHeaderBand();
        xrLabelMonth = new XRLabel();
        GroupHeader2 = new GroupHeaderBand();
        xrTable1 = new XRTable();
        xrTableRow1 = new XRTableRow();
        xrTableCell1 = new XRTableCell();
        xrLabelProject = new XRLabel();
        GroupFooter1 = new GroupFooterBand();
        xrTable4 = new XRTable();
        xrTableRow4 = new XRTableRow();
        xrTableCell4 = new XRTableCell();
        GroupFooter2 = new GroupFooterBand();
        ((ISupportInitialize)xrTable2).BeginInit();
        ((ISupportInitialize)xrTable1).BeginInit();
        ((ISupportInitialize)xrTable4).BeginInit();
        ((ISupportInitialize)this).BeginInit();

        Detail.Controls.AddRange(new XRControl[]
        {
            xrTable2
        });
        resources.ApplyResources(Detail, "Detail");
        Detail.Name = "Detail";
        Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);

        resources.ApplyResources(xrTable2, "xrTable2");
        xrTable2.Name = "xrTable2";
        xrTable2.Rows.AddRange(new XRTableRow[]
        {
            xrTableRow2
        });

        xrTableRow2.Cells.AddRange(new XRTableCell[]
        {
            xrTableCell2
        });
        xrTableRow2.Name = "xrTableRow2";
        resources.ApplyResources(xrTableRow2, "xrTableRow2");

        xrTableCell2.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
        resources.ApplyResources(xrTableCell2, "xrTableCell2");
        xrTableCell2.Name = "xrTableCell2";
        xrTableCell2.Padding = new PaddingInfo(2, 0, 0, 0, 100F);
        xrTableCell2.StylePriority.UseBorders = false;
        xrTableCell2.StylePriority.UseFont = false;
        xrTableCell2.StylePriority.UsePadding = false;
        xrTableCell2.StylePriority.UseTextAlignment = false;

        PageHeader.Controls.AddRange(new XRControl[]
        {
            xrLabelInterval,
            xrLabel1
        });
        resources.ApplyResources(PageHeader, "PageHeader");
        PageHeader.Name = "PageHeader";
        PageHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);

        resources.ApplyResources(xrLabelInterval, "xrLabelInterval");
        xrLabelInterval.Name = "xrLabelInterval";
        xrLabelInterval.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrLabelInterval.StylePriority.UseFont = false;
        xrLabelInterval.StylePriority.UseTextAlignment = false;

        resources.ApplyResources(xrLabel1, "xrLabel1");
        xrLabel1.Name = "xrLabel1";
        xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel1.StylePriority.UseFont = false;
        xrLabel1.StylePriority.UseTextAlignment = false;

        BottomMargin.Controls.AddRange(new XRControl[]
        {
            xrFooter
        });
        resources.ApplyResources(BottomMargin, "BottomMargin");
        BottomMargin.Name = "BottomMargin";

        resources.ApplyResources(xrFooter, "xrFooter");
        xrFooter.Name = "xrFooter";

        TopMargin.Name = "TopMargin";

        GroupHeader1.Controls.AddRange(new XRControl[]
        {
            xrLabelMonth
        });
        resources.ApplyResources(GroupHeader1, "GroupHeader1");
        GroupHeader1.Level = 1;
        GroupHeader1.Name = "GroupHeader1";

        resources.ApplyResources(xrLabelMonth, "xrLabelMonth");
        xrLabelMonth.Name = "xrLabelMonth";
        xrLabelMonth.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrLabelMonth.StylePriority.UseFont = false;
        xrLabelMonth.StylePriority.UseTextAlignment = false;

        GroupHeader2.Controls.AddRange(new XRControl[]
        {
            xrTable1,
            xrLabelProject
        });
        resources.ApplyResources(GroupHeader2, "GroupHeader2");
        GroupHeader2.Name = "GroupHeader2";

        resources.ApplyResources(xrTable1, "xrTable1");
        xrTable1.Name = "xrTable1";
        xrTable1.Rows.AddRange(new XRTableRow[]
        {
            xrTableRow1
        });
        xrTable1.StylePriority.UseBackColor = false;

        xrTableRow1.Cells.AddRange(new XRTableCell[]
        {
            xrTableCell1
        });
        xrTableRow1.Name = "xrTableRow1";
        resources.ApplyResources(xrTableRow1, "xrTableRow1");

        resources.ApplyResources(xrTableCell1, "xrTableCell1");
        xrTableCell1.Borders = BorderSide.All;
        xrTableCell1.Name = "xrTableCell1";
        xrTableCell1.StylePriority.UseBackColor = false;
        xrTableCell1.StylePriority.UseBorders = false;
        xrTableCell1.StylePriority.UseFont = false;
        xrTableCell1.StylePriority.UseForeColor = false;
        xrTableCell1.StylePriority.UseTextAlignment = false;

        resources.ApplyResources(xrLabelProject, "xrLabelProject");
        xrLabelProject.Name = "xrLabelProject";
        xrLabelProject.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
        xrLabelProject.StylePriority.UseFont = false;
        xrLabelProject.StylePriority.UseTextAlignment = false;

        GroupFooter1.Controls.AddRange(new XRControl[]
        {
            xrTable4
        });
        resources.ApplyResources(GroupFooter1, "GroupFooter1");
        GroupFooter1.Name = "GroupFooter1";

        resources.ApplyResources(xrTable4, "xrTable4");
        xrTable4.Name = "xrTable4";
        xrTable4.Rows.AddRange(new XRTableRow[]
        {
            xrTableRow4
        });

        xrTableRow4.Cells.AddRange(new XRTableCell[]
        {
            xrTableCell4
        });
        xrTableRow4.Name = "xrTableRow4";
        resources.ApplyResources(xrTableRow4, "xrTableRow4");

        resources.ApplyResources(xrTableCell4, "xrTableCell4");
        xrTableCell4.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
        xrTableCell4.Name = "xrTableCell4";
        xrTableCell4.Padding = new PaddingInfo(2, 0, 0, 0, 100F);
        xrTableCell4.StylePriority.UseBackColor = false;
        xrTableCell4.StylePriority.UseBorders = false;
        xrTableCell4.StylePriority.UseFont = false;
        xrTableCell4.StylePriority.UsePadding = false;
        xrTableCell4.StylePriority.UseTextAlignment = false;

        resources.ApplyResources(GroupFooter2, "GroupFooter2");
        GroupFooter2.Level = 1;
        GroupFooter2.Name = "GroupFooter2";

        Bands.AddRange(new Band[]
        {
            Detail,
            PageHeader,
            BottomMargin,
            TopMargin,
            GroupHeader1,
            GroupHeader2,
            GroupFooter1,
            GroupFooter2
        });
        resources.ApplyResources(this, "$this");
        Version = "23.1";
        ((ISupportInitialize)xrTable2).EndInit();
        ((ISupportInitialize)xrTable1).EndInit();
        ((ISupportInitialize)xrTable4).EndInit();
        ((ISupportInitialize)this).EndInit();
    }

    #endregion
}
