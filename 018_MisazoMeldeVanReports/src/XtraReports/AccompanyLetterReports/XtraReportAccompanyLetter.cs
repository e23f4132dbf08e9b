using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.AccompanyLetterReports;

/// <summary>
/// Accompany (cover) letter. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XtraReportAccompanyLetter : XtraReport
{
    public XtraReportAccompanyLetter(Application.Reports.Models.AccompanyLetter model)
    {
        DataSource = new List<Application.Reports.Models.AccompanyLetter> { model };
    }
}
