/*
 * Connects a resource package view to the mediator. It supplies the view's command delegates and
 * refills the package list whenever a reload event is published. When the view reports ready, both
 * user permissions are fetched first, then the packages are loaded, and only then is the view's
 * read-only state set. HasWriteRight reads both permission fields, which only ViewReadyAsync
 * assigns, so it must not run before that method has finished.
 */
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.ResourceBank.Properties;
using Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourcePackage;

public class ResourcePackagePresenter : Presenter<IResourcePackageView>
{
	private readonly IUser _user;
	private readonly IMediator _mediator;
	private UserPermission _permission = null!;
	private UserPermission _projectPermission = null!;

	public ResourcePackagePresenter(
		IResourcePackageView view,
		IUser user,
		ResourceSelectorFactory resourceSelectorFactory,
		IMediator mediator,
		IEventAggregator events)
		: base(view)
	{
		_user = user;
		_mediator = mediator;

		// The subscription is tied to the view so that it ends when the view is disposed. Each
		// reload event reruns LoadPackagesAsync.
		View.DisposeWith(events.SubscribeTask<ReloadResourcePackagesArgs>(LoadPackagesAsync));
		View.WithCommand(new ResourcePackageViewCommand(
			viewReadyAsync: ViewReadyAsync,
			savePackageAsync: SavePackageAsync,
			deletePackageAsync: DeletePackageAsync,
			hasWriteRight: HasWriteRight,
			getResourceSelectorView: () => resourceSelectorFactory(ResourceSelectorLayout.ResourcePackage).View));
	}

	private async Task ViewReadyAsync()
	{
		_permission = await _mediator.Send(new GetUserPermission(_user.Id));
		// The second query sets its extra flag to true, and its result is kept separately in
		// _projectPermission.
		_projectPermission = await _mediator.Send(new GetUserPermission(_user.Id, true));
		await LoadPackagesAsync();
		// The view is read-only without the global resource write right; this runs after the
		// packages are loaded.
		View.SetPermission(!HasWriteRight(Right.ResourcesGlobal));
	}

	private async Task LoadPackagesAsync()
	{
		var packages = await _mediator.Send(new GetResourcePackages());
		// A synthetic "All" entry is put at index 0 so that it is always listed first. Because
		// every load starts from a fresh query result, the entry is never added twice.
		packages.Insert(0, new()
		{
			Id = Domain.Entities.ResourcePackage.AllId,
			Name = Resources.All
		});
		View.Packages = packages;
	}

	private Task SavePackageAsync(Domain.Entities.ResourcePackage package) => _mediator.Send(new SavePackage(package));
	private Task DeletePackageAsync(Domain.Entities.ResourcePackage package) => _mediator.Send(new DeletePackage(package.Id));
	/// <summary>
	/// Either permission can grant the right. For example, if the global permission denies it but
	/// the project permission grants it, the result is true.
	/// </summary>
	private bool HasWriteRight(Right right) => _permission.HasWriteRight(right) || _projectPermission.HasWriteRight(right);
}
