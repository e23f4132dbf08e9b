/*
 * Fills in the request's addition objects in place rather than returning a result. It loads budget
 * sums, measurement dates and, when asked, invoice sums for all requested additions in a few
 * grouped queries, then copies the matching values onto each addition in memory. An empty addition
 * list runs no queries and changes nothing.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

/// <summary>
/// Handler for filling additions with budget, measurement and invoice data
/// </summary>
/// <param name="db">Database</param>
public class FillAdditionsWithBudgetDataHandler(IApplicationDbContext db) : IRequestHandler<FillAdditionsWithBudgetData>
{
    /// <summary>
    /// Fills the requested additions with measurement dates, budget sums and optionally invoiced amounts
    /// </summary>
    /// <param name="request">Additions to fill</param>
    /// <param name="cancel">Cancelation token</param>
    public async Task Handle(FillAdditionsWithBudgetData request, CancellationToken cancel)
    {
        // For removing additional database queries in the foreach, lets prepare all the data before the loop
        if (request.Additions.Length != 0)
        {
            // Each query below filters on this array of ids.
            var additionIds = request.Additions.Select(p => p.Id).ToArray();

            // Stays null when invoiced amounts are not requested, and the loop checks for that
            // before looking anything up.
            Dictionary<Guid?, decimal>? invoiceData = null;

            if (request.IncludeInvoiced)
            {
                // Sums PeriodPostPrice per addition in the database; an addition with no invoice
                // items gets no key.
                invoiceData = (await db.OutgoingInvoiceItem
                        .Where(p => p.Budget.AdditionId.HasValue &&
                                    additionIds.Contains(p.Budget.AdditionId.Value))
                        .GroupBy(p => p.Budget.AdditionId)
                        .Select(p => new { AdditionId = p.Key, Invoiced = p.Sum(s => s.PeriodPostPrice) })
                        .ToListAsync(cancel))
                    .ToDictionary(p => p.AdditionId, p => p.Invoiced);
            }

            // Sums price, cost and VAT per addition over the budget rows that pass
            // IsNotOptAltExpExpr, giving one entry per addition id.
            var budgetPostPrice = (await db.Budget
                    .Where(p => p.AdditionId.HasValue && additionIds.Contains(p.AdditionId.Value))
                    .Where(Domain.Entities.Budget.IsNotOptAltExpExpr)
                    .GroupBy(p => p.AdditionId)
                    .Select(p => new { AdditionId = p.Key, PostPrice = p.Sum(q => q.PostPrice), PostCost = p.Sum(q => q.PostCost), VatAmount = p.Sum(q => q.VatAmount) })
                    .ToListAsync(cancel))
                .ToDictionary(p => p.AdditionId, p => p);

            // Dates are fetched as a flat list, not grouped, so one addition can have several
            // dates and duplicates are kept.
            var measurementDates = (await db.MeasurementItem
                    .Where(p => p.Date.HasValue &&
                                p.Budget.AdditionId.HasValue &&
                                additionIds.Contains(p.Budget.AdditionId.Value))
                    .Select(p => new { Value = p.Date!.Value, AdditionId = p.Budget.AdditionId })
                    .ToArrayAsync(cancel));

            foreach (var addition in request.Additions)
            {
                // Always assigned, so an addition with no dated measurement items gets an empty
                // array.
                addition.MeasurementDates = measurementDates.Where(p => p.AdditionId == addition.Id)
                    .Select(p => p.Value).ToArray();

                // Without budget rows, the budget fields and HasBudgets keep whatever values they
                // already had.
                if (budgetPostPrice.TryGetValue(addition.Id, out var budgetValues))
                {
                    addition.BudgetPostPrice = Math.Round(budgetValues.PostPrice, 2);
                    addition.BudgetPostCost = Math.Round(budgetValues.PostCost, 2);
                    // Decimal Math.Round rounds halves to even, so 10.125 becomes 10.12.
                    addition.BudgetVatIncluded = Math.Round((budgetValues.PostPrice + budgetValues.VatAmount), 2);
                    addition.HasBudgets = true;
                }

                if (invoiceData != null && invoiceData.TryGetValue(addition.Id, out var invoiced))
                    addition.Invoiced = Math.Round(invoiced, 2);
            }
        }
    }
}
