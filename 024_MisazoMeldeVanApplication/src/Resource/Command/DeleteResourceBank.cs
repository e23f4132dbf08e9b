/*
 * Soft-deletes a resource bank: within one ExecuteInTransactionAsync callback it soft-deletes the
 * bank's group relations by bank id, then marks the request's bank entity IsDeleted and saves it.
 */
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Command;

/// <summary>
/// Command for removing a resource bank
/// </summary>
/// <param name="ResourceBank">Resource bank to remove</param>
public record DeleteResourceBank(ResourceBank ResourceBank) : IRequest;

/// <inheritdoc cref="DeleteResourceBank"/>
public class DeleteResourceBankHandler : IRequestHandler<DeleteResourceBank>
{
    private IApplicationDbContext _db;

    public DeleteResourceBankHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    /// <summary>
    /// Returns the transaction task directly, so awaiting Handle awaits both deletion steps.
    /// </summary>
    public Task Handle(DeleteResourceBank request, CancellationToken cancel)
    {
        return _db.ExecuteInTransactionAsync(async () =>
        {
            // remove relations
            await _db.SoftDeleteAsync<ResourceGroupBankRelation>(c => c.ResourceBankId == request.ResourceBank.Id, cancel).ConfigureAwait(false);

            // remove resource bank
            request.ResourceBank.IsDeleted = true;
            // The bank object comes from the request rather than from a query here, so it is
            // passed to Track before saving the IsDeleted change.
            _db.Track(request.ResourceBank);
            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        });
    }
}
