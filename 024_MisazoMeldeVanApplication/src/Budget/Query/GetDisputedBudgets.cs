/*
 * Finds the budgets in a project that have measurement items in InvoiceDisputed status. Each
 * budget is paired with the sequence number of the outgoing invoice on those items.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Budget.Query
{
    public record GetDisputedBudgets(Guid ProjectId) : IRequest<KeyValuePair<Guid, int?>[]>;

    public class GetDisputedBudgetsHandler : IRequestHandler<GetDisputedBudgets, KeyValuePair<Guid, int?>[]>
    {
        private IApplicationDbContext context;

        public GetDisputedBudgetsHandler(IApplicationDbContext db)
        {
            context = db;
        }

        public async Task<KeyValuePair<Guid, int?>[]> Handle(GetDisputedBudgets request, CancellationToken cancellationToken)
        {
            // The int? cast lets items without an outgoing invoice give a null SequenceNr.
            // Distinct drops repeated (BudgetId, SequenceNr) pairs, but one budget can still
            // appear once for each different invoice.
            var rows = await context.MeasurementItem.Where(p => p.Budget.ProjectId == request.ProjectId && p.MeasurementStatus == MeasurementStatus.InvoiceDisputed).Select(p => new { p.BudgetId, SequenceNr = (int?)p.OutgoingInvoice!.SequenceNr }).Distinct().ToListAsync(cancellationToken).ConfigureAwait(false);
            // An array of pairs is returned rather than a dictionary because a BudgetId can
            // repeat.
            return rows.Select(p => new KeyValuePair<Guid, int?>(p.BudgetId, p.SequenceNr)).ToArray();
        }
    }
}
