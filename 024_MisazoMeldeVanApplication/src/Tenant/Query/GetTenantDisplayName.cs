/*
 * Reads the Name of the first tenant row, or null when the table is empty; with several rows and
 * no ordering, any one name may come back.
 */
using Misazo.MeldeVan.Abstractions.Data;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace Misazo.MeldeVan.Application.Tenant.Query;

public record GetTenantDisplayName : IRequest<string>;

public class GetTenantDisplayNameHandler(IApplicationDbContext db) : IRequestHandler<GetTenantDisplayName, string>
{
    private readonly IApplicationDbContext _db = db;

    public Task<string> Handle(GetTenantDisplayName request, CancellationToken cancel)
    {
        return _db.Tenant.Select(c => c.Name).FirstOrDefaultAsync(cancel);
    }
}
