/*
 * Loads every role row, then sorts by NativeName in memory after ToListAsync. The ordering
 * therefore uses .NET's default string comparison, not the database collation.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.User.Query;

public class GetRolesHandler : IRequestHandler<GetRoles, List<Role>>
{
    private readonly IApplicationDbContext db;

    public GetRolesHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task<List<Role>> Handle(GetRoles request, CancellationToken cancel) =>
        (await db.Role.ToListAsync(cancel)).OrderBy(p => p.NativeName).ToList();
}
