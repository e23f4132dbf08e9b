using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Budget.Command
{
    using Misazo.MeldeVan.Domain.Entities;
    /// <summary>
    /// Renames the resource behind a calculation and reports whether that calculation has any child
    /// calculations.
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
                // FirstAsync throws when no resource has the requested id, so the transaction
                // fails rather than saving nothing.
                Resource resource = await db.Resource
                    .Where( r => r.Id == request.Calculation.Id )
                    .FirstAsync( cancel )
                    .ConfigureAwait( false );
                resource.Name = request.Calculation.Name;
                // The number is only overwritten for nested calculation edits; otherwise only the
                // name changes.
                if ( request.IsNestCalculationEdit )
                    resource.Number = request.Calculation.Number;

                int changes = await db.SaveChangesAsync( cancel ).ConfigureAwait( false );

                // Children are matched by ParentId, so a calculation with no children returns
                // IsSaveNestCalculation false even when the rename succeeded.
                System.Linq.Expressions.Expression<Func<Calculation, bool>> predicate = p => p.ParentId !=null && p.ParentId == request.Calculation.Id;
                List<Calculation> calculations = db.Calculation.Where( predicate ).ToList();
                if ( !calculations.Any() )
                    return new SaveCalculationResult { IsSaveNestCalculation = false, Changes = changes };
                return new SaveCalculationResult { IsSaveNestCalculation = true, Changes = changes };
            } );
        }
    }
}
