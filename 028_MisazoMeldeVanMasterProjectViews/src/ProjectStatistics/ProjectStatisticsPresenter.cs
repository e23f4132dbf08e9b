/*
 * Backs a project statistics view for one master project. It gives the view a command whose
 * delegates load statistics through MediatR and open a project through the event aggregator, and
 * it reloads the view when a board refresh event names the same master project.
 */
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.Statistics.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectStatistics;

public class
	ProjectStatisticsPresenter : Presenter<IProjectStatisticsView>
{
	private readonly IUser _user;
	private readonly Guid _masterProjectId;
	private readonly IMediator _mediator;
	private readonly IEventAggregator _events;

	public ProjectStatisticsPresenter(Guid masterProjectId, IProjectStatisticsView view, IUser user,
		IMediator mediator, IEventAggregator events)
		: base(view)
	{
		_masterProjectId = masterProjectId;
		_mediator = mediator;
		_events = events;
		_user = user;

		// The subscription returned by SubscribeTask is handed to View.DisposeWith, tying its
		// lifetime to the view.
		View.DisposeWith(events.SubscribeTask<RefreshMasterProjectBoard>(ReloadAsync));

		View.WithCommand(new ProjectStatisticsViewCommand(GetProjectStatisticsAsync, OpenProject));
	}

	private async Task<Application.Common.Models.ProjectStatistics> GetProjectStatisticsAsync()
	{
		// Users with read right on the project list see statistics for all linked projects
		// (owner null); others only for projects they own.
		var projectOwnerId =
			(await _mediator.Send(new GetCachedUserPermission(_user.Id))).HasReadRight(Right.EconomicsProjectList)
				? null
				: (Guid?)_user.Id;

		// Only the owner and the master project id vary; the three null arguments and the Created
		// date type are the same for every call.
		return await _mediator.Send(
			new GetProjectStatistics(projectOwnerId,
				null, null, null, ProjectFilterDateType.Created,
				_masterProjectId));
	}

	private async Task ReloadAsync(RefreshMasterProjectBoard args)
	{
		// Refresh events for other master projects are ignored, so a board showing project A does
		// not reload when B is refreshed.
		if (args.ProjectId == _masterProjectId)
			await View.ReloadAsync();
	}

	private void OpenProject(Guid projectId)
	{
		_events.Publish(new OpenProjectArgs { ProjectId = projectId });
	}
}
