using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.WorkerReports;

/// <summary>
/// List of the workers. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrWorkers : XtraReport
{
    public XrWorkers(WorkerReport model)
    {
        DataSource = new List<WorkerReport> { model };
    }
}
