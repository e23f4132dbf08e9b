using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.TimeTracking.Command;


/// <summary>
/// Returns the ids of fee codes still used by some time entry.
/// </summary>
public record DeleteUnusedFeeCodes : IRequest<HashSet<Guid>>;

public class DeleteUnusedFeeCodesHandler : IRequestHandler<DeleteUnusedFeeCodes, HashSet<Guid>>
{
    private readonly IApplicationDbContext dbContext;

    public DeleteUnusedFeeCodesHandler(IApplicationDbContext db)
    {
        dbContext = db;
    }

    public async Task<HashSet<Guid>> Handle(DeleteUnusedFeeCodes request, CancellationToken cancel)
    {
        // Ids are read before the delete, so fee codes used by any time entry, including
        // soft-deleted ones if the query sees them, survive.
        var ids = await dbContext.Timework.Select(s => s.FeeCodeId).Distinct().ToListAsync<Guid>(cancel).ConfigureAwait(false);
        _ = await dbContext.SoftDeleteAsync(dbContext.FeeCode.Where(fee => !ids.Contains(fee.Id)), cancel).ConfigureAwait(false);
        return new HashSet<Guid>(ids);
    }
}
