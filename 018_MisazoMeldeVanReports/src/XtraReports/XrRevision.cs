using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports;

/// <summary>
/// Changes of a budget revision. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrRevision : XtraReport
{
    public XrRevision(RevisionReport model)
    {
        DataSource = new List<RevisionReport> { model };
    }
}
