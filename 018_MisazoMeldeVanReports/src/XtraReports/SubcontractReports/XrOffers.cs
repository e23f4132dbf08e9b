using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.SubcontractReports;

/// <summary>
/// Offers received for a tender. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrOffers : XtraReport
{
    public XrOffers(TenderReport model)
    {
        DataSource = new List<TenderReport> { model };
        this.AddPlainLayout(Resources.ReceivedOffer, "Project.Name", "Tender.Name");
        this.AddPlainList(nameof(model.Offers), "Item.PostNr", "CustomerName", "UnitCost", "PostCost", "Winner");
    }
}
