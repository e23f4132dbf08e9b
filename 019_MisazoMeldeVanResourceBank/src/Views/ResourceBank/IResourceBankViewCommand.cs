/*
 * Supplies a fallback body for every member of the resource bank view command contract, so an
 * implementer only has to override what it needs. Async members return completed tasks. Queries
 * answer false, an empty string, or empty collections. The view getters build a fresh view on each
 * call, wiring in a default command and, for two of them, a layout manager backed by a serializer
 * that does nothing. The attribute on the interface is left to the generator to interpret.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.ResourceBank.Views.AddBank;
using Misazo.MeldeVan.ResourceBank.Views.Import;
using Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;
using Misazo.MeldeVan.ResourceBank.Views.ResourcePackage;
using Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceBank;

/// <summary>
/// Interface for ResourceBankView commands.
/// </summary>
[DelegatingContractImplementation]
public interface IResourceBankViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;

    /// <summary>
    /// Defaults to false, so an implementer that does not override this reports no write right for
    /// any right.
    /// </summary>
    bool HasWriteRight(Right right) => false;

    bool HasProjectWriteRight(Right right) => false;

    Task LoadResourceBanksAsync() => Task.CompletedTask;

    Task DeleteResourcesAsync(List<Resource> resources) => Task.CompletedTask;

    Task SaveResourceAsync(Resource resource) => Task.CompletedTask;

    Task SaveRelationAsync(
        Resource resource1,
        Resource resource2,
        ResourceResourceRelation relation
    ) => Task.CompletedTask;

    /// <summary>
    /// Does nothing by default, and skipRelated is ignored.
    /// </summary>
    void AddResourcesToBudget(List<Resource> resources, bool skipRelated) { }

    /// <summary>
    /// Returns false, so by default no name is ever reported as already taken in a bank.
    /// </summary>
    bool IsResourceNameInUse(Domain.Entities.ResourceBank resourceBank, Resource resource) => false;

    /// <summary>
    /// Each call creates a new view whose command uses all of its defaults, plus a layout manager
    /// on "layout.txt" with a serializer that does nothing.
    /// </summary>
    IAddBankView GetAddBankView() =>
        new AddBankView(new LayoutManager("layout.txt", new NoOpJsonSerializer()), new AddBankViewCommand());

    Task ChangeResourceNameAsync(Resource resource) => Task.CompletedTask;

    IImportView GetImportView() => new ImportView(new ImportViewCommand());

    IResourceGroupView GetResourceGroupView() =>
        new ResourceGroupView(new LayoutManager("layout.txt", new NoOpJsonSerializer()), new ResourceGroupViewCommand());

    IResourcePackageView GetResourcePackageView() =>
        new ResourcePackageView(new ResourcePackageViewCommand());

    IResourceSelectorView GetResourceSelectorView() =>
        new ResourceSelectorView(new ResourceSelectorViewCommand());

    /// <summary>
    /// A new window workspace is created per call, so callers do not share one instance.
    /// </summary>
    IWorkspace GetWorkspace() => new WindowWorkspace();

    string GetUserFullName(Guid userId) => string.Empty;

    Task<Dictionary<Guid, int>> GetProjectCountByResourceIdAsync() =>
        Task.FromResult(new Dictionary<Guid, int>());

    /// <summary>
    /// The tree starts with no resources, no relations and Guid.Empty as its third argument.
    /// </summary>
    ResourceTree GetResourceTree() =>
        new(new List<Resource>(), new List<ResourceResourceRelation>(), Guid.Empty);

    void ShowHelp(HelpChapters chapter) { }

    bool IsAddition() => false;

    Task<List<ICustomReportSource>> GetCustomReportsAsync() => Task.FromResult(new List<ICustomReportSource>());

    /// <summary>
    /// Defaults to false, so no budget is treated as invoiced unless an implementer overrides this.
    /// </summary>
    Task<bool> IsBudgetInvoicedAsync(Guid resourceId) => Task.FromResult(false);

    Task<bool> ShouldCalculateResourcesAsync() => Task.FromResult(false);
}
