
namespace Misazo.MeldeVan.Connected.Projects.Models;

public class MeasurementItemBase
{
}
