using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.BudgetReports;

/// <summary>
/// Budget summed per chapter. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrChapterSummary : XtraReport
{
    public XrChapterSummary(BudgetReport model)
    {
        DataSource = new List<BudgetReport> { model };
        this.AddPlainLayout(null);
        this.AddPlainList(nameof(model.Budgets)).AddPlainSums("LevelChapterNr", "LevelChapterName", "PostPrice");
    }
}
