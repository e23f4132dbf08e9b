/*
 * Drives a time-work view for one project by handing it four callbacks and answering each through
 * MediatR requests. When the view is ready, it loads cost groups and fee codes, plus additions in
 * the outgoing-invoice mode. Filter changes rebuild the time-work list from the view's fee codes,
 * dates, invoice and additions. Saves forward a single entry, and printing passes the displayed
 * list to the print service.
 */
using MediatR;
using Misazo.MeldeVan.Application.Addition.Query;
using Misazo.MeldeVan.Application.CostGroup.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Reports;

namespace Misazo.MeldeVan.Module.Views.TimeWork
{
    public class TimeWorkPresenter: Presenter<ITimeWorkView>
    {
        private readonly Guid _projectId;
        private readonly IPrint _print;
        private readonly IMediator _mediator;
        public TimeWorkPresenter(
            Guid projectId,
            ITimeWorkView view,
            IPrint print,
            IMediator mediator
        ): base(view)
        {
            _projectId = projectId;
            _print = print;
            _mediator = mediator;

            // Registers the callbacks through the view's command object, so the view decides when
            // each one runs.
            View.WithCommand(new TimeWorkViewCommand(ViewReadyAsync, SaveTimeworkAsync, FilterChangedAsync, PrintAsync));
        }

        private async Task ViewReadyAsync()
        {
            View.CostGroups = await _mediator.Send(new GetCostGroups(_projectId));
            View.Feecodes = await _mediator.Send(new GetFeeCodes());
            if (View.IsOutgoingInvoiceView)
            {
                View.Additions = await _mediator.Send(new GetAdditions(_projectId));
            }
        }

        /// <summary>
        /// A null entry is ignored and no request is sent.
        /// </summary>
        private async Task SaveTimeworkAsync(Timework? timework)
        {
            if (timework != null)
            {
                await _mediator.Send(new Save(timework));
            }
        }

        private async Task FilterChangedAsync()
        {
            Guid[] additionIds = Array.Empty<Guid>();
            if (View.IsOutgoingInvoiceView)
            {
                var invoice = View.OutgoingInvoice;
                // Only engineering-hours invoices lead to a query; with no invoice or another
                // type, the list is cleared and the method returns early.
                if ((invoice != null) && (invoice.OutgoingInvoiceType == Misazo.MeldeVan.Domain.Enums.OutgoingInvoiceType.EngineeringHours))
                {
                    if (View.ShowOnlyInvoiceAdditions)
                    {
                        // Collects distinct addition ids from invoice items whose budget has one;
                        // for example, items with ids A, A and null give [A].
                        additionIds = View.OutgoingInvoice.OutgoingInvoiceItem
                            .Where(p => p.Budget.AdditionId != null)
                            .Select(p => p.Budget.AdditionId!.Value)
                            .Distinct().ToArray();
                    }
                }
                else
                {
                    View.Timeworks = new List<Timework>();
                    return;
                }
            }
            else
            {
                // Outside invoice mode, the query is limited to the view's additions when there
                // are any; otherwise an empty array is sent.
                var additions = View.Additions;
                if (additions != null && additions.Count > 0)
                {
                    additionIds = View.Additions.Select(p => p.Id).ToArray();
                }
            }

            View.Timeworks = await _mediator.Send(new GetProjectTimeWorks(_projectId)
            {
                FeeCodeIds = View.Feecodes?.Where(p => p.Selected).Select(p => p.Id).ToArray(),
                DateFrom = View.DateFrom,
                DateTo = View.DateTo,
                ForInvoice = View.IsOutgoingInvoiceView,
                OutgoingInvoiceId = View.IsOutgoingInvoiceView && View.OutgoingInvoice.IsClosed ? View.OutgoingInvoice.Id : null,
                AdditionIds = additionIds,
            });
        }

        private Task PrintAsync()
        {
            // Prints whatever list the last filter run left on the view.
            return _print.TimeworkAsync(View.Timeworks, _projectId, View.DateFrom, View.DateTo);
        }
    }
}
