/*
 * Defines a backup settings view with a writable caption and a Show method that returns a Windows
 * Forms dialog result.
 */
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Settings.DatabaseBackup;

public delegate IPresenter<IDatabaseBackupView> DatabaseBackupFactory();

public interface IDatabaseBackupView : IViewWithCommand<IDatabaseBackupViewCommand>
{
    DialogResult Show();
    #region Setter and Getter

    string Caption { get; set; }

    #endregion
}
