/*
 * Adapts a set of optional delegates into an IResourceBankViewCommand, so a presenter supplies
 * only the behaviour it needs. For each argument the constructor stores either the given delegate
 * or, when the argument is null, a delegate bound to the matching method on a private empty
 * implementation, which resolves to the interface's default body. Each public member then simply
 * invokes its stored delegate with the arguments unchanged. The choice is made once at
 * construction and cannot change afterwards.
 */
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.ResourceBank.Views.AddBank;
using Misazo.MeldeVan.ResourceBank.Views.Import;
using Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;
using Misazo.MeldeVan.ResourceBank.Views.ResourcePackage;
using Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceBank;

/// <summary>
/// Forwards each command to the delegate the presenter passes; a delegate left out falls back to
/// the interface's default body.
/// </summary>
public class ResourceBankViewCommand : IResourceBankViewCommand
{
    /// <summary>
    /// Typed as the interface because default interface members can only be called through the
    /// interface type, not through the class.
    /// </summary>
    private readonly IResourceBankViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// After the constructor runs, every one of these fields is non-null.
    /// </summary>
    private readonly Func<Task> _viewReady;
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Func<Right, bool> _hasProjectWriteRight;
    private readonly Func<Task> _loadBank;
    private readonly Func<List<Resource>, Task> _deleteBank;
    private readonly Func<Resource, Task> _saveResource;
    private readonly Func<Resource, Resource, ResourceResourceRelation, Task> _saveRelation;
    private readonly Action<List<Resource>, bool> _addToBudget;
    private readonly Func<Domain.Entities.ResourceBank, Resource, bool> _isResourceNameInUse;
    private readonly Func<IAddBankView> _createAddBankView;
    private readonly Func<Resource, Task> _changeResourceName;
    private readonly Func<IImportView> _createImportView;
    private readonly Func<IResourceGroupView> _createPackageView;
    private readonly Func<IResourcePackageView> _createResourcePackageView;
    private readonly Func<IResourceSelectorView> _createSelectionView;
    private readonly Func<IWorkspace> _createWorkspace;
    private readonly Func<Guid, string> _getUserFullName;
    private readonly Func<Task<Dictionary<Guid, int>>> _getProjectCount;
    private readonly Func<ResourceTree> _resourceTree;
    private readonly Action<HelpChapters> _showHelp;
    private readonly Func<bool> _isAdditionBudget;
    private readonly Func<Task<List<ICustomReportSource>>> _getReports;
    private readonly Func<Guid, Task<bool>> _isBudgetInvoiced;
    private readonly Func<Task<bool>> _shouldCalculateResources;

