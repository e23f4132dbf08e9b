namespace Misazo.MeldeVan.CompositeUI.WinForms.Views;

/// <summary>
/// A view shown as a dialog; Show returns once the dialog is closed.
/// </summary>
public interface IDialogView
{
    DialogResult Show();
}
