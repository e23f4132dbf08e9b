/*
 * Connects the role manager view to MediatR requests. The constructor gives the view a command
 * built from three private methods; each method sends one request, and the loading method writes
 * the fetched roles into View.Roles.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.User.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.RoleManager;

public class RoleManagerPresenter : Presenter<IRoleManagerView>
{
    private readonly IMediator _mediator;

    public RoleManagerPresenter(IRoleManagerView view, IMediator mediator)
        : base(view)
    {
        _mediator = mediator;
        // WithCommand overwrites the command the view received when it was constructed, so the
        // view's later calls reach these methods.
        View.WithCommand(new RoleManagerViewCommand(
            ViewReadyAsync,
            IsRoleInUseAsync,
            SaveRolesAsync));
    }

    private async Task ViewReadyAsync()
    {
        var roles = await _mediator.Send(new GetRoles());
        View.Roles = roles;
    }

    private Task<bool> IsRoleInUseAsync(Guid roleId)
        => _mediator.Send(new IsRoleInUse(roleId));

    private Task<int> SaveRolesAsync(List<Role> roles)
        => _mediator.Send(new SaveRoles(roles));
}
