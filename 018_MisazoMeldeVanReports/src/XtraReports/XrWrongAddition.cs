using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports;

/// <summary>
/// Additions registered with wrong data. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrWrongAddition : XtraReport
{
    public XrWrongAddition(WrongAdditionReport model)
    {
        DataSource = new List<WrongAdditionReport> { model };
        this.AddPlainLayout(Resources.WrongAdditions, "Project.Name");
        var additions = this.AddPlainList(nameof(model.WrongAdditions), "AdditionName", "Status");
        string[] row = ["Date", "Name", "InvoiceNr", "Quantity", "Amount"];
        additions.AddPlainList("WrongAdditions.IncomingInvoices", row);
        additions.AddPlainList("WrongAdditions.Timeworks", row);
        additions.AddPlainList("WrongAdditions.OutgoingInvoices", row);
    }
}
