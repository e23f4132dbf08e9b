/*
 * Defines a MediatR request that answers whether any budget in a list of ids has rows in
 * Calculation or MeasurementItem. The handler checks these with up to two existence queries
 * against the injected database context.
 */
namespace Misazo.MeldeVan.Application.Budget.Query
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Threading;
    using Abstractions;
    using Abstractions.Data;
    using Domain.Entities;
    using MediatR;
    using Microsoft.EntityFrameworkCore;

    public record HasBudgetNonRemovableData(List<Guid> BudgetIds) : IRequest<Boolean>;

    public class HasBudgetNonRemovableDataHandler : IRequestHandler<HasBudgetNonRemovableData, Boolean>
    {
        private IApplicationDbContext db;

        public HasBudgetNonRemovableDataHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public async Task<Boolean> Handle(HasBudgetNonRemovableData request, CancellationToken cancel)
        {
            // A null or empty id list returns false straight away and never touches the database.
            if (request.BudgetIds is not null && request.BudgetIds.Count > 0)
            {
                // Separate query for Calculation and MeasurementItem is much faster than checking for navigation property is not null
                var hasData = await db.Calculation.AnyAsync(c => request.BudgetIds.Contains(c.BudgetId), cancel).ConfigureAwait(false);
                // MeasurementItem is queried only when no Calculation matched, so a hit in the
                // first table costs a single round trip.
                if (!hasData)
                    hasData = await db.MeasurementItem.AnyAsync(c => request.BudgetIds.Contains(c.BudgetId), cancel).ConfigureAwait(false);
                return hasData;
            }
            return false;
        }
    }
}
