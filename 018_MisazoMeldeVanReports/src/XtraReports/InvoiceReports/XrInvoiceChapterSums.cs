using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Outgoing invoice summed per chapter. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrInvoiceChapterSums : XtraReport
{
    public XrInvoiceChapterSums(OutgoingInvoiceReport model)
    {
        DataSource = new List<OutgoingInvoiceReport> { model };
    }
}
