using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.GeminiConnected.Command;

/// <summary>
/// Handler for changing organization id.
/// </summary>
public class TryChangeOrganizationHandler : IRequestHandler<TryChangeOrganization, bool>
{
    private readonly IApplicationDbContext db;

    /// <summary>
    /// Construct <see cref="TryChangeOrganizationHandler"/>.
    /// </summary>
    /// <param name="db">Application database context.</param>
    public TryChangeOrganizationHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    /// <summary>
    /// Sets the organization id on the tenant when <see cref="CanChangeOrganizationAsync"/> allows
    /// it; false when it does not.
    /// </summary>
    public async Task<bool> Handle(TryChangeOrganization request, CancellationToken cancel)
    {
        if (!await CanChangeOrganizationAsync(cancel).ConfigureAwait(false))
            return false;

        await db.Tenant
            .ExecuteUpdateAsync(s => s.SetProperty(c => c.OrganizationId, request.OrganizationId), cancel)
            .ConfigureAwait(false);
        return true;
    }

    private async Task<bool> CanChangeOrganizationAsync(CancellationToken cancel)
    {
        // Once any project is linked, the organization may change only while the tenant has none
        // set. If no tenant row exists, FirstOrDefaultAsync gives null and a change is allowed.
        if (await db.Project.AnyAsync(c => c.GeminiConnectedProjectStatus != Domain.Enums.GeminiConnectedProjectStatus.None, cancel).ConfigureAwait(false))
        {
            var currentOrganizationId = await db.Tenant.Select(c => c.OrganizationId).FirstOrDefaultAsync(cancel).ConfigureAwait(false);
            return currentOrganizationId is null;
        }

        // Can change id freely if there are no connected to external projects
        return true;
    }
}
