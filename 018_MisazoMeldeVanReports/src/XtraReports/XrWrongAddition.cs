using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports;

/// <summary>
/// Additions registered with wrong data. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrWrongAddition : XtraReport
{
    public XrWrongAddition(WrongAdditionReport model)
    {
        DataSource = new List<WrongAdditionReport> { model };
    }
}
