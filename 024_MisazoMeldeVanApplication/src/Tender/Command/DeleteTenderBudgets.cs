/*
 * Soft-deletes a set of budgets from a tender. The whole request is refused, returning false, if
 * any of those budgets points at a budget that one of the tender's current calculations still
 * uses. The eligible ids are worked out before the transaction starts. Inside the transaction,
 * offers, texts and the budgets themselves are soft-deleted, and the tender's type is reset once
 * it has no budgets left.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Tender.Command
{
    public record DeleteTenderBudgets(Domain.Entities.Tender Tender, TenderBudget[] TenderBudgets) : IRequest<bool>;

    public class DeleteTenderBudgetsHandler : IRequestHandler<DeleteTenderBudgets, bool>
    {
        private IApplicationDbContext _db { get; }

        public DeleteTenderBudgetsHandler(IApplicationDbContext db)
        {
            _db = db;
        }

        public async Task<bool> Handle(DeleteTenderBudgets request, CancellationToken cancel)
        {
            // A null or empty budget list skips all work and still returns true.
            if (request.TenderBudgets is { Length: > 0 })
            {
                // Collects the distinct ids of budgets reached through this tender's calculation
                // relations whose budget has no ExpiredRevNr. A tender budget pointing at one of
                // these cannot be deleted.
                var sentBudgetIds = await _db.TenderCalculationRelation
                                             .Where(p => p.TenderId == request.Tender.Id &&
                                                         p.Calculation.Budget.ExpiredRevNr.HasValue == false)
                                             .Select(p => p.Calculation.BudgetId).Distinct()
                                             .ToListAsync(cancel).ConfigureAwait(false);

                var keys = request.TenderBudgets.Where(p => p.BudgetId.HasValue == false ||
                                                            sentBudgetIds.Contains(p.BudgetId.Value) is false)
                                  .Select(p => p.Id).ToArray();

                // If even one requested budget was filtered out, nothing is deleted at all, so the
                // deletion is all-or-nothing.
                if (request.TenderBudgets.Length != keys.Length)
                {
                    return false;
                }

                // Offers and texts attached to the chosen budgets are soft-deleted ahead of the
                // budgets, all inside one transaction.
                await _db.ExecuteInTransactionAsync(async () =>
                {
                    if (keys.Length > 0)
                    {
                        await _db.SoftDeleteAsync<Offer>(c => keys.Contains(c.TenderBudgetId), cancel).ConfigureAwait(false);
                        await _db.SoftDeleteAsync<Text>(c => c.TenderBudget.Any(e => keys.Contains(e.Id)), cancel).ConfigureAwait(false);
                        await _db.SoftDeleteAsync<TenderBudget>(c => keys.Contains(c.Id), cancel).ConfigureAwait(false);
                    }

                    // When the tender has no budget rows left, its TenderType falls back to None,
                    // and the entity passed in is tracked and saved.
                    if (await _db.Tender.Where(c => c.Id == request.Tender.Id && c.TenderBudget.Any()).AnyAsync(cancel).ConfigureAwait(false) is false)
                    {
                        request.Tender.TenderType = TenderType.None;
                        _db.Track(request.Tender);
                        await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
                    }
                }).ConfigureAwait(false);
            }

            return true;
        }
    }
}
