/*
 * Replaces every subproject link of one master project with the request's list. The handler
 * deletes all existing LinkedProject rows for that master straight in the database, then tracks
 * one new row per requested subproject id and saves them. Both steps run inside one transaction.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.MasterProject.Command;

public class AssembleMasterProjectHandler : IRequestHandler<AssembleMasterProject>
{
    private IApplicationDbContext _db;

    public AssembleMasterProjectHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task Handle(AssembleMasterProject request, CancellationToken cancel)
    {
        // ExecuteDeleteAsync runs at once, apart from SaveChangesAsync. Both run inside one
        // transaction, so if the save below fails, the old links are kept.
        await _db.ExecuteInTransactionAsync(async () =>
        {
            // This delete bypasses the change tracker, so entities already loaded for these rows
            // are not updated.
            await _db.LinkedProject
                .Where(c => c.MasterProjectId == request.MasterProjectId)
                .ExecuteDeleteAsync(cancel)
                .ConfigureAwait(false);

            // An empty list leaves the master with no links. A repeated id produces one row per
            // occurrence.
            foreach (var subproject in request.SubprojectIds)
            {
                _db.Track<LinkedProject>(new LinkedProject()
                {
                    Id              = Guid.CreateVersion7(),
                    MasterProjectId = request.MasterProjectId,
                    SubprojectId    = subproject
                });
            }

            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        }).ConfigureAwait(false);
    }
}
