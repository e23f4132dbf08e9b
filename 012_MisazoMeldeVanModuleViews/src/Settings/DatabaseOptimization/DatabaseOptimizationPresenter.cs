/*
 * Connects a database-optimization view to an IDbMaintenance service by handing the view a command
 * built from this presenter's private handlers. Each maintenance action (log shrink, clearing
 * soft-deleted records, index optimization) runs its operation, then reads fresh index
 * fragmentation and returns both in an IndexOptimizeResult. ViewReadyAsync pushes database info
 * and then fragmentation to the view, in that order.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Database.Models;
using Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization.Models;

namespace Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization;

public class DatabaseOptimizationPresenter: Presenter<IDatabaseOptimizationView>
{
    private readonly IDbMaintenance _dbMaintenance;

    public DatabaseOptimizationPresenter(IDatabaseOptimizationView view, IDbMaintenance dbMaintenance)
        : base(view)
    {
        _dbMaintenance = dbMaintenance;

        // Arguments are positional, so their order must match the DatabaseOptimizationViewCommand
        // constructor.
        View.WithCommand(new DatabaseOptimizationViewCommand(
            ViewReadyAsync,
            ShrinkLogFileAsync,
            ClearSoftDeletedRecordsAsync,
            IndexOptimizeAsync,
            () => _dbMaintenance.GetDatabaseInfoAsync()));
    }

    private async Task ViewReadyAsync()
    {
        var databaseInfo = await _dbMaintenance.GetDatabaseInfoAsync();
        View.SetDatabaseInfo(databaseInfo);
        var fragmentation = await GetFragmentationAsync();
        View.SetFragmentationInfo(fragmentation);
    }

    private async Task<IndexOptimizeResult> ShrinkLogFileAsync()
    {
        // After ConfigureAwait(false) the code may continue on a thread-pool thread, so these
        // handlers touch no View members and return their result instead.
        await _dbMaintenance.ShrinkLogFileAsync().ConfigureAwait(false);
        return new IndexOptimizeResult
               {
                   IndexesFragmentation = await GetFragmentationAsync().ConfigureAwait(false)
               };
    }

    private async Task<IndexOptimizeResult> ClearSoftDeletedRecordsAsync(Action<int?> callback)
    {
        // The callback is passed straight to the service. Each returned entry becomes one error
        // line, so a key "A" with messages "x" and "y" gives "A: x\r\ny".
        var result = await _dbMaintenance.ClearSoftDeletedRecordsAsync(callback).ConfigureAwait(false);
        return new IndexOptimizeResult
               {
                   IndexesFragmentation = await GetFragmentationAsync().ConfigureAwait(false),
                   Errors = result.Select(p =>p.Key +": " + string.Join("\r\n", p.Value)).ToList(),
               };
    }

    private async Task<IndexOptimizeResult> IndexOptimizeAsync()
    {
        var errors = new List<string>();
        // Only this handler turns an exception into an error entry, so fragmentation is still read
        // after a failure; exceptions from the other two handlers propagate.
        try
        {
            await _dbMaintenance.IndexOptimizeAsync().ConfigureAwait(false);
        }
        catch (Exception e)
        {
            errors.Add(e.Message);
        }
        return new IndexOptimizeResult()
               {
                   IndexesFragmentation = await GetFragmentationAsync().ConfigureAwait(false),
                   Errors = errors
               };
    }

    /// <summary>
    /// Every refresh goes through this helper with the same argument 0.
    /// </summary>
    private Task<List<IndexStats>> GetFragmentationAsync()
        => _dbMaintenance.GetFragmentationInfoAsync(0);
}
