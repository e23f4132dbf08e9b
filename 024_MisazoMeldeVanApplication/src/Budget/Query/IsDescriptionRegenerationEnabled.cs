/*
 * Decides from a budget's standard whether its descriptions may be regenerated. A missing or
 * custom standard rules it out. Standards beginning with NS3420, in any letter case, need stored
 * work-code JSON. Any other standard requires the budget to have no XmlProjectId.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using Misazo.MeldeVan.Domain.Entities;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record IsDescriptionRegenerationEnabled(IReadonlyBudget Budget) :IRequest<bool>;

public class IsDescriptionRegenerationEnabledHandler(IApplicationDbContext db) : IRequestHandler<IsDescriptionRegenerationEnabled, bool>
{
    public async Task<bool> Handle(IsDescriptionRegenerationEnabled request, CancellationToken cancel)
    {
        // The null-or-empty test runs first, so Standard.Create is never handed an empty value.
        if (string.IsNullOrEmpty(request.Budget.Standard) || Domain.Entities.Standard.Create(request.Budget.Standard).IsCustom)
        {
            return false;
        }
        if (request.Budget.Standard.StartsWith("NS3420", StringComparison.OrdinalIgnoreCase))
        {
            // Only descriptions whose JSON is neither empty nor the bare empty object "{}" count.
            return await db.BudgetDescription
                        .AnyAsync(c => c.BudgetId == request.Budget.Id 
                                        && !string.IsNullOrEmpty(c.JsonWorkCodeText) 
                                        && c.JsonWorkCodeText != "{}", cancel)
                                .ConfigureAwait(false);
        }
        return request.Budget.XmlProjectId == null;
    }
}
