/*
 * Returns the stored tenant, creating it on first use from the account's tenant list entry whose
 * TenantId matches the current user's. The tenant is handed out as a ReadOnlyTenant copy, so
 * callers never hold the tracked entity.
 */
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;

namespace Misazo.MeldeVan.Application.Tenant.Command;

public class ReadOnlyTenant
{
    public Guid Id { get; init; }

    public string Name { get; init; }

    public Guid? OrganizationId { get; init; }
}

public class GetOrCreateTenant : IRequest<ReadOnlyTenant>, ICacheable
{
    /// <summary>
    /// The key is a constant, so one cached result is shared by every caller, and
    /// ResetTenantInvalidator builds the same key.
    /// </summary>
    public string Key => "GetOrCreateTenant";
}

public class GetOrCreateTenantHandler(IApplicationDbContext db, IAccount account, IUser user) : IRequestHandler<GetOrCreateTenant, ReadOnlyTenant>
{
    private readonly IApplicationDbContext _db = db;
    private readonly IAccount _account = account;
    private readonly IUser _user = user;

    public async Task<ReadOnlyTenant> Handle(GetOrCreateTenant request, CancellationToken cancel)
    {
        // No ordering is applied, so this reads the one tenant row the table is expected to hold.
        var tenant = await _db.Tenant.FirstOrDefaultAsync(cancel).ConfigureAwait(false);

        if (tenant == null)
        {
            // First throws when no account tenant matches the user's TenantId, so nothing is
            // stored in that case.
            var activeDirectoryTenant = (await _account.GetAccountTenantsAsync(cancel).ConfigureAwait(false)).First(c => c.TenantId == _user.TenantId);

            tenant = new Domain.Entities.Tenant
            {
                Id = activeDirectoryTenant.TenantId,
                Name = activeDirectoryTenant.Name
            };

            _db.Track(tenant);

            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        }

        return new ReadOnlyTenant { Id = tenant.Id, Name = tenant.Name, OrganizationId = tenant.OrganizationId };
    }
}
