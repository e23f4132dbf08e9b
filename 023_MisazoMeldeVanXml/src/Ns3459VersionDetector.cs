/*
 * Reads the version of an NS3459 document and maps NS3420 version labels, given as text or as enum
 * values, to one of three NS3459 schema versions or None. The file-based method reads only the
 * root element and passes the attribute text to the string overload, so the string and enum
 * overloads must keep the same pairings.
 */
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
        // Skips the XML declaration, comments and whitespace so the reader sits on the root
        // element, and nothing after it is read.
        r.MoveToContent();
        // A root element with any other name, in any letter case, yields None.
        if (string.Equals(r.LocalName, "NS3459", StringComparison.InvariantCultureIgnoreCase))
        {
            var ns3420Version = r.GetAttribute("Versjon");
            // A root element without the Versjon attribute also falls through to None.
            if (ns3420Version != null)
            {
                return GetSchemaVersion(ns3420Version);
            }
        }

        return Domain.Enums.Ns3459Version.None;
    }

    /// <inheritdoc/>
    public Domain.Enums.Ns3459Version GetSchemaVersion(string ns3420Version)
    {
        // Matching is exact and case-sensitive: "2012" gives Ns34592012, while " 2012" or an
        // unlisted label such as "2015" gives None.
        switch (ns3420Version)
        {
            case "3.0":
            case "4.0":
            case "2009":
                return Domain.Enums.Ns3459Version.Ns34592009;
            case "2019":
            case "2011":
            case "2021":
            case "2012":
                return Domain.Enums.Ns3459Version.Ns34592012;
            case "2023":
                return Domain.Enums.Ns3459Version.Ns34592023;
            default:
                return Domain.Enums.Ns3459Version.None;
        }
    }

    /// <inheritdoc/>
    public Domain.Enums.Ns3459Version GetSchemaVersion(Ns3420Version ns3420Version) =>
        ns3420Version switch
        {
            Ns3420Version.Ns342030 => Domain.Enums.Ns3459Version.Ns34592009,
            Ns3420Version.Ns342040 => Domain.Enums.Ns3459Version.Ns34592009,
            Ns3420Version.Ns34202009 => Domain.Enums.Ns3459Version.Ns34592009,
            Ns3420Version.Ns34202011 => Domain.Enums.Ns3459Version.Ns34592012,
            Ns3420Version.Ns34202012 => Domain.Enums.Ns3459Version.Ns34592012,
            Ns3420Version.Ns34202019 => Domain.Enums.Ns3459Version.Ns34592012,
            Ns3420Version.Ns34202021 => Domain.Enums.Ns3459Version.Ns34592012,
            Ns3420Version.Ns34202023 => Domain.Enums.Ns3459Version.Ns34592023,
            _ => Domain.Enums.Ns3459Version.None,
        };
}
