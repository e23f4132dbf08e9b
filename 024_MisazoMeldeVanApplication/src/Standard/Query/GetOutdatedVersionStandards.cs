/*
 * Lists installed standards of four types whose version is below the one the work-code service
 * offers for the same Id, matching the fetched service entries to database rows in memory.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;

namespace Misazo.MeldeVan.Application.Standard.Query;

public record GetOutdatedVersionStandards : IRequest<IList<Domain.Entities.Standard>>;

public class GetOutdatedVersionStandardsHandler : IRequestHandler<GetOutdatedVersionStandards, IList<Domain.Entities.Standard>>
{
    private readonly IApplicationDbContext _db;
    private readonly IWorkCodeService      _wcs;

    public GetOutdatedVersionStandardsHandler(IApplicationDbContext db, IWorkCodeService wcs)
    {
        _db  = db;
        _wcs = wcs;
    }

    public async Task<IList<Domain.Entities.Standard>> Handle(GetOutdatedVersionStandards request, System.Threading.CancellationToken cancel)
    {
        var availableNamespace = await _wcs.GetAvailableStandardsAsync().ConfigureAwait(false);
        // ToDictionary throws if the service returns two entries with the same Id.
        var availableStandards = availableNamespace.ToDictionary(c => c.Id);
        var types              = new [] { Domain.Entities.Standard.Ns34204, Domain.Entities.Standard.ProsessV, Domain.Entities.Standard.ProsessJ, Domain.Entities.Standard.Ama };
        
        // A row whose Id the service does not list is dropped; installed version 3 with available
        // version 4 is returned, while equal versions are not.
        return (await _db.Standard
                .Where(c => types.Contains(c.Type) && c.Installed)
                .ToListAsync(cancel).ConfigureAwait(false))
            .Where(c => availableStandards.TryGetValue(c.Id, out var available) && available.Version > c.Version)
            .ToList();
    }
}
