/*
 * Deletes a subcontractor softly. Within one transaction it soft-deletes the subcontractor's
 * offers, then its offer revisions, then flags the subcontractor itself as deleted and saves.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Linq.Expressions;
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Common;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Messaging;

namespace Misazo.MeldeVan.Application.Tender.Command;

public record DeleteSubcontractor(Subcontractor Subcontractor) : IRequest;

public class DeleteSubcontractorHandler : IRequestHandler<DeleteSubcontractor>
{
    private IApplicationDbContext context;

    public DeleteSubcontractorHandler(IApplicationDbContext db)
    {
        context = db;
    }

    public Task Handle(DeleteSubcontractor request, CancellationToken cancel)
    {
        return context.ExecuteInTransactionAsync(async () =>
            {
                // Both soft deletes match on SubcontractorId alone, so they cover every offer and
                // revision of this subcontractor, whatever revision an offer belongs to.
                await context.SoftDeleteAsync<Offer>(c => c.SubcontractorId == request.Subcontractor.Id, cancel).ConfigureAwait(false);
                await context.SoftDeleteAsync<OfferRevision>(c => c.SubcontractorId == request.Subcontractor.Id, cancel).ConfigureAwait(false);
                request.Subcontractor.IsDeleted = true;
                // The subcontractor object arrives with the request, so Track is called to make
                // the IsDeleted flag part of the save.
                context.Track(request.Subcontractor);
                await context.SaveChangesAsync(cancel).ConfigureAwait(false);
            }
        );
    }
}
