namespace Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;

/// <summary>
/// The window around a smart part in a WindowWorkspace or an MdiWorkspace. Modal windows are shown
/// with ShowDialog, so Show returns only after they close.
/// </summary>
public class WindowSmartPartInfo : SmartPartInfo
{
    public bool ControlBox { get; set; } = true;

    public bool Modal { get; set; }

    public Size ClientSize { get; set; }

    public Icon? Icon { get; set; }

    public FormStartPosition StartPosition { get; set; } = FormStartPosition.WindowsDefaultLocation;

    public FormBorderStyle FormBorderStyle { get; set; } = FormBorderStyle.Sizable;

    public FormWindowState WindowState { get; set; } = FormWindowState.Normal;
}
