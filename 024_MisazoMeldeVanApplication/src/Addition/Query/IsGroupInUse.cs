/*
 * Tells whether another addition in the same project is assigned to the given group.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Addition.Query;

public record IsGroupInUse(Guid ProjectId, Guid AdditionId, Guid AdditionGroupId) : IRequest<bool>;

public class IsGroupInUseHandler : IRequestHandler<IsGroupInUse, bool>
{
    private readonly IApplicationDbContext _db;

    public IsGroupInUseHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task<bool> Handle(IsGroupInUse request, CancellationToken cancel)
    {
        // The request's own addition is excluded, so it alone is no conflict. Additions in other
        // projects never count, even when they share the group Id.
        return _db.Addition.AnyAsync(
            c => c.ProjectId == request.ProjectId && c.Id != request.AdditionId &&
                 c.AdditionGroupId == request.AdditionGroupId, cancel);
    }
}
