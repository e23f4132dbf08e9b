/*
 * Connects a prognosis view to the application layer for one project id. The constructor gives the
 * view a command: loading, saving and fetching the comparer go through MediatR requests, and
 * printing goes through the print service. Saving first reviews the prognosis's budget changes,
 * then sends a Save request for its budget. An UpdateBudgetArgs event for the project is published
 * only when that request returns a count above zero.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Reports;

namespace Misazo.MeldeVan.Invoicing.Views.Prognosis;

public class PrognosisPresenter : Presenter<IPrognosisView>
{
    private readonly IEventAggregator _events;
    private readonly Guid _projectId;
    private readonly IMediator _mediator;

    public PrognosisPresenter(Guid projectId, IPrognosisView view, IPrint print, IEventAggregator events, IMediator mediator)
            : base(view)
    {
        _projectId = projectId;
        _mediator = mediator;
        _events = events;

        View.WithCommand(new PrognosisViewCommand(
            GetPrognosisAsync,
            async list => await print.InvoicePrognosisAsync(list, projectId),
            SavePrognosisAsync,
            async () => await _mediator.Send(new GetBudgetComparer(projectId))
        ));
    }

    private async Task SavePrognosisAsync(Domain.Custom.Prognosis prognosis)
    {
        // Called before the Save request is built, so anything it changes on the budget is
        // included in what gets saved.
        prognosis.ReviewBudgetChanges();

        // A result of zero or less publishes nothing, so listeners are not told to refresh.
        if (await _mediator.Send(new Save(prognosis.Budget)) > 0)
        {
            _events.Publish(new UpdateBudgetArgs
            {
                ProjectId = _projectId
            });
        }
    }

    private async Task<List<Domain.Custom.Prognosis>> GetPrognosisAsync()
    {
        return await _mediator.Send(new GetBudgetPrognosis(_projectId));
    }
}
