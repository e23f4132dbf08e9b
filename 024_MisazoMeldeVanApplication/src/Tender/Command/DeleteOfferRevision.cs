/*
 * Deletes an offer revision softly: within one transaction it soft-deletes every offer tied to
 * that revision, then flags the revision itself as deleted and saves.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Linq.Expressions;
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Common;

namespace Misazo.MeldeVan.Application.Tender.Command;

public record DeleteOfferRevision(OfferRevision Revision) : IRequest;

public class DeleteOfferRevisionHandler : IRequestHandler<DeleteOfferRevision>
{
    private IApplicationDbContext context;

    public DeleteOfferRevisionHandler(IApplicationDbContext db)
    {
        context = db;
    }
    public Task Handle(DeleteOfferRevision request, CancellationToken cancel)
    {
        return context.ExecuteInTransactionAsync(async () =>
        {
            await context.SoftDeleteAsync<Offer>(c => c.OfferRevisionId == request.Revision.Id, cancel).ConfigureAwait(false);
            // The revision object comes from the request, so it is passed to Track before the save
            // to make its IsDeleted change part of it.
            request.Revision.IsDeleted = true;
            context.Track(request.Revision);
            await context.SaveChangesAsync(cancel).ConfigureAwait(false);
        });
    }
}
