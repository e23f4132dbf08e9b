using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8417;

/// <summary>
/// NS 8417 specification of an addition. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class Specification : XtraReport
{
    public Specification(AdditionReport model)
    {
        DataSource = new List<AdditionReport> { model };
    }
}
