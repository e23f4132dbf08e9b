using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.SubcontractReports;

/// <summary>
/// Evaluation form of the offers received for a tender. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrEvaluation : XtraReport
{
    public XrEvaluation(TenderReport model)
    {
        DataSource = new List<TenderReport> { model };
    }
}
