/*
 * Links a project-users view to the mediator. The constructor gives the view a command wired to
 * the presenter's private handlers, and each handler sends a mediator request tied to the current
 * project id. Loading fills in roles and then users. Switching project replaces the id and reloads
 * users. Adding or removing a user changes that user's membership in the current project. Role
 * manager views come from the injected factory.
 */
using MediatR;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.User.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.RoleManager;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectUsers;

public class ProjectUsersPresenter : Presenter<IProjectUsersView>
{
    private readonly IMediator _mediator;
    /// <summary>
    /// Not readonly because ProjectChangedAsync replaces it, and every later request then targets
    /// the new project.
    /// </summary>
    private Guid _projectId;
    private readonly RoleManagerFactory _roleManagerFactory;

    public ProjectUsersPresenter(Guid projectId, IProjectUsersView view,
        IMediator mediator,
        RoleManagerFactory roleManagerFactory) : base(view)
    {
        _mediator = mediator;
        _roleManagerFactory = roleManagerFactory;

        _projectId = projectId;

        View.WithCommand(new ProjectUsersViewCommand(ViewReadyAsync,
                                                     ProjectRolesChangedAsync,
                                                     AddUserProjectAsync,
                                                     DeleteUserProjectAsync,
                                                     ProjectChangedAsync,
                                                     GetRoleManagerView));
    }

    private async Task ViewReadyAsync()
    {
        // Roles are awaited before users, so the two requests run one after the other.
        View.Roles = await _mediator.Send(new GetRoles());
        View.Users = await _mediator.Send(new GetUsersWithRoles(_projectId));
    }

    private Task ProjectRolesChangedAsync(User user)
    {
        // Keeps only ids the user does not already hold through UserRole. For example, RoleIds {A,
        // B} with a UserRole for A sends [B]. A null RoleIds sends an empty array.
        var roleIds = user.RoleIds?.Where(p => user.UserRole.All(w => w.RoleId != p)).ToArray() ?? [];
        return _mediator.Send(new ApplyRoles(user.Id, _projectId, roleIds));
    }
    private Task AddUserProjectAsync(User user)
    {
        var userProject = new UserProject
        {
            Id = Guid.CreateVersion7(),
            UserId = user.Id,
            ProjectId = _projectId
        };

        return _mediator.Send(new Save(userProject));
    }
    private Task DeleteUserProjectAsync(User user)
    {
        return _mediator.Send(new DeleteUserProject(_projectId, user.Id));
    }

    private async Task ProjectChangedAsync(Guid projectId)
    {
        _projectId = projectId;
        // Only users reload here; the roles set in ViewReadyAsync stay as they were.
        View.Users = await _mediator.Send(new GetUsersWithRoles(_projectId));
    }

    /// <summary>
    /// Each call invokes the factory and hands back the View of the object it returns.
    /// </summary>
    private IRoleManagerView GetRoleManagerView() => _roleManagerFactory().View;
}
