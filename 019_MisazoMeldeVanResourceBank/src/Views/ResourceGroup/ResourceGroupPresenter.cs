/*
 * Presents resource groups and wires the view's commands to its own private methods. When the view
 * is ready, it loads the user's global and project permissions and then the group list. Save,
 * clear and delete requests go through the mediator. Saves and clears publish reload events
 * afterward. HasWriteRight depends on ViewReadyAsync having run, since only that method fills the
 * permission fields.
 */
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;

public class ResourceGroupPresenter : Presenter<IResourceGroupView>
{
    private readonly IUser _user;
    private readonly IMediator _mediator;
    private readonly IEventAggregator _events;
    /// <summary>
    /// Global and project-level permissions, both fetched in ViewReadyAsync and combined by
    /// HasWriteRight.
    /// </summary>
    private UserPermission _permission;
    private UserPermission _projectPermission;
    public ResourceGroupPresenter(
        IResourceGroupView view, IUser user, IMediator mediator, IEventAggregator events)
        : base(view)
    {
        _user = user;
        _mediator = mediator;
        _events = events;

        // Hands the view delegates to the private methods below, so a command invoked by the view
        // runs this presenter's logic.
        View.WithCommand(new ResourceGroupViewCommand(ViewReadyAsync, SaveGroupAsync, ClearGroupAsync, DeleteGroupAsync, HasWriteRight, LoadGroupsAsync));
    }
    private async Task ViewReadyAsync()
    {
        _permission = await _mediator.Send(new GetUserPermission(_user.Id));
        _projectPermission = await _mediator.Send(new GetUserPermission(_user.Id, true));
        // Passes true when neither permission set grants write on ResourcesGlobal.
        View.SetPermission(!HasWriteRight(Right.ResourcesGlobal));
        await LoadGroupsAsync();
    }
    private async Task SaveGroupAsync(Domain.Entities.ResourceGroup group, Domain.Entities.ResourceBank bank, bool updateMarkup)
    {
        // Read before the save is sent; an IsActive change decides whether packages reload
        // afterward.
        var isActiveChanged = group.IsModified(p => p.IsActive);
        var result = await _mediator.Send(new SaveResourceGroupWithBank(group, bank, updateMarkup));
        // The two reload checks are independent, so a save can publish neither, one or both
        // events.
        if (result.ReloadResourceBank)
        {
            _events.Publish(new ReloadResourceBankArgs());
        }

        if (isActiveChanged)
        {
            _events.Publish(new ReloadResourcePackagesArgs());
        }
    }
    private Task<bool> DeleteGroupAsync(Domain.Entities.ResourceGroup group)
    {
        return _mediator.Send(new DeleteResourceGroup2(group.Id));
    }
    private async Task ClearGroupAsync(Guid groupId)
    {
        await _mediator.Send(new ClearResourceGroup(groupId));
        // Clearing always publishes both reloads, whereas saving publishes them only
        // conditionally.
        _events.Publish(new ReloadResourceBankArgs());
        _events.Publish(new ReloadResourcePackagesArgs());
    }
    private async Task LoadGroupsAsync()
    {
        // Filters with the entity's predicate expression and includes the bank relation. The
        // result replaces the view's whole group list.
        var groups = await _mediator.Send(new GetResourceGroups { Predicate = Domain.Entities.ResourceGroup.IsNotDirectCostAndNotFromPriceRequestExpr, IncludeResourceGroupBankRelation = true });
        View.Groups = groups;
    }
    private bool HasWriteRight(Right right)
    {
        // Either permission suffices: if the global one lacks the right but the project one has
        // it, the result is true.
        return _permission.HasWriteRight(right) || _projectPermission.HasWriteRight(right);
    }
}
