using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Command;

/// <summary>
/// Command for package removal in resource group.
/// </summary>
/// <param name="ResourcePackageId">Relevant package id</param>
public record DeletePackage(Guid ResourcePackageId) : IRequest<bool>;

/// <inheritdoc cref="DeletePackage"/>
public class DeletePackageHandler : IRequestHandler<DeletePackage, bool>
{
    private IApplicationDbContext _db;

    public DeletePackageHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    /// <returns>
    /// <c>True</c> if package was found and removed, or <c>false</c> if package with relevant id was not found.
    /// </returns>
    public Task<bool> Handle(DeletePackage request, CancellationToken cancel)
    {
        return _db.ExecuteInTransactionAsync(async () =>
        {
            // Package relations are removed first, so that no live relation is left pointing at
            // the package. Both deletions share one transaction, so if one fails neither stays.
            await _db.SoftDeleteAsync<ResourcePackageRelation>(p => p.ResourcePackageId == request.ResourcePackageId, cancel).ConfigureAwait(false);
            // The result is true only if exactly one package row was soft-deleted. A missing id
            // gives false, although its relations have already been handled.
            return await _db.SoftDeleteAsync<ResourcePackage>(p => p.Id == request.ResourcePackageId, cancel).ConfigureAwait(false) == 1;
        });
    }
}
