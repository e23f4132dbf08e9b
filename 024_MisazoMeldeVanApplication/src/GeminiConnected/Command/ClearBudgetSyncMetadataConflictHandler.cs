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
}
