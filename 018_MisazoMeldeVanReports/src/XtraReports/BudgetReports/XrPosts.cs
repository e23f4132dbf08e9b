using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Misazo.MeldeVan.Text;

namespace Misazo.MeldeVan.Reports.XtraReports.BudgetReports;

/// <summary>
/// Budget posts with descriptions and price per page. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrPosts : XtraReport
{
    private readonly IRichTextControllerFactory _richTextFactory;

    public XrPosts(BudgetReport model, IRichTextControllerFactory richTextFactory)
    {
        DataSource = new List<BudgetReport> { model };
        _richTextFactory = richTextFactory;
        this.AddPlainLayout(null);
        _pageTotals = this.AddPosts(model, null).Post.PricePageTotals;
    }

    /// <summary>
    /// Sum of the post prices printed on the given page, as shown in the budget's page footer; XrPost
    /// adds up the prices of the rows it prints per page.
    /// </summary>
    public string GetPricePageTotal(int pageIndex) =>
        _pageTotals.TryGetValue(pageIndex, out decimal total) ? total.ToString("N2") : string.Empty;

    private readonly Dictionary<int, decimal> _pageTotals;
}
