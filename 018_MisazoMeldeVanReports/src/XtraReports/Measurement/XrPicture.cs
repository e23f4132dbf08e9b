using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.Measurement;

/// <summary>
/// Subreport showing one picture of a measurement item with its description. The report is bound
/// to the picture; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrPicture : XtraReport
{
    public XrPicture()
    {
        this.AddPlainLayout(null, "Image:ImageSource", "Description");
    }

    public void SetPicture(MeasurementItemPicture? picture)
    {
        DataSource = picture == null ? null : new List<MeasurementItemPicture> { picture };
    }
}
