using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8415;

/// <summary>
/// NS 8415 deviation notice of an addition. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class Deviation : XtraReport
{
    public Deviation(AdditionReport model)
    {
        DataSource = new List<AdditionReport> { model };
    }
}
