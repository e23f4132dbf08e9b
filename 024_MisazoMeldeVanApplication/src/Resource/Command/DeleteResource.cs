using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Resource.Command;

/// <summary>
/// Command for <see cref="Domain.Entities.Resource"/> deletion
/// </summary>
/// <param name="ResourceId">Relevant resource id to delete</param>
public record DeleteResource(Guid ResourceId) : IRequest<bool>;

/// <inheritdoc cref="DeleteResource"/>
public class DeleteResourceHandler : IRequestHandler<DeleteResource, bool>
{
    private IApplicationDbContext _db;

    public DeleteResourceHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    /// <returns>
    /// <c>True</c> if resource was found and removed, otherwise <c>false</c> (resource not found or still in use).
    /// </returns>
    public async Task<bool> Handle(DeleteResource request, CancellationToken cancel)
    {
        // Any child, calculation, machine, worker, tender budget, package relation or resource
        // relation in either direction blocks the delete. An unknown id passes this check, and the
        // delete count of zero then gives false.
        return !await _db.Resource.AnyAsync(p => p.Id == request.ResourceId
                                    && (p.InverseParent.Any() || p.Calculation.Any() || p.Machine.Any() || p.Worker.Any() || p.TenderBudget.Any() || p.ResourcePackageRelation.Any() || p.Children.Any() || p.ResourceResourceRelationRelatedResource.Any()),
                                    cancel).ConfigureAwait(false) 
            && await _db.SoftDeleteAsync<Domain.Entities.Resource>(p => p.Id == request.ResourceId, cancel).ConfigureAwait(false) == 1;
    }
}
