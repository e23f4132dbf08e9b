/*
 * Normalises an offer's quantity and costs, then saves it. Formula, unit cost and post cost are
 * kept consistent according to which of them was changed, and post cost is unit cost times the
 * budget's requested quantity. The checks run in the order formula, unit cost, post cost, so a
 * later step works on values set by an earlier one. A new offer gets an id and is marked added
 * before it is tracked and saved.
 */
using MediatR;
using System.Linq.Expressions;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Tender.Command;

public record SaveOffer(Offer Offer) : IRequest;

public class SaveOfferHandler : IRequestHandler<SaveOffer>
{
    private IApplicationDbContext _db { get; }

    public SaveOfferHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task Handle(SaveOffer request, CancellationToken cancel)
    {
        if (request.Offer is null)
        {
            return Task.CompletedTask;
        }

        var item = request.Offer.TenderBudget;

        if (request.Offer.OfferedQuantity < decimal.Zero)
        {
            request.Offer.OfferedQuantity = decimal.Zero;
        }

        // A formula that throws or evaluates to null leaves a unit cost of zero instead of failing
        // the save.
        if (request.Offer.IsModified(c => c.Formula))
        {
            try
            {
                request.Offer.UnitCost = Formula.Evaluate(request.Offer.Formula) ?? decimal.Zero;
            }
            catch
            {
                request.Offer.UnitCost = decimal.Zero;
            }
        }

        if (request.Offer.IsModified(c => c.UnitCost))
        {
            // A unit cost entered directly, with no formula change, drops the old formula.
            if (request.Offer.IsModified(c => c.Formula) is false)
            {
                request.Offer.Formula = null;
            }

            // Example: a unit cost of 2.5 and a requested quantity of 4 give a post cost of 10.
            request.Offer.PostCost = request.Offer.UnitCost * item.RequestedQuantity;

            // OriginalUnitCost is filled only while it is still zero, so the first cost recorded
            // there is kept.
            if (request.Offer.OriginalUnitCost == decimal.Zero)
            {
                request.Offer.OriginalUnitCost = request.Offer.UnitCost;
            }
        }
        else
        {
            if (request.Offer.UnitCost != decimal.Zero && request.Offer.OriginalUnitCost == decimal.Zero)
            {
                request.Offer.OriginalUnitCost = request.Offer.UnitCost;
            }
        }

        if (request.Offer.IsModified(c => c.PostCost))
        {
            // A post cost edited on its own is turned back into a unit cost, for example 10 over a
            // quantity of 4 gives 2.5. A zero quantity resets both costs to zero instead of
            // dividing by zero.
            if (request.Offer.IsModified(c => c.UnitCost) is false && item.IsModified(c => c.RequestedQuantity) is false)
            {
                if (item.RequestedQuantity != decimal.Zero)
                {
                    request.Offer.UnitCost = request.Offer.PostCost / item.RequestedQuantity;
                }
                else
                {
                    request.Offer.PostCost = decimal.Zero;
                    request.Offer.UnitCost = decimal.Zero;
                }
            }
        }

        if (request.Offer.Id == Guid.Empty)
        {
            if (request.Offer.IsAdded() is false)
            {
                request.Offer.MarkAsAdded();
            }

            // An offer without an id is treated as new and gets a version 7 GUID, which is
            // time-ordered.
            request.Offer.Id = Guid.CreateVersion7();
        }

        _db.Track(request.Offer);
        return _db.SaveChangesAsync(cancel);
    }
}
