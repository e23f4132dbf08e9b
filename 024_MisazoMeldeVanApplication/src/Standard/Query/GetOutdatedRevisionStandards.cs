/*
 * Finds, among four standard types, those where some revision is installed but the newest revision
 * is not, and returns that newest row for each. All rows of those types are loaded, then grouped
 * and compared in memory.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Standard.Query;

public record GetOutdatedRevisionStandards : IRequest<IList<Domain.Entities.Standard>>;

public class GetOutdatedRevisionStandardsHandler : IRequestHandler<GetOutdatedRevisionStandards, IList<Domain.Entities.Standard>>
{
    private readonly IApplicationDbContext _db;

    public GetOutdatedRevisionStandardsHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<IList<Domain.Entities.Standard>> Handle(GetOutdatedRevisionStandards request, System.Threading.CancellationToken cancel)
    {
        var types = new string[] { Domain.Entities.Standard.Ns34204, Domain.Entities.Standard.ProsessV, Domain.Entities.Standard.ProsessJ, Domain.Entities.Standard.Ama };

        // Example: a type with revision 1 installed and revision 2 not gives revision 2; a type
        // with nothing installed, or whose newest revision is installed, gives nothing.
        return (await _db.Standard
                .Where(c => types.Contains(c.Type))
                .ToListAsync(cancel).ConfigureAwait(false))
            .GroupBy(c => c.Type)
            .Where(g => g.Any(c => c.Installed))
            .Select(g => g.OrderByDescending(c => c.Revision).First())
            .Where(c => !c.Installed)
            .ToList();
    }
}
