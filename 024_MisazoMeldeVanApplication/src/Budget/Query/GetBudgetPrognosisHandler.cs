/*
 * Builds a budget prognosis for one project from three queries: the project's additions that have
 * no child additions, the latest outgoing invoice item per budget, and the project's budgets. A
 * budget is kept when it has no addition or its addition is one of those childless ones. Each row
 * is then filled in memory. Addition name and status come from the addition lookup. If the budget
 * has been invoiced, the latest invoice item's figures replace the budget's own.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using static Misazo.MeldeVan.Domain.Entities.Budget;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Budget.Query;

using Misazo.MeldeVan.Domain.Entities;

public class GetBudgetPrognosisHandler : IRequestHandler<GetBudgetPrognosis, List<Prognosis>>
{
    private IApplicationDbContext _db;

    public GetBudgetPrognosisHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<List<Prognosis>> Handle(GetBudgetPrognosis request, CancellationToken cancel)
    {
        // Only additions without children count, and only the columns needed later are loaded.
        var activeAdditions = await _db.Addition.Where(c => c.ProjectId == request.ProjectId && !c.InverseParent.Any())
            .Select(p => new Addition() { Id = p.Id, Number = p.Number, Name = p.Name, AdditionStatus = p.AdditionStatus, AdditionType = p.AdditionType }).ToListAsync(cancel).ConfigureAwait(false);
        var additionByIds = activeAdditions.ToDictionary(p => p.Id, p => p);

        // Groups items by budget and keeps the item whose invoice has the highest SequenceNr. For
        // example, with invoices 1, 2 and 3 it keeps the item from invoice 3. Since there is one
        // group per BudgetId, the dictionary below gets no duplicate keys.
        var invoiceItemByBudgets = await _db.OutgoingInvoiceItem.Where(p => p.OutgoingInvoice.ProjectId == request.ProjectId)
            .GroupBy(p => p.BudgetId).Select(p => p.OrderByDescending(w => w.OutgoingInvoice.SequenceNr).First()).ToListAsync(cancel).ConfigureAwait(false);
        var invoideItemsByIds = invoiceItemByBudgets.ToDictionary(p => p.BudgetId, p => p);

        var addIds = additionByIds.Keys.ToArray();

        // Budget = p keeps the entity so the loop can match it by AdditionId and Id.
        var prognoses = await _db.Budget.Where(p => p.ProjectId == request.ProjectId
            && (p.AdditionId == null || addIds.Contains(p.AdditionId.Value)))
            .Where(IsNotOptAltExpExpr)
            .Select(p => new Prognosis
            {
                PostNr = p.PostNr,
                BudgetDescription = p.DescriptionText.Plain,
                OriginalQuantity = p.Quantity,
                UnitName = p.UnitName,
                OriginalUnitPrice = p.UnitPrice,
                OriginalPostPrice = p.PostPrice,
                Budget = p,
            }).ToListAsync(cancel).ConfigureAwait(false);
        foreach(var pro in prognoses)
        {
            if (pro.Budget.AdditionId.HasValue)
            {
                // The query above only admits additions from addIds, so this lookup finds a match
                // for every budget that has an AdditionId.
                if (additionByIds.TryGetValue(pro.Budget.AdditionId.Value, out var add))
                {
                    pro.AdditionName = add.Fullname;
                    pro.AdditionStatus = add.AdditionStatus;
                }
            }

            // The Total fields are set only here, so budgets that have never been invoiced keep
            // their default totals.
            if (invoideItemsByIds.TryGetValue(pro.Budget.Id, out var oii))
            {
                pro.PostNr = oii.PostNr;
                pro.BudgetDescription = oii.BudgetDescription;
                pro.OriginalQuantity = oii.OriginalQuantity;
                pro.UnitName = oii.UnitName;
                pro.OriginalUnitPrice = oii.OriginalUnitPrice;
                pro.OriginalPostPrice = oii.OriginalPostPrice;
                pro.TotalQuantity = oii.TotalQuantity;
                pro.TotalPostPrice = oii.TotalPostPrice;
                pro.TotalPercent = oii.TotalPercent;
            }
        }
        return prognoses;
    }
}
