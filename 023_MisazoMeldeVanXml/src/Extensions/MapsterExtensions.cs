/*
 * Lets Mapster convert XML strings to enum values by matching each member's XmlEnumAttribute name.
 */
using Mapster;
using System.Reflection;
using System.Xml.Serialization;

namespace Misazo.MeldeVan.Xml.Extensions;

public static class MapsterExtensions
{
    public static void RegisterXmlEnumMapping<TEnum>() where TEnum : struct, Enum => TypeAdapterConfig<string, TEnum>.NewConfig().MapWith(src => ConvertStringToEnum<TEnum>(src));

    /// <summary>
    /// The XmlEnum name match is exact and case-sensitive. Failing that, Enum.TryParse matches
    /// member names ignoring case. Any other value throws ArgumentException.
    /// </summary>
    private static TEnum ConvertStringToEnum<TEnum>(string value) where TEnum : struct, Enum
    {
        foreach (FieldInfo field in typeof(TEnum).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            if (field.GetCustomAttribute<XmlEnumAttribute>() is { Name: var name } && name == value)
                return (TEnum)field.GetValue(null);
        }

        // Fallback: Try parsing directly from string (useful if XmlEnumAttribute is missing)
        if (Enum.TryParse(value, true, out TEnum result))
            return result;

        throw new ArgumentException($"Invalid enum mapping for value '{value}' in {typeof(TEnum).Name}");
    }
}
