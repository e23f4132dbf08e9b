namespace Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;

/// <summary>
/// The tab page around a smart part in an XtraTabWorkspace.
/// </summary>
public class XtraTabSmartPartInfo : SmartPartInfo
{
    public Image? Image { get; set; }
}
