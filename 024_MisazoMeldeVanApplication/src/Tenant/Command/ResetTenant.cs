using Misazo.MeldeVan.Abstractions.Data;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Common.Extensions;

namespace Misazo.MeldeVan.Application.Tenant.Command;

public record ResetTenant(Domain.Entities.Tenant Tenant = null) : IRequest;

public class ResetTenantHandler(IApplicationDbContext db) : IRequestHandler<ResetTenant>
{
    private readonly IApplicationDbContext _db = db;

    public async Task Handle(ResetTenant request, CancellationToken cancel)
    {
        // ExecuteDeleteAsync runs in the database at once, without waiting for SaveChanges, so
        // every tenant row is gone even when no replacement is given or the later save fails.
        await _db.Tenant.ExecuteDeleteAsync(cancel).ConfigureAwait(false);

        if (request.Tenant != null)
        {
            request.Tenant.MarkAsAdded();

            _db.Track(request.Tenant);

            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        }
    }
}
