using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.SubcontractReports;

/// <summary>
/// Offers received for a tender. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrOffers : XtraReport
{
    public XrOffers(TenderReport model)
    {
        DataSource = new List<TenderReport> { model };
    }
}
