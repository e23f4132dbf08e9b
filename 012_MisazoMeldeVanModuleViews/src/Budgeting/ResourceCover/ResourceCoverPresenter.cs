/*
 * Loads a project's resources into a resource cover view and saves changed markup percents through
 * MediatR requests. The constructor gives the view a command bound to this class's two private
 * methods, so the view decides when loading and saving run. ResourceGroups is derived from
 * Resources, so it is only filled after ViewReadyAsync has run.
 */
using MediatR;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ResourceCover;

public class ResourceCoverPresenter : Presenter<IResourceCoverView>
{
    private readonly Guid _projectId;
    private readonly IMediator _mediator;

    public ResourceCoverPresenter(Guid projectId, IResourceCoverView view, IMediator mediator) : base(view)
    {
        _projectId = projectId;
        _mediator = mediator;
        View.WithCommand(new ResourceCoverViewCommand(viewReadyAsync: ViewReadyAsync, saveAsync: SaveAsync));
    }

    private async Task ViewReadyAsync()
    {
        // IncludeResourceGroup is set because the grouping below reads each resource's
        // ResourceGroup.
        View.Resources = await _mediator.Send(new GetResources(_projectId)
        {
            IncludeResourceGroup = true
        });
        // Grouping by id and taking the first member's group gives one entry per distinct group,
        // sorted by name; five resources spread over two groups yield two entries.
        View.ResourceGroups = View.Resources.GroupBy(p => p.ResourceGroupId).Select(p => p.First().ResourceGroup)
            .OrderBy(p => p.Name).ToList();
    }

    private async Task<bool> SaveAsync(List<Resource> resources)
    {
        // Only resources whose MarkupPercent is reported as modified are sent; if none are, an
        // empty list is still passed on.
        var resourcesModified = resources.Where(c => c.IsModified(e => e.MarkupPercent)).ToList();

        return await _mediator.Send(new ApplyResourceMarkupPercent(_projectId, resourcesModified));
    }
}
