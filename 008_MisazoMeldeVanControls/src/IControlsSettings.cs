/*
 * Config.Net settings interface supplying a map tile URI template with a default.
 */
using Config.Net;

namespace Misazo.MeldeVan.Controls;

public interface IControlsSettings
{
    [Option(DefaultValue = "https://{0}.tile.openstreetmap.de/{1}/{2}/{3}.png")]
    string OpenStreetMapUriTemplate { get; }
}
