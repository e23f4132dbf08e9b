/*
 * Describes a MediatR query for time entries, with optional project and date range filters.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Query;

public record GetTimeWorks :
    IRequest<List<Timework>>
{
    public Guid? ProjectId { get; init; }
    public DateTime? DateFrom { get; init; }
    public DateTime? DateTo { get; init; }
}
