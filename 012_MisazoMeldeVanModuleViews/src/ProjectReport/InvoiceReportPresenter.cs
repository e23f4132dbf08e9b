/*
 * Shows invoice statistics for the current user. The constructor hands the view a command wired to
 * two private handlers: the ready handler fetches and stores the user's permissions, and the
 * filter handler uses them to query statistics from the view's filter values and writes the result
 * back. The ready handler must have run before any filter change, because only it sets the stored
 * permission.
 */
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Statistics.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

public class InvoiceReportPresenter : Presenter<IInvoiceReportView>
{
    private UserPermission _permission;
    private readonly IUser _user;
    private readonly IMediator _mediator;

    public InvoiceReportPresenter(IInvoiceReportView view, IMediator mediator, IUser user) : base(view)
    {
        _mediator = mediator;
        _user = user;
        View.WithCommand(new InvoiceReportViewCommand(ViewReadyAsync, FilterChangedAsync));
    }

    private async Task ViewReadyAsync()
    {
        var permission = await _mediator.Send(new GetUserPermission(_user.Id));
        _permission = permission;
    }

    private async Task FilterChangedAsync()
    {
        // Users holding the view-all-projects right query with a null user id; all others pass
        // their own id.
        var userId = _permission.HasReadRight(Right.ViewAllProjects) ? null : (Guid?)_user.Id;
        View.StatItems = await _mediator.Send(new GetInvoiceStatistics(userId, View.From, View.To, View.Statuses,
            View.Regular, View.Addition));
    }
}
