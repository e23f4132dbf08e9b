/*
 * Adapts optional delegates to IDatabaseOptimizationViewCommand, so a presenter supplies only the
 * operations it handles. The constructor stores each given delegate. For a null one, it stores the
 * interface's default method bound to a private empty implementation. Every public method just
 * invokes the stored delegate.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Database.Models;
using Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization.Models;

namespace Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization;

public class DatabaseOptimizationViewCommand : IDatabaseOptimizationViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Task<IndexOptimizeResult>> _shrinkLogFileAsync;
    private readonly Func<Action<int?>, Task<IndexOptimizeResult>> _clearSoftDeletedRecordsAsync;
    private readonly Func<Task<IndexOptimizeResult>> _indexOptimizeAsync;
    private readonly Func<Task<DatabaseInfo>> _getDatabaseInfoAsync;
    /// <summary>
    /// Field initializers run before the constructor body, so the fallbacks can bind to this
    /// instance. DefaultImplementation declares nothing, so calls reach the interface's default
    /// bodies.
    /// </summary>
    private readonly IDatabaseOptimizationViewCommand _impl = new DefaultImplementation();

    public DatabaseOptimizationViewCommand(
        Func<Task> viewReadyAsync = null,
        Func<Task<IndexOptimizeResult>> shrinkLogFileAsync = null,
        Func<Action<int?>, Task<IndexOptimizeResult>> clearSoftDeletedRecordsAsync = null,
        Func<Task<IndexOptimizeResult>> indexOptimizeAsync = null,
        Func<Task<DatabaseInfo>> getDatabaseInfoAsync = null)
    {
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _shrinkLogFileAsync = shrinkLogFileAsync ?? _impl.ShrinkLogFileAsync;
        // With no delegate given, the callback passed later is ignored, because the default body
        // never calls it.
        _clearSoftDeletedRecordsAsync = clearSoftDeletedRecordsAsync ?? _impl.ClearSoftDeletedRecordsAsync;
        _indexOptimizeAsync = indexOptimizeAsync ?? _impl.IndexOptimizeAsync;
        _getDatabaseInfoAsync = getDatabaseInfoAsync ?? _impl.GetDatabaseInfoAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();

    public Task<IndexOptimizeResult> ShrinkLogFileAsync() => _shrinkLogFileAsync();

    public Task<IndexOptimizeResult> ClearSoftDeletedRecordsAsync(Action<int?> callback) => _clearSoftDeletedRecordsAsync(callback);

    public Task<IndexOptimizeResult> IndexOptimizeAsync() => _indexOptimizeAsync();

    public Task<DatabaseInfo> GetDatabaseInfoAsync() => _getDatabaseInfoAsync();

    private class DefaultImplementation : IDatabaseOptimizationViewCommand
    {
    }
}
