/*
 * Deletes a production plan by flagging it and its items as deleted in one transactional step.
 */
using MediatR;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.ProductionPlan.Command;

/// <summary>
/// Delete production plan
/// </summary>
/// <param name="Plan">Plan to be deleted</param>
public record DeleteProductionPlan(Domain.Entities.ProductionPlan Plan) : IRequest;

/// <summary>
/// Handles request for <see cref="DeleteProductionPlan"/>
/// </summary>
public class DeleteProductionPlanHandler(IApplicationDbContext db) : IRequestHandler<DeleteProductionPlan>
{
    /// <inheritdoc />
    public Task Handle(DeleteProductionPlan request, CancellationToken cancel)
    {
        // Both steps run inside the delegate passed to ExecuteInTransactionAsync, so the items and
        // the plan are handled as one unit.
        return db.ExecuteInTransactionAsync(async () =>
        {
            await db.SoftDeleteAsync<ProductionPlanItem>(
                c => c.ProductionPlanId == request.Plan.Id, cancel).ConfigureAwait(false);
            // The plan is flagged, attached with Track and then persisted by the single
            // SaveChangesAsync call, after its items.
            request.Plan.IsDeleted = true;
            db.Track(request.Plan);
            await db.SaveChangesAsync(cancel).ConfigureAwait(false);
        });
    }
}
