using System;
using System.Windows.Forms;
using Misazo.MeldeVan.Infrastructure.Properties;

namespace Misazo.MeldeVan.Infrastructure.Lic;

/// <summary>
/// Asks for a licence number and service address in a modal window. Show returns OK when the user
/// checks the entry, Cancel when the window is closed.
/// </summary>
public class LicenseDialog : IDisposable
{
    private readonly Form _form;
    private readonly LicenseView _view;

    public LicenseDialog(string service, License? license)
    {
        _view = new LicenseView(service, license) { Dock = DockStyle.Fill };
        _form = new Form
        {
            Text = Resources.LicenseInfo,
            StartPosition = FormStartPosition.CenterScreen,
            FormBorderStyle = FormBorderStyle.FixedDialog,
            MaximizeBox = false,
            MinimizeBox = false,
            AutoSize = true,
            AutoSizeMode = AutoSizeMode.GrowAndShrink,
        };
        _form.Controls.Add(_view);
        _view.Check += (_, _) => _form.DialogResult = DialogResult.OK;
    }

    public Guid? LicenseNumber => _view.LicenseNumber;

    public string WebAddress => _view.WebAddress;

    public DialogResult Show() => _form.ShowDialog();

    public void Dispose() => _form.Dispose();
}
