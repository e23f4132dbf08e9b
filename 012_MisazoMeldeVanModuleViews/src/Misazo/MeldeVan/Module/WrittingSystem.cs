using System.Globalization;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module;

/// <summary>
/// Texts written in code with a fixed id: the translation for the current UI language when the
/// localization table has one, else the text as written.
/// </summary>
public static class WrittingSystem
{
    public static string I(string id, string text) =>
        Localizer.Instance.Localize(CultureInfo.CurrentUICulture, id, out var value) && !string.IsNullOrEmpty(value) ? value : text;
}
