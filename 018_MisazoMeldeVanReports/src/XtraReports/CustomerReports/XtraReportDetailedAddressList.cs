using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.CustomerReports;

/// <summary>
/// Detailed address list of the customers and their contacts. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XtraReportDetailedAddressList : XtraReport
{
    public XtraReportDetailedAddressList(CustomerReport model)
    {
        DataSource = new List<CustomerReport> { model };
        this.AddPlainLayout(Resources.AddressList, "Company.Name");
        this.AddPlainList(nameof(model.Customers), "Name", "FullAddress", "PhoneEmail", "CustomerSpecialityName")
            .AddPlainList("Customers.Persons", "Name", "Position", "Phone", "Email");
    }
}
