using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.BudgetReports;

/// <summary>
/// Budget posts with VAT and price per page. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrVatCalculation : XtraReport
{
    public XrVatCalculation(BudgetReport model)
    {
        DataSource = new List<BudgetReport> { model };
        this.AddPlainLayout(null);
        _pageTotals = this.AddPosts(model, null, "VatIncluded").Post.PricePageTotals;
    }

    /// <summary>
    /// Sum of the post prices printed on the given page, as shown in the budget's page footer; XrPost
    /// adds up the prices of the rows it prints per page.
    /// </summary>
    public string GetPricePageTotal(int pageIndex) =>
        _pageTotals.TryGetValue(pageIndex, out decimal total) ? total.ToString("N2") : string.Empty;

    private readonly Dictionary<int, decimal> _pageTotals;
}