    /// <summary>
    /// All parameters are optional. For example, passing only viewReady gives a custom
    /// ViewReadyAsync, while the other 23 members fall back to the defaults.
    /// </summary>
    public ResourceBankViewCommand(
        Func<Task>? viewReady = null,
        Func<Right, bool>? hasWriteRight = null,
        Func<Right, bool>? hasProjectWriteRight = null,
        Func<Task>? loadBank = null,
        Func<List<Resource>, Task>? deleteBank = null,
        Func<Resource, Task>? saveResource = null,
        Func<Resource, Resource, ResourceResourceRelation, Task>? saveRelation = null,
        Action<List<Resource>, bool>? addToBudget = null,
        Func<Domain.Entities.ResourceBank, Resource, bool>? isResourceNameInUse = null,
        Func<IAddBankView>? createAddBankView = null,
        Func<Resource, Task>? changeResourceName = null,
        Func<IImportView>? createImportView = null,
        Func<IResourceGroupView>? createPackageView = null,
        Func<IResourcePackageView>? createResourcePackageView = null,
        Func<IResourceSelectorView>? createSelectionView = null,
        Func<IWorkspace>? createWorkspace = null,
        Func<Guid, string>? getUserFullName = null,
        Func<Task<Dictionary<Guid, int>>>? getProjectCount = null,
        Func<ResourceTree>? resourceTree = null,
        Action<HelpChapters>? showHelp = null,
        Func<bool>? isAdditionBudget = null,
        Func<Task<List<ICustomReportSource>>>? getReports = null,
        Func<Guid, Task<bool>>? isBudgetInvoiced = null,
        Func<Task<bool>>? shouldCalculateResources = null)
    {
        // Field initializers run before the constructor body, so _impl already exists when these
        // method groups bind to it.
        _viewReady = viewReady ?? _impl.ViewReadyAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
        _hasProjectWriteRight = hasProjectWriteRight ?? _impl.HasProjectWriteRight;
        _loadBank = loadBank ?? _impl.LoadResourceBanksAsync;
        // deleteBank supplies DeleteResourcesAsync, which receives a list of resources.
        _deleteBank = deleteBank ?? _impl.DeleteResourcesAsync;
        _saveResource = saveResource ?? _impl.SaveResourceAsync;
        _saveRelation = saveRelation ?? _impl.SaveRelationAsync;
        _addToBudget = addToBudget ?? _impl.AddResourcesToBudget;
        _isResourceNameInUse = isResourceNameInUse ?? _impl.IsResourceNameInUse;
        _createAddBankView = createAddBankView ?? _impl.GetAddBankView;
        _changeResourceName = changeResourceName ?? _impl.ChangeResourceNameAsync;
        _createImportView = createImportView ?? _impl.GetImportView;
        // createPackageView supplies GetResourceGroupView. GetResourcePackageView comes from
        // createResourcePackageView on the next line.
        _createPackageView = createPackageView ?? _impl.GetResourceGroupView;
        _createResourcePackageView = createResourcePackageView ?? _impl.GetResourcePackageView;
        _createSelectionView = createSelectionView ?? _impl.GetResourceSelectorView;
        _createWorkspace = createWorkspace ?? _impl.GetWorkspace;
        _getUserFullName = getUserFullName ?? _impl.GetUserFullName;
        _getProjectCount = getProjectCount ?? _impl.GetProjectCountByResourceIdAsync;
        _resourceTree = resourceTree ?? _impl.GetResourceTree;
        _showHelp = showHelp ?? _impl.ShowHelp;
        // isAdditionBudget supplies IsAddition.
        _isAdditionBudget = isAdditionBudget ?? _impl.IsAddition;
        _getReports = getReports ?? _impl.GetCustomReportsAsync;
        _isBudgetInvoiced = isBudgetInvoiced ?? _impl.IsBudgetInvoicedAsync;
        _shouldCalculateResources = shouldCalculateResources ?? _impl.ShouldCalculateResourcesAsync;
    }

    /// <summary>
    /// Each of these members forwards its arguments to its stored delegate and returns that
    /// delegate's result.
    /// </summary>
    public Task ViewReadyAsync() => _viewReady();
    public bool HasWriteRight(Right right) => _hasWriteRight(right);
    public bool HasProjectWriteRight(Right right) => _hasProjectWriteRight(right);
    public Task LoadResourceBanksAsync() => _loadBank();
    public Task DeleteResourcesAsync(List<Resource> resources) => _deleteBank(resources);
    public Task SaveResourceAsync(Resource resource) => _saveResource(resource);
    public Task SaveRelationAsync(Resource resource1, Resource resource2, ResourceResourceRelation relation) => _saveRelation(resource1, resource2, relation);
    public void AddResourcesToBudget(List<Resource> resources, bool skipRelated) => _addToBudget(resources, skipRelated);
    public bool IsResourceNameInUse(Domain.Entities.ResourceBank resourceBank, Resource resource) => _isResourceNameInUse(resourceBank, resource);
    public IAddBankView GetAddBankView() => _createAddBankView();
    public Task ChangeResourceNameAsync(Resource resource) => _changeResourceName(resource);
    public IImportView GetImportView() => _createImportView();
    public IResourceGroupView GetResourceGroupView() => _createPackageView();
    public IResourcePackageView GetResourcePackageView() => _createResourcePackageView();
    public IResourceSelectorView GetResourceSelectorView() => _createSelectionView();
    public IWorkspace GetWorkspace() => _createWorkspace();
    public string GetUserFullName(Guid userId) => _getUserFullName(userId);
    public Task<Dictionary<Guid, int>> GetProjectCountByResourceIdAsync() => _getProjectCount();
    public ResourceTree GetResourceTree() => _resourceTree();
    public void ShowHelp(HelpChapters chapter) => _showHelp(chapter);
    public bool IsAddition() => _isAdditionBudget();
    public Task<List<ICustomReportSource>> GetCustomReportsAsync() => _getReports();
    /// <summary>
    /// The Guid passed in is named resourceId, and it is forwarded unchanged to the
    /// isBudgetInvoiced delegate.
    /// </summary>
    public Task<bool> IsBudgetInvoicedAsync(Guid resourceId) => _isBudgetInvoiced(resourceId);
    public Task<bool> ShouldCalculateResourcesAsync() => _shouldCalculateResources();

    /// <summary>
    /// Declares no members, so every fallback lands on the interface's default bodies.
    /// </summary>
    private class DefaultImplementation : IResourceBankViewCommand;
}
