using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.SubcontractReports;

/// <summary>
/// Evaluation form of the offers received for a tender. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrEvaluation : XtraReport
{
    public XrEvaluation(TenderReport model)
    {
        DataSource = new List<TenderReport> { model };
        this.AddPlainLayout(Resources.Evaluation, "Project.Name", "Tender.Name", "Tender.OfferDeadline");
        this.AddPlainList(nameof(model.Items), "PostNr", "DescriptionPlain", "RequestedUnitName", "RequestedQuantity");
        this.AddPlainList(nameof(model.Offers), "Item.PostNr", "CustomerName", "UnitCost", "PostCost");
    }
}
