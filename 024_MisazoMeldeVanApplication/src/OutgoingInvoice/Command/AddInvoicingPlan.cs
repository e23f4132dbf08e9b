/*
 * Request with a project id and closing flag, answered by an InvoicingPlan.
 */
namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

using Misazo.MeldeVan.Domain.Entities;

public record AddInvoicingPlan(Guid ProjectId, bool Closing) : IRequest<InvoicingPlan>;
