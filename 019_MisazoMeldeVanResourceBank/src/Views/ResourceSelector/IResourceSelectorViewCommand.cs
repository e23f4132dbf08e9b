/*
 * Declares the commands a resource selector view can call, each with a default body: view-ready
 * finishes at once, resource calculation is reported as off, and group and package views are built
 * new each time with fixed collaborators.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;
using Misazo.MeldeVan.ResourceBank.Views.ResourcePackage;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;

[DelegatingContractImplementation]
public interface IResourceSelectorViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;
    Task<bool> ShouldCalculateResourcesAsync() => Task.FromResult(false);
    IResourceGroupView GetResourceGroupView() => new ResourceGroupView(new LayoutManager("layout.txt", new NoOpJsonSerializer()),
        new ResourceGroupViewCommand());
    IResourcePackageView GetResourcePackageView() => new ResourcePackageView(
        new ResourcePackageViewCommand());
}
