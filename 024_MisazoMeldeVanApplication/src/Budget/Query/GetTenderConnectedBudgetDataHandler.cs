/*
 * Returns two sets for a project, leaving out tenders whose status is Rejected. The first set
 * holds each budget id linked to a tender through TenderBudget. The second comes from
 * tender–calculation relations and groups calculation ids by their (budget, tender) pair. Both
 * queries are loaded into lists before any set is built, so the second grouping happens in memory.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Budget.Query;

public class GetTenderConnectedBudgetDataHandler : IRequestHandler<
    GetTenderConnectedBudgetData,
    (HashSet<Guid> tendersThatHaveBudgets, HashSet<(Guid BudgetId, Guid TenderId, Guid[] CalcIdsInBudgetInTender)> relatedBudgetsWithTender)>
{
    readonly IApplicationDbContext Ctx;
    public GetTenderConnectedBudgetDataHandler(IApplicationDbContext db)
    {
        Ctx = db;
    }

    public async Task<(HashSet<Guid> tendersThatHaveBudgets, HashSet<(Guid BudgetId, Guid TenderId, Guid[] CalcIdsInBudgetInTender)> relatedBudgetsWithTender)> Handle(
        GetTenderConnectedBudgetData request, CancellationToken cancel)
    {
        // The HasValue filter keeps BudgetId.Value from failing on null, and grouping by that
        // value then keeping the keys yields each budget id once, even when it is linked to
        // several tenders.
        var tbWithBudgetIds = await Ctx.TenderBudget
            .Where(c => c.Tender.ProjectId == request.ProjectId &&
                        c.BudgetId.HasValue &&
                        c.Tender.TenderStatus != TenderStatus.Rejected)
            .GroupBy(c => c.BudgetId.Value)
            .Select(g => g.Key)
            .ToListAsync(cancel).ConfigureAwait(false);

        var tb = await Ctx.TenderCalculationRelation
            .Where(p => p.Tender.ProjectId == request.ProjectId && p.Tender.TenderStatus != TenderStatus.Rejected)
            .Select(p => new
            {
                p.Calculation.Id,
                p.Calculation.BudgetId,
                p.TenderId
            })
            .ToListAsync(cancel).ConfigureAwait(false);

        var tIds = tbWithBudgetIds.ToHashSet();

        // Rows (c1,b1,t1), (c2,b1,t1) and (c3,b2,t1) become (b1,t1,[c1,c2]) and (b2,t1,[c3]).
        var bId = tb.GroupBy(p => new { p.BudgetId, p.TenderId })
            .Select(p => (p.Key.BudgetId, p.Key.TenderId, p.Select(w => w.Id).ToArray()))
            .ToHashSet();

        return (tIds, bId);
    }
}
