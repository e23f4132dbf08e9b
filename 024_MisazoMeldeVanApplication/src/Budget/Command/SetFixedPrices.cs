using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using MediatR;
#pragma warning disable CS1591

// ReSharper disable once CheckNamespace
namespace Misazo.MeldeVan.Application.Budget.Command;

public record SetFixedPrices
    (Guid ProjectId, bool IsPriceFixed) : IRequest<bool>;

/// <summary>
/// Switches fixed prices for a project and returns the value that was set.
/// </summary>
public class SetFixedPricesHandler(IApplicationDbContext db) : IRequestHandler<SetFixedPrices, bool>
{
    public async Task<bool> Handle(SetFixedPrices request, CancellationToken cancel)
    {
        // Single throws when the project has no budget row or has several, so the flag is never
        // set silently on nothing.
        var budgetProject = db.BudgetProject.Single(p => p.ProjectId == request.ProjectId);
        budgetProject.IsPriceFixed = request.IsPriceFixed;
        db.Track(budgetProject);
        await db.SaveChangesAsync(cancel).ConfigureAwait(false);
        return request.IsPriceFixed;
    }
}
