/*
 * Pushes a tender budget's RequestedQuantity onto each subcontractor's offer for that budget, then
 * saves the budget and the changed offers in one call.
 */
using MediatR;
using System.Linq;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Tender.Command;

public record UpdateRequestedQuantity(TenderBudget TenderBudget, List<Subcontractor> Subcontractors) : IRequest;

public class UpdateRequestedQuantityHandler(IApplicationDbContext db) : IRequestHandler<UpdateRequestedQuantity>
{
    private readonly IApplicationDbContext _db = db;

    public async Task Handle(UpdateRequestedQuantity request, CancellationToken cancel)
    {
        _db.Track(request.TenderBudget);

        foreach (var c in request.Subcontractors)
        {
            var offer = c.Offer.FirstOrDefault(w => w.TenderBudgetId == request.TenderBudget.Id);

            // Subcontractors with no offer for this budget are skipped.
            if (offer == null) continue;

            // An offer that already has an Id gets its PostCost recomputed and is tracked. An
            // offer with an empty Id only takes the quantity and is marked unchanged instead of
            // tracked.
            if (offer.Id != Guid.Empty)
            {
                // For example, UnitCost 12.5 and RequestedQuantity 4 give PostCost 50.
                offer.PostCost = offer.UnitCost * request.TenderBudget.RequestedQuantity;

                _db.Track(offer);
            }
            else
            {
                offer.OfferedQuantity = request.TenderBudget.RequestedQuantity;
                offer.MarkAsUnchanged();
            }
        }

        await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
    }
}
