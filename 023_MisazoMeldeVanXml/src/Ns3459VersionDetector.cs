namespace Misazo.MeldeVan.Xml;

using System;
using System.Xml;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Domain.Enums;

/// <summary>
/// Checking and matching schemaversions for ns3459
/// </summary>
public class Ns3459VersionDetector : INs3459VersionDetector
{
    /// <inheritdoc/>
    public Domain.Enums.Ns3459Version GetSchemaVersionFromFile(string file)
    {
        using XmlReader r = XmlReader.Create(file);
        // MoveToContent skips the XML declaration, comments and whitespace so the check below sees
        // the root element; a file that is not well-formed XML throws here instead of returning
        // Unknown.
        r.MoveToContent();
        // The root name is compared case-insensitively, so "ns3459" also passes, but any other
        // root element yields Unknown.
        if (string.Equals(r.LocalName, "NS3459", StringComparison.InvariantCultureIgnoreCase))
        {
            // The attribute value is read as given, without trimming, so " 2019" falls through to
            // Unknown in the string mapping.
            var ns3420Version = r.GetAttribute("Versjon");
            if (ns3420Version != null)
            {
                return GetSchemaVersion(ns3420Version);
            }
        }

        return Domain.Enums.Ns3459Version.Unknown;
    }

    /// <inheritdoc/>
    public Domain.Enums.Ns3459Version GetSchemaVersion(string ns3420Version)
    {
        // The comparison is exact and case-sensitive; unlisted or null strings give Unknown rather
        // than an exception. Keep this list in step with the enum overload below.
        switch (ns3420Version)
        {
            case "3.0":
            case "4.0":
            case "2009":
                return Domain.Enums.Ns3459Version.Ns3459V2009;
            case "2019":
            case "2011":
            case "2021":
            case "2012":
                return Domain.Enums.Ns3459Version.Ns3459V2019;
            case "2023":
                return Domain.Enums.Ns3459Version.Ns3459V2024;
            default:
                return Domain.Enums.Ns3459Version.Unknown;
        }
    }

    /// <inheritdoc/>
    public Domain.Enums.Ns3459Version GetSchemaVersion(Ns3420Version ns3420Version) =>
        ns3420Version switch
        {
            Ns3420Version.V3_0 => Domain.Enums.Ns3459Version.Ns3459V2009,
            Ns3420Version.V4_0 => Domain.Enums.Ns3459Version.Ns3459V2009,
            Ns3420Version.V2009 => Domain.Enums.Ns3459Version.Ns3459V2009,
            Ns3420Version.V2011 => Domain.Enums.Ns3459Version.Ns3459V2019,
            Ns3420Version.V2012 => Domain.Enums.Ns3459Version.Ns3459V2019,
            Ns3420Version.V2019 => Domain.Enums.Ns3459Version.Ns3459V2019,
            Ns3420Version.V2021 => Domain.Enums.Ns3459Version.Ns3459V2019,
            Ns3420Version.V2023 => Domain.Enums.Ns3459Version.Ns3459V2024,
            _ => Domain.Enums.Ns3459Version.Unknown,
        };
}
