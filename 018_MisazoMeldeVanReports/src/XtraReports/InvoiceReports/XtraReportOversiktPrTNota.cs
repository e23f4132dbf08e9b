using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Overview per T-note. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XtraReportOversiktPrTNota : XtraReport
{
    public XtraReportOversiktPrTNota(OutgoingInvoiceReport model)
    {
        DataSource = new List<OutgoingInvoiceReport> { model };
        this.AddPlainLayout(Resources.TNoteOverviewPerTNote, "Project.Name");
        this.AddPlainList(nameof(model.Items), "InvoiceSequenceNr", "InvoiceNr", "InvoiceDate", "AdditionFullname", "PeriodPostPrice", "TotalPostPrice");
    }
}
