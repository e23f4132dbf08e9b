/*
 * A MediatR query handler that returns the first TimeRegistrationSettings row, or null when none
 * exists. No ordering is applied, so if several rows exist, which one comes back is not fixed.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Query;

public record GetTimeRegistrationSettings :
    IRequest<TimeRegistrationSettings>
{
}

public class GetTimeRegistrationSettingsHandler(
    IApplicationDbContext db
) : IRequestHandler<GetTimeRegistrationSettings, TimeRegistrationSettings?>
{
    public Task<TimeRegistrationSettings?> Handle(
        GetTimeRegistrationSettings request,
        CancellationToken cancel
    )
    {
        return db.TimeRegistrationSettings.FirstOrDefaultAsync(cancel);
    }
}
