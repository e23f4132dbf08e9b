/*
 * Runs a resource selector view. The constructor gives the view its layout and a command whose
 * delegates point back at this presenter's private methods. When the view reports it is ready, the
 * presenter loads resource banks, and resources if the layout calls for them, through MediatR
 * queries. The command also reports whether resources should be calculated, and it builds group
 * and package views through the injected factories.
 */
using MediatR;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.ResourceBank.Properties;
using Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;
using Misazo.MeldeVan.ResourceBank.Views.ResourcePackage;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;

using Misazo.MeldeVan.Domain.Entities;

public class ResourceSelectorPresenter : Presenter<IResourceSelectorView>
{
    private readonly IMediator _mediator;
    private readonly Guid? _projectId;
    private readonly ResourceSelectorLayout _layout;
    private readonly ResourceGroupFactory _resourceGroupFactory;
    private readonly ResourcePackageFactory _resourcePackageFactory;

    public ResourceSelectorPresenter(
        ResourceSelectorLayout layout,
        Guid? projectId,
        IResourceSelectorView view,
        IMediator mediator,
        ResourceGroupFactory resourceGroupFactory,
        ResourcePackageFactory resourcePackageFactory) : base(view)
    {
        _mediator = mediator;
        _layout = layout;
        _projectId = projectId;
        _resourceGroupFactory = resourceGroupFactory;
        _resourcePackageFactory = resourcePackageFactory;

        View.ViewLayout = layout;
        View.WithCommand(new ResourceSelectorViewCommand(
            viewReadyAsync: ViewReadyAsync,
            shouldCalculateResourcesAsync: ShouldCalculateResourcesAsync,
            getResourceGroupView: GetResourceGroupView,
            getResourcePackageView: GetResourcePackageView));
    }

    private async Task ViewReadyAsync()
    {
        View.ResourceBanks = await GetResourceBanksAsync();
        // The Offer layout loads the project's offer resources. The layout's default (zero) value
        // loads resources through GetResources(default, true). Any other layout keeps the
        // Resources the view already holds.
        View.Resources = _layout switch
        {
            ResourceSelectorLayout.Offer => await _mediator.Send(new GetOfferResources(_projectId)),
            _ when _layout == default => await _mediator.Send(new GetResources(default, true)),
            _ => View.Resources,
        };
    }

    /// <summary>
    /// Reads the CalculateResources flag from the cached default project settings.
    /// </summary>
    private async Task<bool> ShouldCalculateResourcesAsync()
        => (await _mediator.Send(new GetCachedDefaultProjectSettings()).ConfigureAwait(false)).CalculateResources;

    private IResourceGroupView GetResourceGroupView()
        => _resourceGroupFactory().View;
    private IResourcePackageView GetResourcePackageView()
        => _resourcePackageFactory().View;

    /// <summary>
    /// Each Prepend puts its item in front of the sequence built so far. The "show all" entry
    /// therefore comes first, then "unspecified", then the queried banks. For stored banks A and B
    /// the result is [All, Unspecified, A, B].
    /// </summary>
    private async Task<List<ResourceBank>> GetResourceBanksAsync()
    {
        IEnumerable<ResourceBank> banks =
            (await _mediator.Send(new GetResourceBanks()).ConfigureAwait(false))
                .Prepend(new ResourceBank() { Id = ResourceBank.UnspecifiedId, Name = Resources.UnspecifiedOpt });

        return banks
            .Prepend(new ResourceBank() { Id = ResourceBank.AllId, Name = Resources.ShowAllOpt })
            .ToList();
    }
}
