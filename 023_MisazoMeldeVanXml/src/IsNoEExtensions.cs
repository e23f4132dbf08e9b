namespace Misazo.MeldeVan.Xml;

internal static class IsNoEExtensions
{
    /// <summary>
    /// True when the string is null or empty.
    /// </summary>
    public static bool IsNoE(this string? value) => string.IsNullOrEmpty(value);
}
