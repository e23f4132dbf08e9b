/*
 * Request that returns a list of incoming invoice entities, carrying an optional project id,
 * optional date bounds and a date-type value.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Query;

public class GetIncomingInvoices : IRequest<List<Domain.Entities.IncomingInvoice>>
{
    public Guid? ProjectId { get; init; }
    public DateTime? DateFrom { get; init; }
    public DateTime? DateTo { get; init; }
    public InvoiceDateType FilterDateType { get; init; }
}
