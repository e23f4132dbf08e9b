/*
 * Soft-deletes a measurement object only when it has no measurement items, returning whether the
 * delete affected a row.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Measurement.Command;

public record DeleteMeasurementObject(Guid MeasurementObjectId) : IRequest<bool>;

public class DeleteMeasurementObjectHandler(IApplicationDbContext db) : IRequestHandler<DeleteMeasurementObject, bool>
{
    public async Task<bool> Handle(DeleteMeasurementObject request, CancellationToken cancel)
    {
        // An object that still owns items fails the filter just like an unknown id, and the
        // handler then returns false.
        return await db.SoftDeleteAsync<MeasurementObject>(c => c.Id == request.MeasurementObjectId && c.MeasurementItem.Any() == false, cancel).ConfigureAwait(false) > 0;
    }
}
