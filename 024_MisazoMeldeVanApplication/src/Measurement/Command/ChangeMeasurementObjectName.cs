using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Measurement.Command;

public record ChangeMeasurementObjectName(Guid MeasurementObjectId, string Name) : IRequest;

/// <summary>
/// The handler body is empty, so this request is accepted but changes nothing.
/// </summary>
public class ChangeMeasurementObjectNameHandler(IApplicationDbContext db) : IRequestHandler<ChangeMeasurementObjectName>
{
}
