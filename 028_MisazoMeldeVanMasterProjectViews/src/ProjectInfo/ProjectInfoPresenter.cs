/*
 * Connects a master project's info view to the mediator and the event aggregator. The constructor
 * hands the view one command object holding five delegates. Each delegate either sends a mediator
 * request scoped to the fixed project id or builds a configured selector view. The view drives
 * every call, and the presenter keeps no state beyond the id and its injected services.
 */
using MediatR;
using Misazo.MeldeVan.Application.MasterProject.Command;
using Misazo.MeldeVan.Application.MasterProject.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectInfo;

public class ProjectInfoPresenter : Presenter<IProjectInfoView>
{
	/// <summary>
	/// Fixed at construction, so every query and command this presenter sends targets this one
	/// master project.
	/// </summary>
	private readonly Guid _projectId;
	private readonly IMediator _mediator;
	private readonly IEventAggregator _events;
	private readonly ProjectsSelectorFactory _projectsSelectorFactory;

	public ProjectInfoPresenter(Guid projectId, IProjectInfoView view, IMediator mediator, IEventAggregator events, ProjectsSelectorFactory projectsSelectorFactory) : base(view)
	{
		_projectId = projectId;
		_mediator = mediator;
		_events = events;
		_projectsSelectorFactory = projectsSelectorFactory;

		// Replaces whatever command the view was built with. The delegates are method groups bound
		// to this presenter, so each call carries its project id and services.
		View.WithCommand(new ProjectInfoViewCommand(GetMasterProjectAsync, SaveProjectAsync, GetProjectsSelectorView, AssembleMasterProjectAsync, RemoveSubProjectAsync));
	}

	private Task<Application.MasterProject.Query.MasterProject> GetMasterProjectAsync() => _mediator.Send(new GetMasterProjectById(_projectId));

	private async Task SaveProjectAsync(Project project)
	{
		await _mediator.Send(new SaveProject(project));
		// The workspace tab shows the name, so it is retitled after a save.
		_events.Publish(new ProjectChangedArgs { ProjectId = project.Id, Sender = this });
	}

	private IProjectsSelectorView GetProjectsSelectorView()
	{
		// Same filter as the linker: top-level projects only, GC projects cannot be picked.
		var selectorView = _projectsSelectorFactory(null, false).View;
		selectorView.ShowSubprojects = false;
		selectorView.DisableGcProjects = true;
		return selectorView;
	}

	private Task AssembleMasterProjectAsync(Guid[] subprojectIds) => _mediator.Send(new AssembleMasterProject(_projectId, subprojectIds));

	private Task<bool> RemoveSubProjectAsync(Guid subProjectId) => _mediator.Send(new RemoveSubProject(_projectId, subProjectId));
}
