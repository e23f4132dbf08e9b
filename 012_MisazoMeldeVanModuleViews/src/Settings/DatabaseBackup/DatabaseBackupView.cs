/*
 * Dialog with a path box and a SAS URL box, each followed by a button that starts a backup through
 * the command. Both buttons go through BackupAsync, which creates one cancellation source per run,
 * disables the buttons until the run ends and shows the outcome. Closing the dialog cancels a
 * running backup through that source. ViewReadyAsync fills the default path and puts the database
 * name into both button captions.
 */
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.CompositeUI.Presentation;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Settings.DatabaseBackup;

/// <summary>
/// Backs the database up to a folder on disk, or to an Azure blob container given by its SAS URL.
/// Cancel stops a running backup; the result is reported when it ends.
/// </summary>
public class DatabaseBackupView : MeldeVanDialog, IDatabaseBackupView
{
    private IDatabaseBackupViewCommand _command;
    private CancellationTokenSource? _cancellation;

    private readonly TextEdit _txtPath = new() { Dock = DockStyle.Top };
    private readonly SimpleButton _btnToDisk = new() { Dock = DockStyle.Top };
    private readonly TextEdit _txtSasUrl = new() { Dock = DockStyle.Top };
    private readonly SimpleButton _btnToUrl = new() { Dock = DockStyle.Top };

    public DatabaseBackupView(IDatabaseBackupViewCommand command)
    {
        _command = command;
        Width = 480;
        Height = 120;
        // Top-docked controls added later are docked first, so the list runs in reverse: the path
        // box ends up on top, then its button, the URL box and the URL button.
        Controls.AddRange([_btnToUrl, _txtSasUrl, _btnToDisk, _txtPath]);
        _btnToDisk.Click += async (_, _) => await BackupAsync(token => _command.BackupToDiskAsync(_txtPath.Text, token));
        _btnToUrl.Click += async (_, _) => await BackupAsync(token => _command.BackupToUrlAsync(_txtSasUrl.Text, token));
        CreateButtons([DialogResult.Cancel]);
        // When no backup is running the field is null and closing cancels nothing.
        FormClosing += (_, _) => _cancellation?.Cancel();
    }

    public void WithCommand(IDatabaseBackupViewCommand command) => _command = command;

    protected override Task ViewReadyAsync()
    {
        _txtPath.Text = _command.GetBackupsPath();
        var databaseName = _command.GetDatabaseName();
        _btnToDisk.Text = string.Format(Resources.BackupToDisk, databaseName);
        _btnToUrl.Text = string.Format(Resources.BackupToAzure, databaseName);
        return Task.CompletedTask;
    }

    private async Task BackupAsync(Func<CancellationToken, Task<BackupResult>> backup)
    {
        _cancellation = new CancellationTokenSource();
        // Disabling both buttons keeps a second run from replacing _cancellation while one is
        // still in progress.
        _btnToDisk.Enabled = _btnToUrl.Enabled = false;
        try
        {
            var result = await WithProgressBarAsync(() => backup(_cancellation.Token));
            // Success shows the directory when it is set, otherwise the URL. A cancellation shows
            // its own message instead of the exception text.
            result.Switch(
                success => ShowInfo($"{Resources.BackupCompleted}: {success.Directory ?? success.Url}"),
                exception => ShowError(exception is OperationCanceledException ? Resources.DatabaseBackupCanceled : exception.Message));
        }
        finally
        {
            // Runs even when the backup throws, so the buttons come back and the source is
            // released. Clearing the field stops a later close from cancelling a disposed source.
            _btnToDisk.Enabled = _btnToUrl.Enabled = true;
            _cancellation.Dispose();
            _cancellation = null;
        }
    }
}
