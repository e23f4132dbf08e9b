using MediatR;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.Budget.Command;

/// <summary>
/// Deletes multiple calculations.
/// </summary>
/// <param name="Calculations">The calculations to delete.</param>
/// <param name="Budget">The budget to delete from.</param>
/// <param name="Project">The project to delete from.</param>
public record DeleteCalculations(List<Calculation> Calculations, Domain.Entities.Budget Budget, IReadonlyProject Project) : IRequest<DeleteCalculationsResult>;

/// <summary>
/// Handler for deleting multiple calculations.
/// </summary>
public class DeleteCalculationsHandler : IRequestHandler<DeleteCalculations, DeleteCalculationsResult>
{
    private IApplicationDbContext _dbContext;

    /// <summary>
    /// Constructor for the DeleteCalculationsHandler that injects the required dependency.
    /// </summary>
    /// <param name="db">The Context to inject.</param>
    public DeleteCalculationsHandler(IApplicationDbContext db)
    {
        _dbContext = db;
    }

    /// <summary>
    /// Handles the deletion of multiple calculations. Price request calculations are skipped,
    /// children of the deleted calculations are deleted too, and nothing is deleted if any of
    /// the calculations has an invoice relation. The budget is recalculated after deletion.
    /// </summary>
    /// <param name="request">The command to delete multiple calculations.</param>
    /// <param name="cancel">The flag that may be set to cancel this handler.</param>
    /// <return>The result of deleting the calculation set.</return>
    public async Task<DeleteCalculationsResult> Handle(DeleteCalculations request, CancellationToken cancel)
    {
        // An empty list is treated as a successful no-op rather than an error.
        if (request.Calculations.Count <= 0)
        {
            return DeleteCalculationsResult.Success;
        }

        // get the parent keys needed to delete recursively.
        var keys = request.Calculations.Where(p => !p.IsPriceRequest).Select(p => p.Id).ToArray();

        // Get child Ids of the parents so they are deleted as well
        var childIds = request.Budget.Calculation
            .Where(p => p.ParentId != null && !p.IsPriceRequest && keys.Contains(p.ParentId.Value))
            .Select(p => p.Id);

        // Only direct children are added: grandchildren of the requested calculations are not
        // collected here. Price request rows are excluded on both levels.
        var calculationIds = keys.Concat(childIds).ToArray();

        // Reaching zero ids with a non-empty input means every requested calculation was a price
        // request.
        if (calculationIds.Length == 0)
        {
            return DeleteCalculationsResult.CannotDeleteTenderCalculations;
        }

        // The invoice check runs before the transaction, so one invoiced calculation or child
        // rejects the whole batch and nothing is deleted.
        var cannotDelete = request.Budget.Calculation.Any(p => calculationIds.Contains(p.Id) && p.HasInvoiceSubItem);

        if (cannotDelete)
        {
            return DeleteCalculationsResult.ErrorDeletingCalculation;
        }

        await _dbContext.ExecuteInTransactionAsync(async () =>
        {
            // Not possible to delete calculations with an invoice relation
            await _dbContext
                .SoftDeleteAsync<Domain.Entities.Calculation>(p => calculationIds.Contains(p.Id), cancel)
                .ConfigureAwait(false);

            // The in-memory budget must drop the deleted rows before recalculation, otherwise
            // BudgetCalculator would still count them.
            request.Budget.Calculation?.RemoveAll(p => calculationIds.Contains(p.Id));

            var calc = new BudgetCalculator(request.Project);

            // Recalculation runs inside the same transaction as the soft delete, so the totals and
            // the deletion commit or fail together.
            calc.CalculationsDeleted(request.Budget);

            _dbContext.Track(request.Budget);
            _dbContext.Track(request.Budget.Calculation);

            await _dbContext.SaveChangesAsync(cancel).ConfigureAwait(false);
        }).ConfigureAwait(false);

        return DeleteCalculationsResult.Success;
    }
}
