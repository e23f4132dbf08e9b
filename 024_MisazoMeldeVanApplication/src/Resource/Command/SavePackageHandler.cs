/*
 * Saves a resource package and its links to resources inside one transaction. A package with an
 * empty id gets a new id, and every requested resource is linked to it. For an existing package,
 * links to active resources that are no longer requested are soft-deleted, and new relation rows
 * are created only for requested resources that have no link yet. The package and the new
 * relations are then written with one SaveChangesAsync, and the method returns true once the
 * transaction completes.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

#nullable disable

namespace Misazo.MeldeVan.Application.Resource.Command
{
    public class SavePackageHandler : IRequestHandler<SavePackage, bool>
    {
        private IApplicationDbContext dbd;

        public SavePackageHandler(IApplicationDbContext db)
        {
            dbd = db;
        }

        public async Task<bool> Handle(SavePackage request, CancellationToken cancel)
        {
            // The requested resource ids come from Item1 of each package resource entry.
            var afterKeys = request.Package.Resources.Select(p => p.Item1).ToArray();
            await dbd.ExecuteInTransactionAsync(async () =>
            {
                if (request.Package.Id == Guid.Empty)
                {
                    request.Package.Id = Guid.CreateVersion7();
                }
                else
                {
                    var beforeKeys = await dbd.ResourcePackageRelation.Where(p => p.ResourcePackageId == request.Package.Id && p.Resource.IsActive).Select(p => p.ResourceId).ToListAsync(cancel).ConfigureAwait(false);
                    // Example: links before {A,B}, request {B,C}; only A is removed.
                    var removeKeys = beforeKeys.Where(p => !afterKeys.Contains(p)).ToArray();
                    // Skips the soft-delete call when no link has been dropped.
                    if (removeKeys.Length != 0)
                    {
                        await dbd.SoftDeleteAsync<ResourcePackageRelation>(p => p.ResourcePackageId == request.Package.Id && removeKeys.Contains(p.ResourceId), cancel).ConfigureAwait(false);
                    }
                    // This query has no IsActive filter, so links to inactive resources count as
                    // present and are not duplicated.
                    var linkedKeys = await dbd.ResourcePackageRelation.Where(p => p.ResourcePackageId == request.Package.Id).Select(p => p.ResourceId).ToListAsync(cancel).ConfigureAwait(false);
                    // Example: request {B,C}, linked {A,B}; only C gets a new relation row.
                    afterKeys = afterKeys.Where(p => !linkedKeys.Contains(p)).ToArray();
                }
                dbd.Track(request.Package);
                foreach (var item in afterKeys)
                {
                    dbd.Track(new ResourcePackageRelation { Id = Guid.CreateVersion7(), ResourceId = item, ResourcePackageId = request.Package.Id });
                }
                await dbd.SaveChangesAsync(cancel).ConfigureAwait(false);
            }).ConfigureAwait(false);
            return true;
        }
    }
}
