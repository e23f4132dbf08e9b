/*
 * Request that asks for a project's invoicing plans as a list.
 */
using MediatR;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

public record GenerateInvoicingPlanFromProdPlan(Guid ProjectId) : IRequest<List<Domain.Entities.InvoicingPlan>>;
