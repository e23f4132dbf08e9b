using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Abstractions.Xml;

/// <summary>
/// Tells which NS 3459 schema version a file or an NS 3420 version belongs to.
/// </summary>
public interface INs3459VersionDetector
{
    Ns3459Version GetSchemaVersionFromFile(string file);
    Ns3459Version GetSchemaVersion(string ns3420Version);
    Ns3459Version GetSchemaVersion(Ns3420Version ns3420Version);
}
