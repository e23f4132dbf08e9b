using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Command;

/// <summary>
/// Command for removing any resource from resource group
/// </summary>
/// <param name="Id">Relevant resource group id</param>
/// <remarks>
/// In resource group, resource is indirectly related to resource group through package. 
/// </remarks>
public record ClearResourceGroup(Guid Id) : IRequest<bool>;

///<inheritdoc cref="ClearResourceGroup"/>
public class ClearResourceGroupHandler : IRequestHandler<ClearResourceGroup, bool>
{
    private IApplicationDbContext _db;

    public ClearResourceGroupHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    /// <returns>
    /// <c>True</c> if resource group was cleared, or <c>false</c> if resource group with relevant id is predefined.
    /// </returns>
    public async Task<bool> Handle(ClearResourceGroup request, CancellationToken cancel)
    {
        if (!ResourceGroup.IsPredefined(request.Id))
        {
            // Only resources with no project and no dependants of any kind are soft-deleted here.
            // Anything still referenced stays and goes on to the relation pass below.
            await _db.SoftDeleteAsync<Domain.Entities.Resource>(p => p.ResourceGroupId == request.Id && p.ProjectId == null
                        && !p.InverseParent.Any() && !p.Worker.Any() && !p.Machine.Any() && !p.TenderBudget.Any() && !p.ResourcePackageRelation.Any() && !p.Calculation.Any() && !p.Children.Any() && !p.ResourceResourceRelationRelatedResource.Any(), cancel)
                        .ConfigureAwait(false);

            var all = await _db.Resource.Where(p => p.ResourceGroupId == request.Id && p.ProjectId == null && p.IsActive)
                .ToListAsync(cancel)
                .ConfigureAwait(false);
            // Change tracking starts from the loaded state here, so the later IsActive changes are
            // what the final save writes.
            all.AcceptChanges(false);
            // These relations point at a resource still active in this group and come from an
            // active resource, so they mark which group resources are still in use.
            List<ResourceResourceRelation> relations = await _db.ResourceResourceRelation
                                    .Where(p => p.RelatedResource.ResourceGroupId == request.Id && p.RelatedResource.ProjectId == null && p.RelatedResource.IsActive && p.Resource.IsActive)
                                    .ToListAsync(cancel)
                                    .ConfigureAwait(false);

            // iterate until the long relations have been fully expanded, specifically in the case where this resource is related to others not being removed.
            // remove all related to removed resources
            bool expanded = true;
            // The loop repeats until a full pass deactivates nothing. Deactivating a resource
            // removes the relations it owns, and that can free the resources those relations
            // pointed to. Example: if A relates to B and nothing relates to A, the first pass
            // deactivates A and drops A→B, and the next pass deactivates B.
            while (expanded)
            {
                expanded = false;
                foreach (var r in all)
                {
                    // A resource is deactivated only when no remaining relation points to it.
                    if (r.IsActive && relations.All(p => p.RelatedResourceId != r.Id))
                    {
                        r.IsActive = false;
                        // remove all with this resource
                        relations.RemoveAll(p => p.ResourceId == r.Id);
                        expanded = true;
                    }
                }
            }

            // update rest
            _db.Track(all);
            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);

            return true;
        }
        // Predefined groups are never cleared.
        return false;
    }
}
