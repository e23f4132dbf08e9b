using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.WorkerReports;

/// <summary>
/// List of the workers. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrWorkers : XtraReport
{
    public XrWorkers(WorkerReport model)
    {
        DataSource = new List<WorkerReport> { model };
        this.AddPlainLayout(Resources.AddressList, "Company.Name");
        this.AddPlainList(nameof(model.Workers), "FullName", "Address", "ZipAndPlace");
    }
}
