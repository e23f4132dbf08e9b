using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Reports.XtraReports.TimeStatReports;

/// <summary>
/// Hours registered without a specification. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrUnspecifiedHours : XtraReport
{
    public XrUnspecifiedHours(List<WorkUnit> model)
    {
        DataSource = new List<List<WorkUnit>> { model };
    }
}
