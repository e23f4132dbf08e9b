/*
 * Presents the user-rights settings screen. The constructor hands the view a command object whose
 * delegates point back to the presenter's private methods, and each of those methods sends a
 * MediatR request. When the view reports ready, the presenter fetches the current user's
 * permission, the roles, the project dictionary and then the users, in that order, and pushes them
 * onto the view. Saves, deletes and role reloads all go through the same mediator, and the
 * factories supply child views for project, role, Azure AD and project-selection management. The
 * permission and the view's role list are shared state that later calls read.
 */
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.User.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.AzureAd;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectManager;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.RoleManager;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights;

[DelegatingContractImplementation]
public interface IUserRightViewCommand : ICommand
{
    /// <summary>
    /// These default bodies do nothing, return false, or build views on null dependencies; the
    /// presenter passes its own delegate for each of the fourteen members.
    /// </summary>
    Task ViewReadyAsync() => Task.CompletedTask;
    bool HasWriteRight(Right right) => default;
    Task SyncRolesAsync() => Task.CompletedTask;
    Task DeleteUserProjectAsync(UserProject userProject) => Task.CompletedTask;
    Task SaveUserProjectAsync(Guid projectId, Guid[] roleIds, User? user) => Task.CompletedTask;
    IProjectManagerView GetProjectManagerView() => new ProjectManagerView(new ProjectManagerViewCommand(null!, null!));
    Task SaveUserAsync(User? user) => Task.CompletedTask;
    Task SyncUserProjectsAsync(User user) => Task.CompletedTask;
    Task SyncAllUserProjectsAsync(List<User> users) => Task.CompletedTask;
    Task LoadUsersAsync() => Task.CompletedTask;
    IAzureAdView GetAzureAdView() => new AzureAdView(new AzureAdViewCommand(null!, null!, null!));
    IProjectsSelectorView GetProjectsSelectorView() => new ProjectsSelectorView(new ProjectsSelectorViewCommand(null!));
    bool IsUserLoggedIn(Guid userId) => default;
    IRoleManagerView GetRoleManagerView() => new RoleManagerView(new RoleManagerViewCommand(null!, null!, null!));
}

public class UserRightPresenter : Presenter<IUserRightView>
{
    /// <summary>
    /// Null until ViewReadyAsync has run; HasWriteRight dereferences it, so it depends on that call
    /// coming first.
    /// </summary>
    private UserPermission? _permission;
    private readonly IUser _user;
    private readonly ProjectManagerFactory _projectManagerFactory;
    private readonly AzureAdFactory _azureAdFactory;
    private readonly ProjectsSelectorFactory _projectsSelectorFactory;
    private readonly RoleManagerFactory _roleManagerFactory;
    private readonly IMediator _mediator;

    public UserRightPresenter(
        IUserRightView view,
        IUser user,
        ProjectManagerFactory projectManagerFactory,
        AzureAdFactory azureAdFactory,
        ProjectsSelectorFactory projectsSelectorFactory,
        IMediator mediator,
        RoleManagerFactory roleManagerFactory) : base(view)
    {
        _user = user;
        _projectManagerFactory = projectManagerFactory;
        _azureAdFactory = azureAdFactory;
        _projectsSelectorFactory = projectsSelectorFactory;
        _mediator = mediator;
        _roleManagerFactory = roleManagerFactory;

        // Delegates are given in the interface's declaration order. The IsUserLoggedIn check
        // compares against the injected user's id, so it is true only for the account this
        // presenter was built with.
        View.WithCommand(new UserRightViewCommand(
            ViewReadyAsync,
            HasWriteRight,
            SyncRolesAsync,
            DeleteUserProjectAsync,
            SaveUserProjectAsync,
            GetProjectManagerView,
            SaveUserAsync,
            SyncUserProjectsAsync,
            SyncAllUserProjectsAsync,
            LoadUsersAsync,
            GetAzureAdView,
            GetProjectsSelectorView,
            (userId) => user.Id == userId,
            GetRoleManagerView
        ));
    }

    private async Task ViewReadyAsync()
    {
        // Roles are set before LoadUsersAsync because that method passes View.Roles into the
        // role-loading request for the fetched users.
        _permission = await _mediator.Send(new GetUserPermission(_user.Id));
        View.Roles = await _mediator.Send(new GetRoles());
        View.Projects = await _mediator.Send(new GetProjectDictionary());
        await LoadUsersAsync();
    }

    private Task SaveUserAsync(User? user)
    {
        // A null user, or one whose id is Guid.Empty, is skipped and an already completed task is
        // returned, so callers can await the result either way.
        if (user is not null && user.Id != Guid.Empty)
        {
            return _mediator.Send(new SaveUserWithRoles(user));
        }
        return Task.CompletedTask;
    }

    private Task DeleteUserProjectAsync(UserProject userProject)
    {
        // A null entry yields a completed task instead of a request.
        if (userProject is not null)
        {
            return _mediator.Send(new DeleteUserProject(userProject.ProjectId, userProject.UserId));
        }
        return Task.CompletedTask;
    }

    private async Task SyncRolesAsync()
    {
        // Roles are reloaded first so that the following request pairs the view's current users
        // with the fresh role list.
        View.Roles = await _mediator.Send(new GetRoles());
        await _mediator.Send(new LoadUserRoles
        {
            Users = View.Users,
            Roles = View.Roles
        });
    }

    private IProjectManagerView GetProjectManagerView() => _projectManagerFactory.Invoke().View;

    private bool HasWriteRight(Right right) => _permission!.HasWriteRight(right);

    private async Task LoadUsersAsync()
    {
        // Users whose username equals this literal are excluded before roles are loaded for the
        // rest.
        var users = await _mediator.Send(new GetUsers(c => c.Username != "Slettet bruker"));
        await _mediator.Send(new LoadUserRoles
        {
            Users = users,
            Roles = View.Roles
        });

        // The view receives the list only after the role-loading request has completed.
        View.Users = users;
    }

    private IAzureAdView GetAzureAdView() => _azureAdFactory.Invoke().View;

    private IProjectsSelectorView GetProjectsSelectorView() => _projectsSelectorFactory.Invoke(null, true).View;

    private Task SaveUserProjectAsync(Guid projectId, Guid[] roleIds, User? user) => _mediator.Send(new SaveUserProject(user!, roleIds, projectId));

    /// <summary>
    /// Only User is set here, and only Users in the next method; Roles is left unset in both,
    /// unlike the two LoadUserRoles requests above.
    /// </summary>
    private Task SyncUserProjectsAsync(User user) => _mediator.Send(new LoadUserRoles
    {
        User = user
    });

    private Task SyncAllUserProjectsAsync(List<User> users) => _mediator.Send(new LoadUserRoles
    {
        Users = users
    });

    private IRoleManagerView GetRoleManagerView() => _roleManagerFactory.Invoke().View;
}
