/*
 * Builds the list of budget lines for one tender, merging rows already stored for it with the
 * project's current budgets and risks. Stored rows that point to a budget or risk get the matching
 * current entity attached and are marked selected. Budgets and active risks that no stored row
 * claims become new, unselected rows with fresh ids. Each loaded set has AcceptChanges(false)
 * called on it before any of its entities are changed.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Tender.Query;

public class GetTenderBudgetsHandler : IRequestHandler<GetTenderBudgets, List<TenderBudget>>
{
    public GetTenderBudgetsHandler(IApplicationDbContext db, ITextConverter textConverter)
    {
        _db = db;
        _textConverter = textConverter;
    }

    public async Task<List<TenderBudget>> Handle(GetTenderBudgets request, CancellationToken cancel)
    {
        // SingleAsync throws when no tender or more than one has the requested id.
        var tender = await _db.Tender
            .Where(c => c.Id == request.TenderId)
            .Select(c => new
            {
                c.Id,
                c.ProjectId,
                c.AdditionId
            })
            .SingleAsync(cancel).ConfigureAwait(false);
        var budgetTenders = await _db.TenderBudget.Where(c => c.TenderId == tender.Id && (c.BudgetId != null||c.RiskId!=null))
            .Include(p => p.DescriptionText)
            .ToListAsync(cancel).ConfigureAwait(false);

        budgetTenders.AcceptChanges(false);
        // Only budgets of the tender's project and addition whose ExpiredRevNr is null are loaded.
        // Only the plain description is projected, so each budget gets a new Text holding just
        // Plain.
        var dic = (await _db.Budget
                .Where(c => c.ProjectId == tender.ProjectId && c.ExpiredRevNr == null && c.AdditionId==tender.AdditionId)
                .Select(p => new { Budget = p, DescriptionPlain = p.DescriptionText.Plain })
                .ToListAsync(cancel).ConfigureAwait(false))
            .Select(p =>
            {
                p.Budget.DescriptionText = new Text() { Plain = p.DescriptionPlain };
                return p.Budget;
            }).ToDictionary(c => c.Id);
        dic.Values.AcceptChanges(false);
        var activeRisks = await _db.Risk.ToListAsync(cancel).ConfigureAwait(false);
        var dicRisk =    activeRisks.ToDictionary(c => c.Id);
        dicRisk.Values.AcceptChanges(false);
        // Budget ids of calculations related to this tender; a matched row whose budget is in this
        // list gets SelectionDisabled set.
        var budgetIdsDisabled =await _db.TenderCalculationRelation
            .Where(p => p.TenderId == tender.Id)
            .Select(p => p.Calculation.BudgetId).ToListAsync(cancel).ConfigureAwait(false);
        foreach (var tenderBudget in budgetTenders)
        {
            if (tenderBudget.BudgetId.HasValue)
            {
                if (dic.TryGetValue(tenderBudget.BudgetId.Value, out var c))
                {
                    tenderBudget.Budget = c;
                    // Removing each matched budget leaves in dic only budgets with no stored row.
                    // Example: stored rows for budgets A and B, current budgets B and C: B is
                    // attached, and C remains to get a new row.
                    dic.Remove(tenderBudget.BudgetId.Value);
                    tenderBudget.SelectionDisabled = budgetIdsDisabled.Contains(tenderBudget.BudgetId.Value);
                }
            }

            if (tenderBudget.RiskId.HasValue)
            {
                if (dicRisk.TryGetValue(tenderBudget.RiskId.Value, out var risk))
                {
                    tenderBudget.Risk = risk;
                    dicRisk.Remove(tenderBudget.RiskId.Value);
                }
            }

            tenderBudget.Selected = true;
        }

        // Drops stored rows whose budget is no longer current, such as A in the example above.
        // Risk rows with an unmatched risk are kept.
        budgetTenders.RemoveAll(p => p.BudgetId.HasValue && p.Budget == null);
        foreach (var budget in dic.Values)
        {
            var newTenderBudget = new TenderBudget()
            {
                Id = Guid.CreateVersion7(),
                TenderId = tender.Id,
                Budget = budget,
                BudgetId = budget.Id,
                SourceBudgetId = budget.Id,
                PostNr = budget.PostNr,
                PostId = budget.PostId,
                WorkCode = budget.WorkCode,
                RequestedQuantity = budget.Quantity,
                RequestedUnitName = budget.UnitName,
                DescriptionText = new Text() { Id = Guid.CreateVersion7(), Plain = budget.DescriptionText?.Plain }
            };
            // Keeps the foreign key equal to the id of the new description text.
            newTenderBudget.DescriptionTextId = newTenderBudget.DescriptionText.Id;
            budgetTenders.Add(newTenderBudget);
        }

        var activeRisksList = dicRisk.Values.Where(p => p.IsActive).ToArray();
        if (activeRisksList.Length > 0)
        {
            foreach (var risk in activeRisksList)
            {
                var newTenderBudget = new TenderBudget()
                {
                    Id = Guid.CreateVersion7(),
                    TenderId = tender.Id,
                    Risk = risk,
                    RiskId = risk.Id,
                    PostNr = risk.PostNr,
                    RequestedQuantity = 1,
                                    RequestedUnitName = risk.UnitName??string.Empty,
                    DescriptionText = new Text() { Id = Guid.CreateVersion7(), Plain = risk.NativeName ,Rtf = _textConverter.PlainToRtf(risk.NativeName)}
                };
                newTenderBudget.DescriptionTextId = newTenderBudget.DescriptionText.Id;
                budgetTenders.Add(newTenderBudget);
            }
        }

        // New rows are created in memory only and are not added to the context here.
        return budgetTenders;
    }

    private IApplicationDbContext _db;
    private ITextConverter _textConverter;
}
