using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8405;

/// <summary>
/// NS 8405 response to an addition. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class Response : XtraReport
{
    public Response(AdditionReport model)
    {
        DataSource = new List<AdditionReport> { model };
    }
}
