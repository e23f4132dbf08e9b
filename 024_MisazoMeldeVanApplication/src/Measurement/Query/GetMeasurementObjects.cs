/*
 * Handles GetMeasurementObjects by returning every measurement object whose ProjectId matches the
 * request, sorted by Name; a project with no objects yields an empty list rather than an error.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Measurement.Query;
public record GetMeasurementObjects(Guid ProjectId) : IRequest<List<MeasurementObject>>;

public class GetMeasurementObjectsHandler : IRequestHandler<GetMeasurementObjects, List<MeasurementObject>>
{
    private IApplicationDbContext db;
    public GetMeasurementObjectsHandler(IApplicationDbContext db) { this.db = db; }

    public Task<List<MeasurementObject>> Handle(GetMeasurementObjects request, CancellationToken cancel)
    {
        return db.MeasurementObject
            .Where(c => c.ProjectId == request.ProjectId).OrderBy(c => c.Name)
            .ToListAsync(cancel);
    }
}
