/*
 * Plain pair of doubles, Lat and Lon, with no range checks on either.
 */
namespace Misazo.MeldeVan.Svc.SmartDok.Models;

public class GeoLocation
{
    public double Lat { get; set; }

    public double Lon { get; set; }
}
