/*
 * Builds an IResourcePackageViewCommand from optional delegates, so callers supply only the
 * actions they care about. Each member calls the delegate given to the constructor, or, when that
 * argument is null, the interface's default implementation reached through an empty nested class.
 * All delegates are fixed at construction and never change.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourcePackage;

public class ResourcePackageViewCommand : IResourcePackageViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Misazo.MeldeVan.Domain.Entities.ResourcePackage, Task> _savePackageAsync;
    private readonly Func<Misazo.MeldeVan.Domain.Entities.ResourcePackage, Task> _deletePackageAsync;
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Func<IResourceSelectorView> _getResourceSelectorView;
    private readonly Action<Misazo.MeldeVan.Domain.Entities.ResourcePackage> _focusedPackageChanged;
    private readonly Action<Misazo.MeldeVan.Domain.Entities.ResourcePackage> _addPackageToProject;
    /// <summary>
    /// Field initializers run before the constructor body, so this instance exists when the
    /// fallbacks below bind to it.
    /// </summary>
    private readonly IResourcePackageViewCommand _impl = new DefaultImplementation();

    public ResourcePackageViewCommand(
        Func<Task> viewReadyAsync = null,
        Func<Misazo.MeldeVan.Domain.Entities.ResourcePackage, Task> savePackageAsync = null,
        Func<Misazo.MeldeVan.Domain.Entities.ResourcePackage, Task> deletePackageAsync = null,
        Func<Right, bool> hasWriteRight = null,
        Func<IResourceSelectorView> getResourceSelectorView = null,
        Action<Misazo.MeldeVan.Domain.Entities.ResourcePackage> focusedPackageChanged = null,
        Action<Misazo.MeldeVan.Domain.Entities.ResourcePackage> addPackageToProject = null
    )
    {
        // The method group becomes a delegate bound to _impl, so later calls dispatch to the
        // interface's default member rather than to this class's own forwarding method.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _savePackageAsync = savePackageAsync ?? _impl.SavePackageAsync;
        _deletePackageAsync = deletePackageAsync ?? _impl.DeletePackageAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
        _getResourceSelectorView = getResourceSelectorView ?? _impl.GetResourceSelectorView;
        _focusedPackageChanged = focusedPackageChanged ?? _impl.FocusedPackageChanged;
        _addPackageToProject = addPackageToProject ?? _impl.AddPackageToProject;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();
    public Task SavePackageAsync(Misazo.MeldeVan.Domain.Entities.ResourcePackage package) => _savePackageAsync(package);
    public Task DeletePackageAsync(Misazo.MeldeVan.Domain.Entities.ResourcePackage package) => _deletePackageAsync(package);
    public bool HasWriteRight(Right right) => _hasWriteRight(right);
    public IResourceSelectorView GetResourceSelectorView() => _getResourceSelectorView();
    public void FocusedPackageChanged(Misazo.MeldeVan.Domain.Entities.ResourcePackage package) => _focusedPackageChanged(package);
    public void AddPackageToProject(Misazo.MeldeVan.Domain.Entities.ResourcePackage package) => _addPackageToProject(package);

    /// <summary>
    /// The class declares no members, so it compiles only because every interface member has a
    /// default body, and calls through _impl reach those bodies.
    /// </summary>
    private class DefaultImplementation : IResourcePackageViewCommand
    {
    }
}
