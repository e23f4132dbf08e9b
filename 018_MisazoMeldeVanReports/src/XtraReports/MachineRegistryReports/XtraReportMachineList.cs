using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.MachineRegistryReports;

/// <summary>
/// List of the machines in the machine registry. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XtraReportMachineList : XtraReport
{
    public XtraReportMachineList(MachineReport model)
    {
        DataSource = new List<MachineReport> { model };
    }
}
