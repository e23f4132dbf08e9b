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
}
