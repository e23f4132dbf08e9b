using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.ProductionplanReports;

/// <summary>
/// Production plan prognosis; contract and addition choose the amounts shown. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrPrognosis : XtraReport
{
    private readonly bool _contract;
    private readonly bool _addition;

    public XrPrognosis(ProductionPlanReport model, bool contract, bool addition)
    {
        DataSource = new List<ProductionPlanReport> { model };
        _contract = contract;
        _addition = addition;
        this.AddPlainLayout(Resources.InvoicePrognose, "ProjectName");
        this.AddPlainList(nameof(model.Prognosis),
            ["Period", .. _contract ? ["ContractPrice"] : Array.Empty<string>(), .. _addition ? ["AdditionPrice"] : Array.Empty<string>(), "TotalPrice"]);
    }
}
