/*
 * Computes the next revision number for custom standards from the highest one already stored.
 */
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Standard.Query;

public record GetNextCustomRevision : IRequest<int>;

public class GetNextCustomRevisionHandler : IRequestHandler<GetNextCustomRevision, int>
{
    private readonly IApplicationDbContext _db;

    public GetNextCustomRevisionHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<int> Handle(GetNextCustomRevision request, System.Threading.CancellationToken cancel)
    {
        int? maxRevision = await _db.Standard.Where(p => p.Type == Domain.Entities.Standard.Custom).MaxAsync(p => p.Revision, cancel)
            .ConfigureAwait(false);

        // A null maximum counts as 0, so the first custom revision is 1; with custom revisions 1,
        // 2 and 5 stored, the result is 6.
        return (maxRevision ?? 0) + 1;
    }
}
