/*
 * Drives the project list view by handing it a command object whose four operations are bound to
 * this presenter's private methods. Listing sends a GetProjectsLinkability query through the
 * mediator once, maps each item to the view's Project model and caches the array for later calls.
 * Downloading and linking forward mediator commands, and a successful link publishes a
 * ProjectChangedArgs event for the linked project.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.CreateProject;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Application.GeminiConnected.Models;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Application.GeminiConnected.Command;
using Project = Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList.Models.Project;
using OneOf;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.EventTopics;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList;

/// <summary>
/// Provides a <seealso cref="Presenter{TView}"/> for <seealso cref="IProjectListView"/>
/// </summary>
public class ProjectListPresenter : Presenter<IProjectListView>
{
    readonly IMediator _mediator;
    readonly CreateProjectFactory _createProjectFactory;
    readonly IEventAggregator _events;
    /// <summary>
    /// Null until the first query completes; nothing here clears it, so every later call returns
    /// the same array even if linkability changes.
    /// </summary>
    Project[]? _projects;

    /// <summary>
    /// Creates a new instance of <seealso cref="ProjectListPresenter"/>
    /// </summary>
    /// <param name="view">The <see cref="ProjectListView"/> controlled by this <see cref="Presenter{TView}"/>.</param>
    /// <param name="mediator">The <see cref="IMediator"/> used for sending commands and queries.</param>
    public ProjectListPresenter(IProjectListView view,
        IMediator mediator,
        CreateProjectFactory createProjectFactory,
        IEventAggregator events) : base(view)
    {
        _createProjectFactory = createProjectFactory;
        _events = events;
        _mediator = mediator;
        // The command is wired here, so the view can call back into this presenter as soon as
        // construction ends.
        View.WithCommand(new ProjectListViewCommand(GetProjectsAsync, this.CreateProject, DownloadProjectAsync, LinkAsync));
    }

    async Task<Project[]> GetProjectsAsync(bool userProjects)
    {
        // Once the view is disposed, no query is sent and an empty array is returned.
        if (IsViewDisposed) return Array.Empty<Project>();
        var projects = await GetProjectsAsync();
        // With userProjects true a new filtered array is returned; with false the cached array
        // itself is handed out and shared by all callers.
        return userProjects ? projects.Where(c => c.IsUserProject).ToArray() : projects;
    }

    ICreateProjectView CreateProject(Misazo.MeldeVan.Domain.Entities.Project project)
    {
        return _createProjectFactory.Invoke(project).View;
    }

    Task<DownloadProjectResult> DownloadProjectAsync(Guid geminiConnectedProjectId)
    {
        return _mediator.Send(new DownloadExternalProject(geminiConnectedProjectId));
    }

    async Task<ProjectLinkingResult?> LinkAsync(Guid geminiConnectedProjectId, Guid meldeVanProjectId)
    {
        var result = await _mediator.Send(new LinkExternalProject(geminiConnectedProjectId, meldeVanProjectId));
        // Only a successful link raises the event, with this presenter as Sender and the local
        // project id as ProjectId.
        if (result.Success)
            _events.Publish(new ProjectChangedArgs { ProjectId = meldeVanProjectId, Sender = this });
        return result;
    }

    async Task<Project[]> GetProjectsAsync()
    {
        // Calls that start before the first query finishes still see null, so each sends its own
        // query and the last assignment is kept.
        if (_projects != null) return _projects;
        // ConfigureAwait(false) lets the mapping and cache assignment below run off the caller's
        // synchronization context.
        var projects = await _mediator.Send(new GetProjectsLinkability()).ConfigureAwait(false);
        _projects = projects.Select(c=>new Project
        { 
            GeminiConnectedProjectId = c.GeminiConnectedProjectId,
            MeldeVanProjectId = c.MeldeVanProjectId,
            GeminiConnectedProjectName = c.GeminiConnectedProjectName,
            MeldeVanProjectName = c.MeldeVanProjectName,
            Number = c.GeminiConnectedProjectNumber,
            Connected = c.Connected,
            IsUserProject = c.IsUserProject
        }).ToArray();
        return _projects;
    }
}
