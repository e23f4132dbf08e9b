/*
 * Handles a request that marks each given tender budget line as accepted and, when asked, also
 * refreshes the line's post details from its linked budget. Each line's tender must exist before
 * it is changed. All lines are handled in one transaction through ExecuteInTransactionAsync, and
 * one save after the loop writes every change.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Application.Tender.Command;

public record AcceptTenderBudget(List<TenderBudget> TenderBudgets, bool WithPostUpdate) : IRequest;

public class AcceptTenderBudgetHandler : IRequestHandler<AcceptTenderBudget>
{
    private IApplicationDbContext _db;

    public AcceptTenderBudgetHandler(IApplicationDbContext db)
        => _db = db;

    public Task Handle(AcceptTenderBudget request, CancellationToken cancel)
        => _db.ExecuteInTransactionAsync(async () =>
        {
            foreach (var tenderBudget in request.TenderBudgets)
            {
                var tenderBudgetId = tenderBudget.TenderId;

                // FirstAsync throws when no tender has this line's TenderId, so one bad line fails
                // the whole batch inside the transaction.
                var tender = await _db.Tender.FirstAsync(t => t.Id == tenderBudgetId);

                // The line accepts its budget's change; with the post update it also takes the
                // budget's post, as cancelling a revision copies it back.
                tenderBudget.AcceptedBudgetId = tenderBudget.BudgetId;

                var withPostUpdate = request.WithPostUpdate;

                // The copy runs only when Budget is non-null; with a null Budget the line is still
                // accepted but keeps its old post number, work code, unit and quantity.
                if (withPostUpdate && tenderBudget.Budget is { } budget)
                {
                    tenderBudget.PostNr = budget.PostNr;
                    tenderBudget.WorkCode = budget.WorkCode;
                    tenderBudget.RequestedUnitName = budget.UnitName;
                    tenderBudget.RequestedQuantity = budget.Quantity;
                }

                // The line is attached to the context here so the save after the loop writes its
                // changed fields.
                _db.Track(tenderBudget);
            }

            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        });

}
