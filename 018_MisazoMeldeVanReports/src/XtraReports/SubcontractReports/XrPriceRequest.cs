using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml.Description;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.SubcontractReports;

/// <summary>
/// Price request sent to a subcontractor for the posts of a tender. The report is bound to its
/// model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrPriceRequest : XtraReport
{
    private readonly IRichTextControllerFactory _richTextFactory;
    private readonly IDescriptionGenerator _descriptionGenerator;
    private readonly IJsonSerializer _jsonSerializer;

    public XrPriceRequest(TenderReport model, IRichTextControllerFactory richTextFactory, IDescriptionGenerator descriptionGenerator, IJsonSerializer jsonSerializer)
    {
        _richTextFactory = richTextFactory;
        _descriptionGenerator = descriptionGenerator;
        _jsonSerializer = jsonSerializer;
        DataSource = new List<TenderReport> { model };
        this.AddPlainLayout(Resources.Request, "Project.Name", "Tender.Name", "Tender.OfferDeadline", "Tender.DeliveryDeadline",
            "Tender.DeliveryAddress", "Tender.DescriptionRtf");
        this.AddPlainList(nameof(model.Items), "PostNr", "DescriptionRtf", "RequestedUnitName", "RequestedQuantity");
    }
}
