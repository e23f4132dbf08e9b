/*
 * Turns up to four optional delegates into an IDatabaseBackupViewCommand. Each missing delegate is
 * filled once, in the constructor, with the matching member of one shared empty implementation.
 * After that, every public member only invokes its stored delegate, with no further null checks.
 */
using System;
using System.Threading;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.DatabaseBackup;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class DatabaseBackupViewCommand : IDatabaseBackupViewCommand
{
    /// <summary>
    /// Declares no members of its own, so the interface's default bodies are what it runs; it
    /// compiles only while the interface gives every member a default.
    /// </summary>
    private class DefaultImplementation : IDatabaseBackupViewCommand { }
    private readonly IDatabaseBackupViewCommand _impl = new DefaultImplementation();

    private readonly Func<string> _getBackupsPath;
    private readonly Func<string> _getDatabaseName;
    private readonly Func<string, CancellationToken, Task<BackupResult>> _backupToDiskAsync;
    private readonly Func<string, CancellationToken, Task<BackupResult>> _backupToUrlAsync;

    public DatabaseBackupViewCommand(
        Func<string>? getBackupsPath = null,
        Func<string>? getDatabaseName = null,
        Func<string, CancellationToken, Task<BackupResult>>? backupToDiskAsync = null,
        Func<string, CancellationToken, Task<BackupResult>>? backupToUrlAsync = null)
    {
        // The method group becomes a delegate here, once, bound to the shared _impl instance.
        _getBackupsPath = getBackupsPath ?? _impl.GetBackupsPath;
        _getDatabaseName = getDatabaseName ?? _impl.GetDatabaseName;
        _backupToDiskAsync = backupToDiskAsync ?? _impl.BackupToDiskAsync;
        _backupToUrlAsync = backupToUrlAsync ?? _impl.BackupToUrlAsync;
    }

    public string GetBackupsPath() => _getBackupsPath();
    public string GetDatabaseName() => _getDatabaseName();
    /// <summary>
    /// Both arguments, including the token, are passed through unchanged.
    /// </summary>
    public Task<BackupResult> BackupToDiskAsync(string backupsPath, CancellationToken cancellationToken) => _backupToDiskAsync(backupsPath, cancellationToken);
    public Task<BackupResult> BackupToUrlAsync(string sasTokenUrl, CancellationToken cancellationToken) => _backupToUrlAsync(sasTokenUrl, cancellationToken);
}
