/*
 * Clears the Conflict text on the project sync info rows whose ids are in the request, as one
 * set-based update run in the database.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.GeminiConnected.Command;

/// <summary>
/// Removes budget conflict sync metadata.
/// </summary>
public class ClearBudgetSyncMetadataConflictHandler : IRequestHandler<ClearProjectSyncInfoConflict>
{
    private readonly IApplicationDbContext db;

    /// <summary>
    /// Construct <see cref="ClearBudgetSyncMetadataConflictHandler"/>.
    /// </summary>
    /// <param name="db">Application database context.</param>
    public ClearBudgetSyncMetadataConflictHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task Handle(ClearProjectSyncInfoConflict request, CancellationToken cancel)
    {
        // ExecuteUpdateAsync writes without the change tracker, so no SaveChangesAsync call
        // follows. Ids that match no row are skipped, and an empty list updates nothing.
        await db.ProjectSyncInfo
            .Where(c => request.ProjectSyncInfoIds.Contains(c.Id))
            .ExecuteUpdateAsync(s => s.SetProperty(c => c.Conflict, (string?)null), cancel)
            .ConfigureAwait(false);
    }
}
