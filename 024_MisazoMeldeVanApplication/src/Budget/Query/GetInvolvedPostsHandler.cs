/*
 * Loads the budget rows that match the request predicate and reports, for each relation kind
 * (invoice, production plan, measurement, tender), the post numbers of budgets that have at least
 * one linked item of that kind. Each row keeps only post nr, chapter path and sequence numbers,
 * plus four existence flags. Rows are grouped per relation, each group is sorted with a
 * project-specific comparer from the injected comparer handler, and only the post numbers are
 * returned. A relation with no budgets gets no key.
 */
using System.Linq.Dynamic.Core;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Budget.Query;

/// <summary>
/// Get a dictionary which indicates how budget items are used in the project.
/// </summary>
public class GetInvolvedPostsHandler : IRequestHandler<GetInvolvedPosts, Dictionary<BudgetRelation, string[]>>
{
    /// <summary>
    /// field
    /// </summary>
    private IApplicationDbContext _db;

    /// <summary>
    /// field
    /// </summary>
    private IRequestHandler<GetBudgetComparer, Domain.Comparers.BudgetComparer> _budgetComparerHandler;

    /// <summary>
    /// Constructor
    /// </summary>
    public GetInvolvedPostsHandler(IApplicationDbContext db, IRequestHandler<GetBudgetComparer, Domain.Comparers.BudgetComparer > budgetComparerHandler)
    {
        _db = db;
        _budgetComparerHandler = budgetComparerHandler;
    }

    /// <inheritdoc />
    public async Task<Dictionary<BudgetRelation, string[]>> Handle(GetInvolvedPosts request, CancellationToken cancel)
    {
        // Only the fields needed for sorting and the result are loaded, and the Any() flags are
        // part of the same query, so related items are not loaded.
        var budgets = await _db.Budget.Where(request.Predicate)
            .Select(c => new
            {
                Budget = new Domain.Entities.Budget
                {
                    PostNr = c.PostNr,
                    ChapterPath = c.ChapterPath,
                    SequenceNr1 = c.SequenceNr1,
                    SequenceNr2 = c.SequenceNr2
                },
                HasInvoices = c.OutgoingInvoiceItem.Any(),
                HasProductionPlans = c.ProductionPlanItem.Any(),
                HasMeasurements = c.MeasurementItem.Any(),
                HasTenders = c.TenderBudgetBudget.Any()
            }).ToListAsync(cancel).ConfigureAwait(false);

        if (budgets.Any())
        {
            // dictionary of information from above query
            var dic = new Dictionary<BudgetRelation, List<Domain.Entities.Budget>>();
            // A budget can land in several lists; an invoiced and measured budget appears under
            // both Invoice and Measurement.
            foreach (var budget in budgets)
            {
                if (budget.HasInvoices)
                {
                    AddBudget(BudgetRelation.Invoice, budget.Budget);
                }
                if (budget.HasProductionPlans)
                {
                    AddBudget(BudgetRelation.ProductionPlan, budget.Budget);
                }
                if (budget.HasMeasurements)
                {
                    AddBudget(BudgetRelation.Measurement, budget.Budget);
                }
                if (budget.HasTenders)
                {
                    AddBudget(BudgetRelation.Tender, budget.Budget);
                }
            }

            // The comparer is requested once per call. Each list is sorted in place before
            // projection, so the returned arrays keep comparer order.
            var comparer = await _budgetComparerHandler.Handle(new GetBudgetComparer(request.ProjectId), cancel).ConfigureAwait(false);
            foreach (var key in dic.Keys)
            {
                dic[key].Sort(comparer);
            }

            // result dictionary BudgetRelation => list of post nr
            var result = dic.ToDictionary(c => c.Key, c => c.Value.Select(e => e.PostNr).ToArray());

            return result;

            // Creates a list on first use, which is why only relations with at least one budget
            // become keys.
            void AddBudget(BudgetRelation relation, Domain.Entities.Budget budget)
            {
                if (!dic.ContainsKey(relation)) dic.Add(relation, []);
                dic[relation].Add(budget);
            }
        }

        // No matching budgets returns an empty dictionary without calling the comparer handler.
        return new Dictionary<BudgetRelation, string[]>();
    }
}
