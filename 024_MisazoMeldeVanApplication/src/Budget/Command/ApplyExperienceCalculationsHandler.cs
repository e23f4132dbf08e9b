/*
 * Copies a set of experience calculation lines into each requested budget, building new
 * calculations priced from their resources and linked to new parent ids. Each budget gets its own
 * filtered and ordered copy of the source lines. A source line for the direct-cost resource
 * updates the budget's existing direct-cost calculation instead of adding a row. Resources
 * belonging to another project are fetched or created for this project, which also sets
 * ReloadResourceBank in the result. The resource tree, all calculations and the budgets are
 * tracked and saved in one SaveChangesAsync after every budget is done.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.Budget.Command;

using Resource = Misazo.MeldeVan.Domain.Entities.Resource;

public class ApplyExperienceCalculationsHandler : IRequestHandler<ApplyExperienceCalculations, ApplyExperienceCalculationsResult>
{
    private readonly IApplicationDbContext db;
    private readonly IRequestHandler<GetOrCreateResourcesForCalculations, List<Resource>> getOrCreateResourcesForCalculationsHandler;
    private readonly IRequestHandler<GetOrCreateCopiedTenderResource, Resource> getOrCreateCopiedTenderResourceHandler;
    private readonly IRequestHandler<GetResourceTree, ResourceTree> resourceTreeHandler;

    public ApplyExperienceCalculationsHandler(IApplicationDbContext db, IRequestHandler<GetOrCreateResourcesForCalculations, List<Resource>> getOrCreateResourcesForCalculationsHandler, IRequestHandler<GetOrCreateCopiedTenderResource, Resource> getOrCreateCopiedTenderResourceHandler, IRequestHandler<GetResourceTree, ResourceTree> resourceTreeHandler)
    {
        this.db = db;
        this.getOrCreateResourcesForCalculationsHandler = getOrCreateResourcesForCalculationsHandler;
        this.getOrCreateCopiedTenderResourceHandler = getOrCreateCopiedTenderResourceHandler;
        this.resourceTreeHandler = resourceTreeHandler;
    }

    public async Task<ApplyExperienceCalculationsResult> Handle(ApplyExperienceCalculations request, CancellationToken cancel)
    {
        var result = new ApplyExperienceCalculationsResult();
        // A null or empty id array or calculation list returns an empty result, so
        // ReloadResourceBank stays at its default and nothing is saved.
        if (request.BudgetIds is not { Length: > 0 } || request.Calculations is not { Count: > 0 })
            return result;

        var tree = await resourceTreeHandler.Handle(new GetResourceTree(request.Project.Id), cancel).ConfigureAwait(false);
        var calculator = new BudgetCalculator(request.Project);
        // Budgets that are cost-locked or have no work code are left out. Their calculations are
        // loaded eagerly so the direct-cost line can be found and new lines appended.
        var budgets = await db.Budget.Where(p => request.BudgetIds.Contains(p.Id) && !p.IsCostLocked && !string.IsNullOrEmpty(p.WorkCode)).Include(p => p.Calculation).ToListAsync(cancel).ConfigureAwait(false);
        foreach (var budget in budgets)
        {
            var sourceCalculations = request.Calculations.AsEnumerable();
            if (request.ByProject)
                sourceCalculations = sourceCalculations.Where(p => p.WorkCode.TrimEnd('A') == budget.WorkCode.TrimEnd('A'));
            // False sorts before true, so lines without a parent come first. A child line then
            // usually finds its parent's new id already in oldnewdic. Ties are broken by creation
            // time and then by sequence number.
            var calculations = sourceCalculations
                .OrderBy(p => p.ParentId.HasValue)
                .ThenBy(p => p.CalculationParentId.HasValue)
                .ThenBy(p => p.CalculationCreated)
                .ThenBy(p => p.CalculationSeqNr)
                .ToArray();
            if (calculations.Length == 0)
                continue;

            var oldnewdic = new Dictionary<Guid, Guid>();
            var newCalculations = new List<Calculation>();
            // If the budget has no direct-cost calculation, a source line for the direct-cost
            // resource is not special-cased and is added as a new calculation like any other.
            var directCost = budget.Calculation.FirstOrDefault(p => p.ResourceId == Resource.DirectCostId);
            var i = 0;
            foreach (var expCalc in calculations)
            {
                // The counter also advances for a direct-cost line that is skipped. If that line
                // is first, the first added calculation gets SequenceNr 2.
                i = i + 1;
                if (expCalc.ResourceId == Resource.DirectCostId && directCost != null)
                {
                    directCost.Formula = expCalc.Formula;
                    directCost.Formula2 = expCalc.Formula2;
                    directCost.LossPercent = expCalc.LossPercent;
                    directCost.UnitQuantity = expCalc.UnitQuantity;
                    directCost.Frequency = expCalc.Frequency;
                    directCost.Notes = expCalc.Notes;
                    calculator.CalculationFormulaModified(directCost, budget, true);
                    continue;
                }

                Resource resource;
                if (expCalc.FromTender)
                    resource = await getOrCreateCopiedTenderResourceHandler.Handle(new GetOrCreateCopiedTenderResource(expCalc.ResourceId, request.Project.Id), cancel).ConfigureAwait(false);
                else
                {
                    resource = await db.Resource.Where(c => c.Id == expCalc.ResourceId).FirstOrDefaultAsync(cancel).ConfigureAwait(false);
                    // Predefined resources and resources already in the budget's project are used
                    // as loaded. Others are replaced by a project copy from the handler.
                    if (!Resource.IsPredefined(resource.Id) && resource.ProjectId != budget.ProjectId)
                    {
                        result.ReloadResourceBank = true;
                        var l = await getOrCreateResourcesForCalculationsHandler.Handle(new GetOrCreateResourcesForCalculations(tree, resource, budget.ProjectId, true), cancel).ConfigureAwait(false);
                        // If the handler returns no resources, the calculation keeps pointing at
                        // the resource from the other project.
                        if (l.Count > 0)
                        {
                            tree.Recalculate(l[0].Id);
                            resource = l[0];
                        }
                    }
                }

                var calculation = new Calculation
                {
                    Id = Guid.CreateVersion7(),
                    BudgetId = budget.Id,
                    Resource = resource,
                    ResourceId = resource.Id,
                    ResourceName = resource.NativeName,
                    ResourceShortName = resource.ShortName,
                    ResourceSelfCost = resource.UnitCost,
                    UnitName = resource.UnitName,
                    MarkupPercent = resource.MarkupPercent,
                    VatRate = resource.VatRate,
                    OriginalMarkupPercent = resource.MarkupPercent,
                    Formula = expCalc.Formula,
                    Formula2 = expCalc.Formula2,
                    LossPercent = expCalc.LossPercent,
                    UnitQuantity = expCalc.UnitQuantity,
                    Frequency = expCalc.Frequency,
                    Notes = expCalc.Notes,
                    CalculationGroupId = expCalc.CalculationGroupId ?? request.CalculationGroupId,
                    SequenceNr = i
                };

                // ResourceNotes holds the Notes of the resource's parent, not those of the
                // resource itself.
                if (resource.ParentId != null)
                    calculation.ResourceNotes = await db.Resource.Where(c => c.Id == resource.ParentId.Value).Select(p => p.Notes).FirstOrDefaultAsync(cancel).ConfigureAwait(false);

                if (calculator.IsLocked(budget))
                {
                    calculation.PostPrice = decimal.Zero;
                    calculation.PostPriceUnrounded = decimal.Zero;
                    // Markup becomes the contribution margin as a percentage of post cost. For
                    // example, a margin of 25 on a cost of 200 gives 12.5. A zero cost gives zero
                    // rather than dividing by zero.
                    calculation.MarkupPercent = calculation.PostCost == decimal.Zero ? decimal.Zero : calculation.ContributionMargin / calculation.PostCost * 100;
                }

                // The map is rebuilt for each budget. A repeated CalculationId within one budget's
                // lines makes Add throw.
                oldnewdic.Add(expCalc.CalculationId, calculation.Id);
                if (expCalc.CalculationParentId != null && oldnewdic.TryGetValue(expCalc.CalculationParentId.Value, out var newParentId))
                    calculation.ParentId = newParentId;

                newCalculations.Add(calculation);
            }

            budget.Calculation.AddRange(newCalculations);

            // The budget totals are recalculated once, after all new lines have been added.
            calculator.CalculationsAdded(budget, true);
        }

        db.Track(tree.List);
        db.Track(budgets.SelectMany(p => p.Calculation));
        db.Track(budgets);

        await db.SaveChangesAsync(cancel).ConfigureAwait(false);

        return result;
    }
}
