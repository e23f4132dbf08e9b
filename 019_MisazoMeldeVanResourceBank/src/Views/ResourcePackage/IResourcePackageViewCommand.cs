/*
 * Declares what a resource package view can ask of its owner, and gives each member a default
 * body. By default the tasks finish at once, the void members do nothing and no write right is
 * granted.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourcePackage;

using Misazo.MeldeVan.Generator;

[DelegatingContractImplementation]
public interface IResourcePackageViewCommand : ICommand
{
	Task ViewReadyAsync() => Task.CompletedTask;
	Task SavePackageAsync(Domain.Entities.ResourcePackage package) => Task.CompletedTask;
	Task DeletePackageAsync(Domain.Entities.ResourcePackage package) => Task.CompletedTask;
	bool HasWriteRight(Right right) => false;
	/// <summary>
	/// The default builds a new selector view each time it is called, wired to a selector command
	/// that has no delegates supplied.
	/// </summary>
	IResourceSelectorView GetResourceSelectorView() => new Views.ResourceSelector.ResourceSelectorView(new ResourceSelectorViewCommand());
	void FocusedPackageChanged(Domain.Entities.ResourcePackage package) { }
	void AddPackageToProject(Domain.Entities.ResourcePackage package) { }
}
