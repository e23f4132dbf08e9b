/*
 * Handles a MediatR request that soft-deletes the invoicing plan with the given Id through the
 * database context.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

public record DeleteInvoicingPlanById(Guid InvoicingPlanId)
    : IRequest;

public class DeleteInvoicingPlanByIdHandler(
    IApplicationDbContext db)
    : IRequestHandler<DeleteInvoicingPlanById>
{
    /// <summary>
    /// The context's task is returned directly rather than awaited here.
    /// </summary>
    public Task Handle(DeleteInvoicingPlanById request, CancellationToken cancel) =>
        db.SoftDeleteAsync<InvoicingPlan>(c => c.Id == request.InvoicingPlanId, cancel);
}
