using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports;

/// <summary>
/// Processing overview of the additions. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XtraReportBehandlingoversikt : XtraReport
{
    public XtraReportBehandlingoversikt(AdditionReport model)
    {
        DataSource = new List<AdditionReport> { model };
    }
}
