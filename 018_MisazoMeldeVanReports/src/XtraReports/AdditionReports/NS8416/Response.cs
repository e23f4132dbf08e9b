using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8416;

/// <summary>
/// NS 8416 response to an addition. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class Response : XtraReport
{
    public Response(AdditionReport model)
    {
        DataSource = new List<AdditionReport> { model };
        this.AddPlainLayout(Resources.AdditionAnswer, NsForm.Response);
    }
}
