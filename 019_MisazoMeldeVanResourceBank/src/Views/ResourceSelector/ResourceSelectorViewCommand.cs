/*
 * Implements the selector command by keeping one delegate per member and forwarding each call to
 * it. Any constructor argument that is left null falls back to the interface's own default body.
 * This works because those defaults are reached through a private class that adds nothing of its
 * own.
 */
using Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;
using Misazo.MeldeVan.ResourceBank.Views.ResourcePackage;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;

public class ResourceSelectorViewCommand : IResourceSelectorViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Task<bool>> _shouldCalculateResourcesAsync;
    private readonly Func<IResourceGroupView> _getResourceGroupView;
    private readonly Func<IResourcePackageView> _getResourcePackageView;
    /// <summary>
    /// This field is typed as the interface so that the default interface members can be called on
    /// it. The class itself does not expose them.
    /// </summary>
    private readonly IResourceSelectorViewCommand _impl = new DefaultImplementation();

    public ResourceSelectorViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<Task<bool>>? shouldCalculateResourcesAsync = null,
        Func<IResourceGroupView>? getResourceGroupView = null,
        Func<IResourcePackageView>? getResourcePackageView = null)
    {
        // The method group is bound to _impl here, once, at construction time. Later calls
        // therefore go straight to the stored delegate.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _shouldCalculateResourcesAsync = shouldCalculateResourcesAsync ?? _impl.ShouldCalculateResourcesAsync;
        _getResourceGroupView = getResourceGroupView ?? _impl.GetResourceGroupView;
        _getResourcePackageView = getResourcePackageView ?? _impl.GetResourcePackageView;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();
    public Task<bool> ShouldCalculateResourcesAsync() => _shouldCalculateResourcesAsync();
    public IResourceGroupView GetResourceGroupView() => _getResourceGroupView();
    public IResourcePackageView GetResourcePackageView() => _getResourcePackageView();

    /// <summary>
    /// The class is deliberately empty, so every member it has comes from the interface's default
    /// bodies.
    /// </summary>
    private class DefaultImplementation : IResourceSelectorViewCommand;
}
