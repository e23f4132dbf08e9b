using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Reports.Properties;

namespace Misazo.MeldeVan.Reports.XtraReportsSub;

/// <summary>
/// The plain layout of the report classes whose designed layout is not in the first commit: the
/// title in the report header, one bound cell per member in the detail band, a detail report band
/// for each list the report prints itself, subreports for what another report class prints, and
/// the page number in the page footer.
/// A member is a path such as "Project.Name", bound as "[Project].[Name]". It prints as rich text
/// when it ends in Rtf or is given as "Letter1:Rtf", and as a picture when given as
/// "Logo:ImageSource"; otherwise as a label's text.
/// A cell's format follows its member's type on the report's data (the report's DataSource, set before the layout is
/// added, and the list's data member): a decimal, double or float, and a sum of one, prints with two decimals
/// ("{0:n2}"), a date without its time ("{0:d}"); any other member, counts and numbers such as ids included, as it is.
/// </summary>
public static class PlainLayout
{
    private const float RowHeight = 23F;

    /// <summary>
    /// Adds the header (left out when title is null), detail and page footer bands, and returns
    /// the detail band, one row per row of the report's data.
    /// </summary>
    public static DetailBand AddPlainLayout(this XtraReport report, string? title, params string[] members)
    {
        var detail = new DetailBand { Name = "Detail", HeightF = 0F };
        var footer = new PageFooterBand { Name = "PageFooter", HeightF = RowHeight };
        report.Bands.AddRange([detail, footer]);
        if (title != null)
        {
            var header = new ReportHeaderBand { Name = "ReportHeader", HeightF = RowHeight };
            header.Controls.Add(new XRLabel { Name = "labelTitle", Text = title, SizeF = new SizeF(Width(report), RowHeight) });
            report.Bands.Add(header);
        }

        footer.Controls.Add(new XRPageInfo
        {
            Name = "pageInfo",
            PageInfo = PageInfo.NumberOfTotal,
            TextFormatString = Resources.PageXY,
            SizeF = new SizeF(Width(report), RowHeight),
            TextAlignment = TextAlignment.MiddleRight
        });
        AddCells(detail, members);
        return detail;
    }

    /// <summary>
    /// Adds a detail report band that prints the rows of the list named by dataMember (a path from
    /// the report's data, such as "Customers.Persons"), one cell per member of a row.
    /// </summary>
    public static DetailReportBand AddPlainList(this XtraReportBase report, string dataMember, params string[] members)
    {
        var list = new DetailReportBand
        {
            Name = "Detail" + dataMember.Replace(".", string.Empty),
            DataMember = dataMember,
            Level = report.Bands.OfType<DetailReportBand>().Count()
        };
        var detail = new DetailBand { Name = list.Name + "Row", HeightF = 0F };
        list.Bands.Add(detail);
        report.Bands.Add(list);
        AddCells(detail, members);
        return list;
    }

    /// <summary>
    /// Adds a report footer, printed once after the rows, with one cell per member.
    /// </summary>
    public static void AddPlainReportFooter(this XtraReport report, params string[] members)
    {
        var footer = new ReportFooterBand { Name = "ReportFooter", HeightF = 0F };
        report.Bands.Add(footer);
        AddCells(footer, members);
    }

    /// <summary>
    /// Adds a subreport that prints another report class below what the band holds.
    /// </summary>
    public static XRSubreport AddSubreport(this Band band, XtraReport source)
    {
        var subreport = new XRSubreport
        {
            ReportSource = source,
            LocationF = new PointF(0F, band.HeightF),
            SizeF = new SizeF(Width(band), RowHeight)
        };
        band.Controls.Add(subreport);
        band.HeightF += RowHeight;
        return subreport;
    }

