using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports;

/// <summary>
/// Deviation notice of an addition. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XtraReportAvviksmelding : XtraReport
{
    public XtraReportAvviksmelding(AdditionReport model)
    {
        DataSource = new List<AdditionReport> { model };
    }
}
