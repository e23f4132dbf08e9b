/*
 * Reads embedded manifest resources and assembly-level metadata from an Assembly.
 * GetEmbeddedResource and ReadEmbeddedResource both open their stream through
 * GetEmbeddedResourceStream. That method picks the first resource name the predicate accepts; the
 * callers then copy the stream into a byte array or read it as text. Each attribute getter reads
 * one attribute and returns null when the assembly does not carry it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Resources;

namespace Misazo.MeldeVan.Shared.Extensions;

public static class AssemblyExtensions
{
    /// <summary>
    /// Returns the whole resource as bytes, or null when no resource name matches; the using
    /// declaration disposes the resource stream once it has been copied.
    /// </summary>
    public static byte[] GetEmbeddedResource(this Assembly assembly, Func<string, bool> predicate)
    {
        using var stream = GetEmbeddedResourceStream(assembly, predicate);
        if (stream is not null)
        {
            using var memory = new MemoryStream();
            stream.CopyTo(memory);
            return memory.ToArray();
        }

        return null;
    }

    public static string ReadEmbeddedResource(this Assembly assembly, Func<string, bool> predicate)
    {
        using var stream = GetEmbeddedResourceStream(assembly, predicate);
        if (stream is null)
        {
            return null;
        }

        // StreamReader detects the encoding from a byte order mark and otherwise reads UTF-8;
        // disposing it also disposes the resource stream.
        using var reader = new StreamReader(stream);
        return reader.ReadToEnd();
    }

    public static Stream GetEmbeddedResourceStream(this Assembly assembly, Func<string, bool> predicate)
    {
        // If several names match, only the first in GetManifestResourceNames order is used, so a
        // loose predicate such as an EndsWith check can select an unintended resource.
        var name = assembly.GetManifestResourceNames().FirstOrDefault(predicate);
        if (name is null)
        {
            return null;
        }

        return assembly.GetManifestResourceStream(name);
    }

    /// <summary>
    /// The version comes from the assembly name rather than from an attribute, so it can differ
    /// from the file or informational version below.
    /// </summary>
    public static Version GetAssemblyVersion(this Assembly assembly)
    {
        return assembly.GetName().Version;
    }

    public static string GetAssemblyFileVersion(this Assembly assembly)
    {
        return assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version;
    }

    public static string GetAssemblyCompany(this Assembly assembly)
    {
        return assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company;
    }

    public static string GetAssemblyConfiguration(this Assembly assembly)
    {
        return assembly.GetCustomAttribute<AssemblyConfigurationAttribute>()?.Configuration;
    }

    public static string GetAssemblyInformationalVersion(this Assembly assembly)
    {
        return assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
    }

    public static string GetAssemblyProduct(this Assembly assembly)
    {
        return assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product;
    }

    public static string GetAssemblyTitleAttribute(this Assembly assembly)
    {
        return assembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title;
    }

    public static string GetAssemblyCopyright(this Assembly assembly)
    {
        return assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright;
    }

    public static string GetAssemblyDescription(this Assembly assembly)
    {
        return assembly.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description;
    }

    public static string GetNeutralResourcesLanguage(this Assembly assembly)
    {
        return assembly.GetCustomAttribute<NeutralResourcesLanguageAttribute>()?.CultureName;
    }

    public static string GetGuid(this Assembly assembly)
    {
        return assembly.GetCustomAttribute<GuidAttribute>()?.Value;
    }

    /// <summary>
    /// Only attributes declared on the assembly itself are read (inherit is false); the first one
    /// found is cast to T, and "as" turns a missing attribute into null.
    /// </summary>
    public static T GetCustomAttribute<T>(this Assembly assembly) where T : Attribute
    {
        return assembly.GetCustomAttributes(typeof(T), false).FirstOrDefault() as T;
    }
}