    /// <summary>
    /// Groups the list's rows by groupMember; each group prints one line in its footer: the
    /// captionMember of the group and the sum of each summed member. The rows themselves print
    /// what the list band was given.
    /// </summary>
    public static void AddPlainSums(this DetailReportBand list, string groupMember, string captionMember, params string[] summed)
    {
        var header = new GroupHeaderBand { Name = list.Name + "Group", HeightF = 0F };
        header.GroupFields.Add(new GroupField(groupMember, XRColumnSortOrder.Ascending));
        var footer = new GroupFooterBand { Name = list.Name + "Sums", HeightF = 0F };
        list.Bands.AddRange([header, footer]);
        AddCells(footer, [captionMember, .. summed.Select(m => "sumSum(" + Expression(m) + ")")]);
    }

    /// <summary>
    /// The binding expression of a member path: "Project.Name" gives "[Project].[Name]"; an
    /// expression (one holding brackets) is kept as it is.
    /// </summary>
    public static string Expression(string member) =>
        member.Contains('[') ? member : "[" + member.Split(':')[0].Replace(".", "].[") + "]";

    /// <summary>
    /// Lines of up to six equally wide controls across the band, each bound to its member.
    /// </summary>
    private static void AddCells(Band band, string[] members)
    {
        const int PerLine = 6;
        float width = Width(band) / Math.Min(members.Length, PerLine);
        for (int i = 0; i < members.Length; i++)
        {
            string[] parts = members[i].Contains('[') ? [members[i]] : members[i].Split(':');
            string property = parts.Length > 1 ? parts[1] : parts[0].EndsWith("Rtf") ? "Rtf" : "Text";
            XRControl cell = property switch
            {
                "Rtf" => new XRRichText(),
                "ImageSource" => new XRPictureBox { Sizing = ImageSizeMode.ZoomImage },
                _ => new XRLabel()
            };
            cell.Name = band.Name + "Cell" + i;
            cell.LocationF = new PointF(i % PerLine * width, band.HeightF + i / PerLine * RowHeight);
            cell.SizeF = new SizeF(width, RowHeight);
            cell.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", property, Expression(members[i])));
            cell.TextFormatString = Format(band.Report, System.Text.RegularExpressions.Regex.Replace(parts[0], @"^\w+\(|\)$|[\[\]]", string.Empty));
            band.Controls.Add(cell);
        }

        band.HeightF += (members.Length + PerLine - 1) / PerLine * RowHeight;
    }

    /// <summary>
    /// The format of a member path (a sum's field is its member) read from the rows the data band prints: those of the
    /// report's DataSource, or of the list its data member (a path from the report's data) names.
    /// </summary>
    private static string Format(XtraReportBase? data, string member)
    {
        var report = data;
        while (report?.Parent is XtraReportBase parent)
        {
            report = parent;
        }

        Type? type = ElementType(report?.DataSource?.GetType());
        foreach (string part in (data?.DataMember + "." + member).Split('.', StringSplitOptions.RemoveEmptyEntries))
        {
            type = type == null ? null : ElementType(System.ComponentModel.TypeDescriptor.GetProperties(type)[part]?.PropertyType);
        }

        return Type.GetTypeCode(type == null ? null : Nullable.GetUnderlyingType(type) ?? type) switch
        {
            TypeCode.Decimal or TypeCode.Double or TypeCode.Single => "{0:n2}",
            TypeCode.DateTime => "{0:d}",
            _ => string.Empty
        };
    }

    /// <summary>
    /// The type of a list's rows (a string is no list), or the type itself.
    /// </summary>
    private static Type? ElementType(Type? type) =>
        type == null || type == typeof(string) ? type
        : type.GetInterfaces().Prepend(type).FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0] ?? type;

    /// <summary>
    /// The printable width of the report that holds the control.
    /// </summary>
    private static float Width(XRControl control)
    {
        var report = control as XtraReport ?? control.RootReport;
        return report == null ? 650F : report.PageWidth - report.Margins.Left - report.Margins.Right;
    }
}
