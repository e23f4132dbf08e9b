/*
 * Supplies the logbook view with data operations for one project. The constructor gives the view a
 * LogbookViewCommand built from this presenter's private methods, and those methods send MediatR
 * requests, call the print service or check the permission. The project id from construction
 * scopes loading, printing, custom reports and new entries.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.ProductionPlan.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Entities = Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Production.Views.Logbook;

public class LogbookPresenter : Presenter<ILogbookView>
{
    private readonly UserPermission _permission;
    private readonly Guid _projectId;
    private readonly IUser _user;
    private readonly Reports.IPrint _print;
    private readonly IMediator _mediator;

    public LogbookPresenter(Guid projectId, UserPermission userPermission, ILogbookView view, IUser user, Reports.IPrint print, ICustomReportService customReport, IOnlineHelp help, IMediator mediator)
        : base(view)
    {
        _projectId = projectId;
        _user = user;
        _print = print;
        _mediator = mediator;
        _permission = userPermission;

        // The custom-report lambda sets ProjectId to this project on the object it is given, tying
        // the reports to this project.
        View.WithCommand(new LogbookViewCommand(
            GetLogbooksAsync,
            SaveLogbookAsync,
            DeleteLogbookAsync,
            PrintAsync,
            HasWriteRight,
            help.Open,
            () => customReport.GetReportsAsync(AppModule.Production, c => c.ProjectId = projectId),
            GetMessagePrefix));
    }

    private Task<List<Entities.Logbook>> GetLogbooksAsync()
    {
        return _mediator.Send(new GetLogbook(_projectId));
    }

    private Task SaveLogbookAsync(Entities.Logbook logbook)
    {
        // A null logbook is skipped and still reported as a finished save.
        if (logbook is null) return Task.CompletedTask;
        // Only newly added entries get this project's id; existing ones keep theirs.
        if (logbook.IsAdded()) logbook.ProjectId = _projectId;
        return _mediator.Send(new SaveLogbook(logbook));
    }

    /// <summary>
    /// Success means the soft delete returned a count above zero: 0 gives false, 1 gives true.
    /// </summary>
    private async Task<bool> DeleteLogbookAsync(Entities.Logbook logbook) => await _mediator.Send(new SoftDelete(logbook)) > 0;

    private Task PrintAsync() => _print.LogbookAsync(_projectId);

    private bool HasWriteRight(Right right) => _permission.HasWriteRight(right);

    private string GetMessagePrefix() => _user.GetMessagePrefix();
}
