using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.CostGroup.Command;
using Misazo.MeldeVan.Application.CostGroup.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;

namespace Misazo.MeldeVan.Module.Views.Budgeting.CostGroups;

/// <summary>
/// The cost group panel of the budget screen: general groups and the project's own groups.
/// </summary>
public class CostGroupPresenter : Presenter<ICostGroupView>
{
    private readonly Project _project;
    private readonly IUser _user;
    private readonly IMediator _mediator;
    private readonly IEventAggregator _events;
    private UserPermission _permission = null!;

    public CostGroupPresenter(ICostGroupView view, Project project, IUser user, IMediator mediator, IEventAggregator events)
        : base(view)
    {
        _project = project;
        _user = user;
        _mediator = mediator;
        _events = events;

        View.WithCommand(new CostGroupViewCommand(
            viewReadyAsync: ViewReadyAsync,
            saveGroupAsync: SaveGroupAsync,
            tryDeleteGroupAsync: TryDeleteGroupAsync,
            getProjectId: () => _project.Id,
            hasWriteRight: HasWriteRight));
    }

    private async Task ViewReadyAsync()
    {
        // The permission is loaded before the groups, because LoadGroups asks for the write right.
        _permission = await _mediator.Send(new GetUserPermission(_user.Id, _project.Id));

        // Every group is loaded, those of other projects too: the view keeps them for its code
        // uniqueness check.
        View.LoadGroups(await _mediator.Send(new GetCostGroups(null, true)));
    }

    private async Task SaveGroupAsync(CostGroup costGroup)
    {
        await _mediator.Send(new Save(costGroup));
        _events.Publish(new CostGroupsModifiedArgs());
    }

    private async Task<bool> TryDeleteGroupAsync(CostGroup costGroup)
    {
        var deleted = await _mediator.Send(new DeleteCostGroup(costGroup));
        if (deleted)
            _events.Publish(new CostGroupsModifiedArgs());

        return deleted;
    }

    private bool HasWriteRight(Right right)
    {
        // _permission is set in ViewReadyAsync, before LoadGroups first asks for a right.
        return _permission.HasWriteRight(right);
    }
}
