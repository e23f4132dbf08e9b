/*
 * Renames a measurement object with one set-based update sent straight to the database through
 * ExecuteUpdateAsync, so no entity is loaded or tracked.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Measurement.Command;

public record ChangeMeasurementObjectName(Guid MeasurementObjectId, string Name) : IRequest;

/// <summary>
/// Renames the measurement object with the given id.
/// </summary>
public class ChangeMeasurementObjectNameHandler(IApplicationDbContext db) : IRequestHandler<ChangeMeasurementObjectName>
{
    public async Task Handle(ChangeMeasurementObjectName request, CancellationToken cancel)
    {
        // An id that matches no row updates nothing, and the affected-row count is not checked;
        // already tracked instances keep their old name.
        await db.MeasurementObject
            .Where(c => c.Id == request.MeasurementObjectId)
            .ExecuteUpdateAsync(s => s.SetProperty(c => c.Name, request.Name), cancel)
            .ConfigureAwait(false);
    }
}
