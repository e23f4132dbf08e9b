/*
 * Maps each non-custom NS3420 standard to its installed flag, keyed by type and revision, with
 * keys built in memory after loading.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Standard.Query;

public class GetInstalledNs3420Handler : IRequestHandler<GetInstalledNs3420, Dictionary<string, bool>>
{
    private readonly IApplicationDbContext _db;

    public GetInstalledNs3420Handler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<Dictionary<string, bool>> Handle(GetInstalledNs3420 request, CancellationToken cancel)
    {
        // Trim removes a colon at either end, so a revision that prints as nothing yields the bare
        // type; a repeated key, ignoring case, makes ToDictionary throw.
        return (await _db.Standard
                .Where(c => c.Type != Domain.Entities.Standard.Custom && c.Type.StartsWith("NS3420"))
                .Select(c => new { c.Type, c.Revision, c.Installed })
                .ToListAsync(cancel).ConfigureAwait(false))
            .ToDictionary(c => $"{c.Type}:{c.Revision}".Trim(':'), c => c.Installed, StringComparer.OrdinalIgnoreCase);
    }
}
