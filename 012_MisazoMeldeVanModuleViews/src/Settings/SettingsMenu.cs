using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.Settings;

/// <summary>
/// One entry of the settings menu: a category heading, or a page (IsForm when the page is a form
/// shown beside the menu).
/// </summary>
public class SettingsMenu
{
    public SettingsMenuType Type { get; set; }

    public string Title { get; set; } = string.Empty;

    public bool IsCategory { get; set; }

    public bool IsForm { get; set; }

    /// <summary>
    /// Whether the entry is shown; the menu sets it from the user's rights each time it is built.
    /// </summary>
    public bool Visible { get; set; } = true;
}
