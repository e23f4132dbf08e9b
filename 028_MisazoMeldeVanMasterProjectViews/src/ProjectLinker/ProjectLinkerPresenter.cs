/*
 * Connects the project-linker dialog to the application layer. The constructor gives the view a
 * command whose two delegates point back at this presenter. The view later calls them to open a
 * filtered project selector and to send a master-project creation request through MediatR on
 * behalf of the current user.
 */
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.MasterProject.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectLinker;

public class ProjectLinkerPresenter : Presenter<IProjectLinkerView>
{
    private readonly IMediator _mediator;
    private readonly IUser _user;
    private readonly ProjectsSelectorFactory _projectsSelectorFactory;

    public ProjectLinkerPresenter(
        IProjectLinkerView view,
        IMediator mediator,
        IUser user,
        ProjectsSelectorFactory projectsSelectorFactory)
        : base(view)
    {
        _mediator = mediator;
        _user = user;
        _projectsSelectorFactory = projectsSelectorFactory;
        // This replaces whatever command the view was built with, so later view calls come back to
        // the two private methods below.
        View.WithCommand(new ProjectLinkerViewCommand(GetProjectsSelectorView, CreateMasterProjectAsync));
    }

    private IProjectsSelectorView GetProjectsSelectorView()
    {
        // The factory is called with null and false, and only the View of its result is used.
        var selectorView = _projectsSelectorFactory(null, false).View;

        // Filter params
        selectorView.ShowSubprojects = false;
        selectorView.DisableGcProjects = true;

        return selectorView;
    }

    private Task<Project> CreateMasterProjectAsync(string name, string number, Guid[] subprojects)
    {
        // The user id comes from IUser at send time, and the returned task is the one produced by
        // the MediatR handler.
        return _mediator.Send(new CreateMasterProject(_user.Id, name, number, subprojects));
    }
}
