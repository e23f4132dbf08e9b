/*
 * Sets invoice item quantities from the project's production plans as of a cutoff date, then saves
 * the invoice. It first gets the project's invoice calculator. It then turns each dated plan into
 * a share completed by DateTo and loads the plan items with their budget quantity and task
 * percent. For each invoice item, planned quantity for its budget is summed over all plans. Items
 * with a positive sum get a fresh sub-item and the new total, and go through the calculator. Their
 * old sub-items are soft-deleted before the invoice and items are tracked and saved together.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command
{
    public class InvoiceProductionPlanHandler : IRequestHandler<InvoiceProductionPlan>
    {
        private readonly IApplicationDbContext _db;
        /// <summary>
        /// Handler that builds the calculator for a project; it is called directly and its result
        /// recomputes item values after a quantity changes.
        /// </summary>
        private readonly IRequestHandler<GetOutgoingInvoiceCalculator, OutgoingInvoiceCalculator> _getOutgoingInvoiceCalculator;

        public InvoiceProductionPlanHandler(IApplicationDbContext db, IRequestHandler<GetOutgoingInvoiceCalculator, OutgoingInvoiceCalculator> getOutgoingInvoiceCalculator)
        {
            _db = db;
            _getOutgoingInvoiceCalculator = getOutgoingInvoiceCalculator;
        }

        public async Task Handle(InvoiceProductionPlan request, CancellationToken cancel)
        {
            var calculator = await _getOutgoingInvoiceCalculator.Handle(new GetOutgoingInvoiceCalculator(request.ProjectId), cancel)
                            .ConfigureAwait(false);

            // Plans missing a start or deadline are filtered out here, so their items never add to
            // any planned quantity.
            var items = await _db.ProductionPlan
                            .Where(p => p.ProjectId == request.ProjectId && p.StartDate.HasValue && p.DeadlineDate.HasValue)
                            .Select(p => new 
                            {
                                Id = p.Id,
                                Date1 = p.StartDate.Value,
                                Date2 = p.DeadlineDate.Value
                            })
                            .ToListAsync(cancel)
                            .ConfigureAwait(false);

            // Share of each plan that counts by DateTo, with both the start and end days included.
            // Plans ending on or before DateTo count in full. Example: start Jan 1, deadline Jan
            // 10, DateTo Jan 4 gives 4/10 = 0.4. The decimal cast keeps the division from
            // truncating to zero. If DateTo is before the start, the share is zero.
            var plans = items.ToDictionary(p => p.Id, p => p.Date2.Date > request.DateTo.Date ? Math.Max(0m, ((decimal)(request.DateTo.Date - p.Date1.Date).Days + 1) / ((p.Date2.Date - p.Date1.Date).Days + 1)) : 1);

            var planIds = plans.Keys.ToArray();

            // Once a budget's measurement is completed its prognosed quantity is used, otherwise
            // its budget quantity; the plan id filter guarantees every item's plan is a key in
            // plans.
            var planItems = await _db.ProductionPlanItem.Where(p => planIds.Contains(p.ProductionPlanId))
                            .Select(p => new
                            {
                                BudgetId = p.BudgetId,
                                ProductionPlanId = p.ProductionPlanId,
                                Quantity = p.Budget.IsMeasurementCompleted ? p.Budget.PrognosedQuantity : p.Budget.Quantity,
                                TaskPercent = p.TaskPercent
                            })
                           .ToListAsync(cancel)
                           .ConfigureAwait(false);

            var updatedItemids = new List<Guid>();

            foreach(var item in request.InvoiceItems)
            {
                var budgetPlanItems = planItems.Where(p => p.BudgetId == item.BudgetId);
                decimal plannedQuantity = 0;

                foreach(var budgetPlanItem in budgetPlanItems)
                {
                    // Worked example: quantity 200, task percent 50, share 0.4 gives 200 * 50 /
                    // 100 * 0.4 = 40; a budget in several plans sums each plan's part.
                    plannedQuantity += budgetPlanItem.Quantity * budgetPlanItem.TaskPercent / 100 * plans[budgetPlanItem.ProductionPlanId];
                }

                // Items whose planned quantity is zero keep their current quantity and sub-items
                // unchanged.
                if (plannedQuantity > 0)
                {
                    updatedItemids.Add(item.Id);
                    // The new empty sub-item replaces the old ones, which are soft-deleted below.
                    item.OutgoingInvoiceSubItem = new();
                    item.TotalQuantity = plannedQuantity;
                    calculator.ItemModified(item, request.Invoice);
                }
            }

            // Only sub-items of items updated in this run are soft-deleted, and the call is
            // skipped when none were updated.
            if(updatedItemids.Count > 0)
                await _db.SoftDeleteAsync<OutgoingInvoiceSubItem>(c => updatedItemids.Contains(c.OutgoingInvoiceItemId), cancel)
                         .ConfigureAwait(false);

            // Both the invoice and its items are tracked so the calculator's changes are written
            // in the single SaveChanges that follows.
            _db.Track(request.Invoice);
            _db.Track(request.InvoiceItems);

            await _db.SaveChangesAsync(cancel)
                .ConfigureAwait(false);
        }
    }
}
