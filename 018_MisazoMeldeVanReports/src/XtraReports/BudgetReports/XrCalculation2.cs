using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.BudgetReports;

/// <summary>
/// Budget posts with their calculations. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrCalculation2 : XtraReport
{
    public XrCalculation2(BudgetReport model)
    {
        DataSource = new List<BudgetReport> { model };
    }
}
