/*
 * Connects the project manager view to MediatR. The command the view receives sends a GetProjects
 * query to load the list and a SaveProject command to store one project, so the view never touches
 * the mediator itself.
 */
using MediatR;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectManager;

/// <summary>
/// Lists all projects for the user-rights dialog and saves a project changed in it.
/// </summary>
public class ProjectManagerPresenter : Presenter<IProjectManagerView>
{
    private readonly IMediator _mediator;

    public ProjectManagerPresenter(IProjectManagerView view, IMediator mediator) : base(view)
    {
        _mediator = mediator;
        // The command is built only after _mediator is set, because both delegates read that field
        // when they are called.
        View.WithCommand(new ProjectManagerViewCommand(GetProjectsAsync, SaveProjectAsync));
    }

    private Task<List<Project>> GetProjectsAsync() => _mediator.Send(new GetProjects());

    private Task SaveProjectAsync(Project project) => _mediator.Send(new SaveProject(project));
}
