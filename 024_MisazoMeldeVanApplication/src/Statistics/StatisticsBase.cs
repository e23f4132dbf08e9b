/*
 * Gives statistics classes a shared database context and a helper that totals invoiced quantity
 * per budget for one project.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Statistics;

public abstract class StatisticsBase
{
    IApplicationDbContext db;
    protected IApplicationDbContext Db => db;
    
    protected StatisticsBase(IApplicationDbContext db)
    {
        this.db = db;
    }

    /// <summary>
    /// Invoice items of the project's budgets are grouped by BudgetId and their PeriodQuantity
    /// summed in the database. Items of 5 and 3 on one budget give 8, and uninvoiced budgets have
    /// no key.
    /// </summary>
    protected async Task<Dictionary<Guid, decimal>> GetInvoiceQuantityByBudgetIdAsync(Guid projectId)
    {
        var result = await db.OutgoingInvoiceItem
            .Where(p => p.Budget.ProjectId == projectId)
            .GroupBy(p => p.BudgetId)
            .Select(p => new { Key = p.Key, Quantity = p.Sum(w => w.PeriodQuantity) })
            .ToListAsync()
            .ConfigureAwait(false);

        return result.ToDictionary(p => p.Key, p => p.Quantity);
    }
}
