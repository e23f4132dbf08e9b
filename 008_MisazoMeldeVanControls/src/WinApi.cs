namespace Misazo.MeldeVan.Controls;

/// <summary>
/// Windows message numbers the controls react to.
/// </summary>
internal static class WinApi
{
    public const int WM_KEYUP = 0x0101;
}
