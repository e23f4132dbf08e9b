/*
 * Soft-deletes one fee code. The handler checks whether the code matches FeeCode.IsInUsedExpr, and
 * only when it does not does it set IsDeleted, pass the code to db.Track and save.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.TimeTracking.Command;

public record DeleteFeeCode(FeeCode FeeCode) : IRequest<bool>;

public class DeleteFeeCodeHandler : IRequestHandler<DeleteFeeCode, bool>
{
    private readonly IApplicationDbContext db;

    public DeleteFeeCodeHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task<bool> Handle(DeleteFeeCode request, CancellationToken cancel)
    {
        // The shared in-use predicate is joined with an id match, so AnyAsync is true only while
        // this particular fee code is in use; in that case false is returned and nothing changes.
        if (!await db.FeeCode.Where(FeeCode.IsInUsedExpr.And(c => c.Id == request.FeeCode.Id))
                .AnyAsync(cancel).ConfigureAwait(false))
        {
            request.FeeCode.IsDeleted = true;
            db.Track(request.FeeCode);
            return await db.SaveChangesAsync(cancel).ConfigureAwait(false) > 0;
        }

        return false;
    }
}
