using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.TimeTracking.Command;


/// <summary>
/// Deletes the fee codes no time entry uses and returns their ids, which the fee-code page drops
/// from its list.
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
        var unused = dbContext.FeeCode.Where(fee => !ids.Contains(fee.Id));
        var deleted = await unused.Select(fee => fee.Id).ToListAsync(cancel).ConfigureAwait(false);
        _ = await dbContext.SoftDeleteAsync(unused, cancel).ConfigureAwait(false);
        return new HashSet<Guid>(deleted);
    }
}
