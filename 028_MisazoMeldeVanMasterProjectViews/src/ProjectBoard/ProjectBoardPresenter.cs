/*
 * Supplies the project board view with callbacks bound to one master project. Through its command,
 * the view asks whether the current user may write project metadata and asks for the statistics
 * view to embed. It also raises navigation requests, which are stamped with this project and
 * workspace and published on the event aggregator.
 */
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.MasterProject.Views.ProjectStatistics;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectBoard;

public class ProjectBoardPresenter : Presenter<IProjectBoardView>
{
    private readonly Guid _masterProjectId;
    private readonly IWorkspace _workspace;
    private readonly IMediator _mediator;
    private readonly IUser _user;
    private readonly IEventAggregator _events;
    private readonly ProjectStatisticsFactory _projectStatisticsFactory;

    public ProjectBoardPresenter(Guid masterProjectId, IWorkspace workspace, IProjectBoardView view, IMediator mediator, IUser user, IEventAggregator events, ProjectStatisticsFactory projectStatisticsFactory) : base(view)
    {
        _masterProjectId = masterProjectId;
        _workspace = workspace;
        _mediator = mediator;
        _user = user;
        _events = events;
        _projectStatisticsFactory = projectStatisticsFactory;

        View.WithCommand(new ProjectBoardViewCommand(HasWriteAccessAsync, ShowView, GetProjectStatisticsView));
    }

    private async Task<bool> HasWriteAccessAsync()
    {
        var userPermission = await _mediator.Send(new GetCachedUserPermission(_user.Id, _masterProjectId));
        // Only the ProjectMetadata write right decides the answer; other rights of the user play
        // no part here.
        return userPermission.HasWriteRight(Right.ProjectMetadata);
    }

    private void ShowView(ProjectWorkspaceArgs args)
    {
        // The view creates the args without context, so project and workspace are filled in here
        // before publishing.
        args.ProjectId = _masterProjectId;
        args.Workspace = _workspace;
        _events.Publish(args);
    }
    
    private IProjectStatisticsView GetProjectStatisticsView()
    {
        return _projectStatisticsFactory(_masterProjectId).View;
    }
}
