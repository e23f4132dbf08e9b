namespace Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;

/// <summary>
/// How a workspace presents a smart part. Each workspace reads the derived info it knows and takes
/// only the text from any other.
/// </summary>
public class SmartPartInfo
{
    public string? Text { get; set; }
}
