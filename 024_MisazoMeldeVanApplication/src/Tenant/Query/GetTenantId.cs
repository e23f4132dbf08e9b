/*
 * Looks up the tenant Id through a fresh context built by the factory carried in the request, and
 * disposes that context once the query finishes.
 */
using Misazo.MeldeVan.Abstractions.Data;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;

namespace Misazo.MeldeVan.Application.Tenant.Query;

public record GetTenantId(IApplicationDbContextFactory DbContextFactory) : IRequest<Guid?>;

public class GetTenantIdHandler : IRequestHandler<GetTenantId, Guid?>
{ 
    public async Task<Guid?> Handle(GetTenantId request, CancellationToken cancel)
    { 
        var db = await request.DbContextFactory.CreateDbContextAsync(cancel).ConfigureAwait(false);

        await using (db.ConfigureAwait(false))
        {
            // The nullable cast makes an empty table yield null rather than Guid.Empty.
            return await db.Tenant.Select(c => (Guid?)c.Id).FirstOrDefaultAsync(cancel).ConfigureAwait(false);
        }
    }
}
