/*
 * Totals calculation post prices per budget row of one project and returns them keyed by budget
 * id; budgets without calculations get no entry.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetCalculatedPrices(Guid ProjectId) : IRequest<Dictionary<Guid, decimal>>;

public class GetCalculatedPricesHandler(IApplicationDbContext db) : IRequestHandler<GetCalculatedPrices, Dictionary<Guid, decimal>>
{
    public Task<Dictionary<Guid, decimal>> Handle(GetCalculatedPrices request, CancellationToken cancel)
    {
        var pricesQuery = db.Calculation
            .Where(c => c.Budget.ProjectId == request.ProjectId)
            .Select(c => new { c.BudgetId, c.PostPrice })
            .GroupBy(p => p.BudgetId)
            .Select(p => new { Key = p.Key, PostPrice = p.Sum(w => w.PostPrice) })
            .ToDictionaryAsync(p => p.Key, p => p.PostPrice, cancel);

        // The query task is returned unawaited, so it runs to completion when the caller awaits
        // it.
        return pricesQuery;
    }
}
