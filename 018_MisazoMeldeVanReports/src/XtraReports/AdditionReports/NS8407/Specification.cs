using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8407;

/// <summary>
/// NS 8407 specification of an addition. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class Specification : XtraReport
{
    public Specification(AdditionReport model)
    {
        DataSource = new List<AdditionReport> { model };
        this.AddPlainLayout(Resources.AdditionSpecification, NsForm.Specification);
    }
}
