using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.BudgetReports;

/// <summary>
/// Budget summed per chapter. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrChapterSummary : XtraReport
{
    public XrChapterSummary(BudgetReport model)
    {
        DataSource = new List<BudgetReport> { model };
    }
}
