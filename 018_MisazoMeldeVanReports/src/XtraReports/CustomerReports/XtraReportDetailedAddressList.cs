using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.CustomerReports;

/// <summary>
/// Detailed address list of the customers and their contacts. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XtraReportDetailedAddressList : XtraReport
{
    public XtraReportDetailedAddressList(CustomerReport model)
    {
        DataSource = new List<CustomerReport> { model };
    }
}
