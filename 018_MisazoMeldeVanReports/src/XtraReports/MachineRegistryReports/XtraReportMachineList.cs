using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.MachineRegistryReports;

/// <summary>
/// List of the machines in the machine registry. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XtraReportMachineList : XtraReport
{
    public XtraReportMachineList(MachineReport model)
    {
        DataSource = new List<MachineReport> { model };
        this.AddPlainLayout(Resources.MachineList, "Company.Name");
        this.AddPlainList(nameof(model.Machines), "Code", "Name", "ResourceName", "UnitCost");
    }
}
