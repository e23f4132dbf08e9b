/*
 * Describes a MediatR query for one project's time entries. Only ProjectId is required; the other
 * properties are optional filters and invoice options.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Query;

public record GetProjectTimeWorks(Guid ProjectId) :
    IRequest<List<Timework>>
{
    public Guid ProjectId { get; init; } = ProjectId;
    public DateTime? DateFrom { get; init; }
    public DateTime? DateTo { get; init; }
    public Guid[] FeeCodeIds { get; init; }
    public Guid[] AdditionIds { get; init; }
    public bool ForInvoice { get; init; }
    public Guid? OutgoingInvoiceId { get; init; }
}
