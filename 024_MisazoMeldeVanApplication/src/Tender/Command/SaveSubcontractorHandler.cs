/*
 * Saves the subcontractor from the request and, when it is new, gives it a first active offer
 * revision numbered 1. A null subcontractor still leads to a SaveChanges call.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Tender.Command;

public class SaveSubcontractorHandler(IApplicationDbContext db) : IRequestHandler<SaveSubcontractor>
{
    private readonly IApplicationDbContext _db = db;

    public Task Handle(SaveSubcontractor request, CancellationToken cancel)
    {
        if (request.Subcontractor != null)
        {
            // The added state is read before Track is called, and it alone decides whether the
            // first revision is created.
            var isAdded = request.Subcontractor.IsAdded();

            _db.Track(request.Subcontractor);

            if (isAdded)
            {   
                // create new version of "the offer" - add one OfferRevision with IsActive = True, of course
                request.Subcontractor.OfferRevision.Add(new OfferRevision
                {
                    Id = Guid.CreateVersion7(),
                    SubcontractorId = request.Subcontractor.Id,
                    IsActive = true,
                    Nr = 1
                });
                _db.Track<OfferRevision>(request.Subcontractor.OfferRevision);
            }
        }

        return _db.SaveChangesAsync(cancel);
    }
}
