/*
 * Abstraction of a dialog with owner, caption and result; Show returns that result.
 */
using System.Windows.Forms;

namespace Misazo.MeldeVan.Controls;

public interface IDialog
{
    IWin32Window Owner { get; set; }
    DialogResult DialogResult { get; set; }
    string Caption { get; set; }
    DialogResult Show();
}
