namespace Misazo.MeldeVan.Svc.Ditio.Models;

/// <summary>
/// Period of the external report.
/// </summary>
public class ReportRequest
{
    public DateTime FromDate { get; set; }

    public DateTime ToDate { get; set; }
}
