using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Budget = Misazo.MeldeVan.Application.Reports.Models.Budget;

namespace Misazo.MeldeVan.Reports.XtraReports.BudgetReports;

/// <summary>
/// The budget's posts, each printed by XrPost: the post number, the description (the column given,
/// or the rich description when the model asks for it, Description 2, and otherwise the plain one), the unit, quantity,
/// unit price and post price as the layout ticks them, then the columns given. XrPost sums the post
/// prices it prints per page.
/// </summary>
internal static class BudgetPosts
{
    private const float ColumnWidth = 70F;

    public static (XrPost Post, DetailReportBand Rows) AddPosts(this XtraReport report, BudgetReport model, string? description, params string[] columns)
    {
        description ??= model.Description == 2 ? "DescriptionRtf" : ReportConstantsAndMethods.Post.DescriptionPlain;
        var rows = report.AddPlainList(nameof(BudgetReport.Budgets));
        var detail = (DetailBand)rows.Bands[BandKind.Detail];
        var subreport = detail.AddSubreport(null!);
        var post = new XrPost(model.Layout, model.OnlyOptional, subreport.WidthF);
        subreport.ReportSource = post;

        var layout = model.Layout;
        string[] chosen =
        [
            .. new[]
            {
                (layout.ColUnit, ReportConstantsAndMethods.Post.UnitName),
                (layout.ColQuantity, ReportConstantsAndMethods.Post.Quantity),
                (layout.ColUnitPrice, ReportConstantsAndMethods.Post.UnitPrice),
                (layout.ColPostPrice, ReportConstantsAndMethods.Post.PostPrice)
            }.Where(c => c.Item1).Select(c => c.Item2),
            .. columns
        ];
        float postNrWidth = post.GetPostNrOptimalWidth([.. model.Budgets.Select(b => b.PostNr)]);
        post.Columns(widths =>
        {
            widths[ReportConstantsAndMethods.Post.PostNr] = postNrWidth;
            widths[description] = subreport.WidthF - postNrWidth - chosen.Length * ColumnWidth;
            foreach (var column in chosen)
            {
                widths[column] = ColumnWidth;
            }
        });

        detail.BeforePrint += (_, _) => post.Load(rows.GetCurrentRow() as Budget, rows.CurrentRowIndex);
        return (post, rows);
    }
}
