/*
 * Defines the optimization screen's command contract with default bodies that do nothing. They
 * return a completed task, an empty IndexOptimizeResult or an empty DatabaseInfo, so an
 * implementer overrides only what it needs.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Database.Models;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization.Models;

namespace Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization;

[DelegatingContractImplementation]
public interface IDatabaseOptimizationViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;
    Task<IndexOptimizeResult> ShrinkLogFileAsync() => Task.FromResult(new IndexOptimizeResult());
    /// <summary>
    /// The default leaves the callback uncalled.
    /// </summary>
    Task<IndexOptimizeResult> ClearSoftDeletedRecordsAsync(Action<int?> callback) =>
        Task.FromResult(new IndexOptimizeResult());
    Task<IndexOptimizeResult> IndexOptimizeAsync() => Task.FromResult(new IndexOptimizeResult());

    Task<DatabaseInfo> GetDatabaseInfoAsync() => Task.FromResult(new DatabaseInfo());
}
