using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Budget.Command
{
    using Misazo.MeldeVan.Domain.Entities;
    using Misazo.MeldeVan.Domain.Services;
    /// <summary>
    /// Recalculates and saves an edited calculation with its budget, renames the resource behind a
    /// nested calculation, and reports whether that calculation has any child calculations.
    /// </summary>
    public class SaveCalculationHandler : IRequestHandler<SaveCalculation, SaveCalculationResult>
    {
        private IApplicationDbContext db;

        public SaveCalculationHandler( IApplicationDbContext db )
        {
            this.db = db;
        }

        public Task<SaveCalculationResult> Handle( SaveCalculation request, CancellationToken cancel )
        {
            // NOTE: Using transactional context or it will not work in IIS
            return db.ExecuteInTransactionAsync( async () =>
            {
                // Only a nested calculation edit renames the resource behind it (and so reloads the
                // resource bank); FirstAsync throws when no resource has the requested id, so the
                // transaction fails rather than saving nothing.
                if ( request.IsNestCalculationEdit )
                {
                    Resource resource = await db.Resource
                        .Where( r => r.Id == request.Calculation.Id )
                        .FirstAsync( cancel )
                        .ConfigureAwait( false );
                    resource.Name = request.Calculation.Name;
                    resource.Number = request.Calculation.Number;
                }

                // The edited line and its post are recalculated, then saved with the post's lines.
                new BudgetCalculator( request.Project ).CalculationModified( request.Calculation, request.Budget );
                db.Track( request.Budget.Calculation );
                db.Track( request.Budget );

                int changes = await db.SaveChangesAsync( cancel ).ConfigureAwait( false );

                // Children are matched by ParentId, so a calculation with no children returns
                // IsSaveNestCalculation false even when the rename succeeded.
                System.Linq.Expressions.Expression<Func<Calculation, bool>> predicate = p => p.ParentId !=null && p.ParentId == request.Calculation.Id;
                List<Calculation> calculations = db.Calculation.Where( predicate ).ToList();
                if ( !calculations.Any() )
                    return new SaveCalculationResult { IsSaveNestCalculation = false, Changes = changes, ReloadResourceBank = request.IsNestCalculationEdit };
                return new SaveCalculationResult { IsSaveNestCalculation = true, Changes = changes, ReloadResourceBank = request.IsNestCalculationEdit };
            } );
        }
    }
}
