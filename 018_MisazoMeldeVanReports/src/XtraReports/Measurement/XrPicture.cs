using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.Measurement;

/// <summary>
/// Subreport showing one picture of a measurement item with its description. The report is bound
/// to the picture; its layout is not in the first commit.
/// </summary>
public class XrPicture : XtraReport
{
    public void SetPicture(MeasurementItemPicture? picture)
    {
        DataSource = picture == null ? null : new List<MeasurementItemPicture> { picture };
    }
}
