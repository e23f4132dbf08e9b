/*
 * Presents project statistics filtered by the view's statuses, date range and date type. The
 * constructor wires the view's command to two private handlers, the help service, and mediator
 * queries for custom reports, cached default project settings and the cached project schema.
 * ViewReadyAsync loads the current user's permission, which FilterChangedAsync then reads to
 * choose the scope of the statistics, so the ready call has to come before any filter change.
 */
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Statistics.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

public class ProjectReportPresenter : Presenter<IProjectReportView>
{
    private UserPermission _permission;

    private readonly IUser _user;
    private readonly MediatR.IMediator _mediator;

    public ProjectReportPresenter(IProjectReportView view, IUser user,
        ICustomReportService customReport, IOnlineHelp help, MediatR.IMediator mediator)
        : base(view)
    {
        _mediator = mediator;
        _user = user;
        View.WithCommand(new ProjectReportViewCommand(ViewReadyAsync, FilterChangedAsync, help.Open,
            () => customReport.GetReportsAsync(AppModule.ProjectReport),
            () => _mediator.Send(new GetCachedDefaultProjectSettings()),
            () => _mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Project))));
    }

    private async Task ViewReadyAsync()
    {
        _permission = await _mediator.Send(new GetUserPermission(_user.Id));
    }

    private async Task FilterChangedAsync()
    {
        // Users with the ViewAllProjects read right send a null expert id, while all other users
        // send their own id to the statistics query.
        Guid? expertUserId = _permission.HasReadRight(Right.ViewAllProjects) ? null : _user.Id;
        var result = await _mediator.Send(new GetProjectStatistics(expertUserId,
            View.Statuses, View.DateFrom, View.DateTo, View.ProjectFilterDateType));

        View.Projects = result.Items;
    }
}
