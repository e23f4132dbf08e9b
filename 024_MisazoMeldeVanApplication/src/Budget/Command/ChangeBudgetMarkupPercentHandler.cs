using MediatR;
using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.Budget.Command;

using Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// Sets one of three cover percents on several budgets and recalculates each budget's costs.
/// </summary>
public class ChangeBudgetMarkupPercentHandler : IRequestHandler<ChangeBudgetMarkupPercent, bool>
{
    private readonly IApplicationDbContext ele;

    public ChangeBudgetMarkupPercentHandler(IApplicationDbContext db)
    {
        ele = db;
    }

    /// <summary>Change markup percent of multiple budgets</summary>
    public async Task<bool> Handle(ChangeBudgetMarkupPercent request, CancellationToken cancel)
    {
        // A null or empty id list returns false without touching the database.
        if (request.BudgetIds is not { Length: > 0 })
        {
            return false;
        } 
        
        var calculator = new BudgetCalculator(request.Project);
        // SingleAsync throws if the direct-cost resource is missing, so the handler fails before
        // any budget changes.
        var directCost = await ele.Resource.SingleAsync(p => p.Id == Resource.DirectCostId, cancellationToken: cancel).ConfigureAwait(false);

        // Include all calculations for budget in order to properly calculate costs with expression
        // Avoid calculating when budget is invoiced (happens when budget is compled or when budget is temporary invoiced and will be marked as costal when final invoice is issued)
        var budgets = await ele.Budget.Where(p => request.BudgetIds.Contains(p.Id) && p.CanBePriced && !p.IsInvoiced).Include(p => p.Calculation).ToListAsync(cancellationToken: cancel).ConfigureAwait(false);
        foreach (var item in budgets)
        {            
            // The one request value goes to a different column per cover type; any other cover
            // type changes no percent but still recalculates.
            switch (request.CoverType)
            {
                case CoverType.Markup:
                    {
                        item.MarkupPercent = request.MarkupPercent;
                        break;
                    }

                case CoverType.Overhead:
                    {
                        item.Risk1Percent = request.MarkupPercent;
                        break;
                    }

                case CoverType.FixedCost:
                    {
                        item.Risk2Percent = request.MarkupPercent;
                        break;
                    }           
            }

            // Recalculation must follow the percent change so the stored costs match the new
            // percent.
            calculator.BudgetModified(item, directCost);
            ele.Track(item.Calculation);                        
        }

        ele.Track(budgets);
        var result = await ele.SaveChangesAsync(cancel).ConfigureAwait(false);
        // False also when no id matched a priceable, uninvoiced budget, since nothing is saved
        // then.
        return result > 0;
    }
}
