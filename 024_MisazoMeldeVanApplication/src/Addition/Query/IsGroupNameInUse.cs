/*
 * Checks whether the project already has an addition group with exactly this name.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Addition.Query;

public record IsGroupNameInUse(Guid ProjectId, string Name) : IRequest<bool>;

public class IsGroupNameInUseHandler : IRequestHandler<IsGroupNameInUse, bool>
{
    private readonly IApplicationDbContext _db;

    public IsGroupNameInUseHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task<bool> Handle(IsGroupNameInUse request, CancellationToken cancel)
    {
        // The name equality is evaluated by the database, so case sensitivity follows its
        // collation. Groups in other projects are ignored.
        return _db.AdditionGroup.AnyAsync(c => c.ProjectId == request.ProjectId && c.Name == request.Name,
            cancel);
    }
}
