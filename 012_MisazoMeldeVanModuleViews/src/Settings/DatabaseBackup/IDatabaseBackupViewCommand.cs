using System.Threading;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.DatabaseBackup;

/// <summary>
/// The backup dialog's requests: where backups go, which database, and the two kinds of backup.
/// The defaults back up nothing and report a failure.
/// </summary>
[DelegatingContractImplementation]
public interface IDatabaseBackupViewCommand : ICommand
{
    public string GetBackupsPath() => string.Empty;

    public string GetDatabaseName() => string.Empty;

    public Task<BackupResult> BackupToDiskAsync(string backupsPath, CancellationToken cancellationToken)
        => Task.FromResult<BackupResult>(new NotSupportedException());

    public Task<BackupResult> BackupToUrlAsync(string sasTokenUrl, CancellationToken cancellationToken)
        => Task.FromResult<BackupResult>(new NotSupportedException());
}
