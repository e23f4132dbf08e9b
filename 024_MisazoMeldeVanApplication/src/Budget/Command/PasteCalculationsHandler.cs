/*
 * Pastes copied calculation lines into a target budget and saves them. Each source line is cloned
 * with a new id and the target budget id. Parents are handled before children, so a child's parent
 * id can be remapped through a source-to-clone dictionary. Price-request lines are rebuilt against
 * a resource from the tender-resource handler. A pasted direct-cost line overwrites the budget's
 * existing one when there is one. When the source budget lies outside the target project,
 * non-predefined resources are resolved into it and the result asks for a resource bank reload.
 * Finally the new lines are sequenced, added, recalculated, tracked and saved.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Application.Budget.Command;

public class PasteCalculationsHandler : IRequestHandler<PasteCalculations, PasteCalculationsResult>
{
    private readonly IApplicationDbContext db;
    /// <summary>
    /// Resolves a resource into the target project; only the first resource it returns is used
    /// below.
    /// </summary>
    private readonly IRequestHandler<GetOrCreateResourcesForCalculations, List<Domain.Entities.Resource>> getOrCreateResourcesForCalculationsHandler;
    /// <summary>
    /// Supplies the resource that a price-request line is re-pointed to.
    /// </summary>
    private readonly IRequestHandler<GetOrCreateCopiedTenderResource, Domain.Entities.Resource> getOrCreateCopiedTenderResourceHandler;

    public PasteCalculationsHandler (
        IApplicationDbContext db,
        IRequestHandler<GetOrCreateResourcesForCalculations, List<Domain.Entities.Resource>> getOrCreateResourcesForCalculationsHandler,
        IRequestHandler<GetOrCreateCopiedTenderResource, Domain.Entities.Resource> getOrCreateCopiedTenderResourceHandler
    ) {
        this.db = db;
        this.getOrCreateResourcesForCalculationsHandler = getOrCreateResourcesForCalculationsHandler;
        this.getOrCreateCopiedTenderResourceHandler = getOrCreateCopiedTenderResourceHandler;
    }

    public async Task<PasteCalculationsResult> Handle(PasteCalculations request, CancellationToken cancel)
    {
        PasteCalculationsResult result = new PasteCalculationsResult();

        // Nothing to paste: the default result (no reload) is returned without touching the
        // database.
        if (request.Budget == null || request.Calculations == null || !request.Calculations.Any())
        {
            return result;
        }

        BudgetCalculator calculator = new BudgetCalculator(request.Project);
        // Only the first pasted line's budget is checked. If no budget with that id belongs to the
        // target project, the whole paste counts as cross-project; for example, lines from a
        // project A budget pasted into a project B budget give true.
        bool copyingAcrossBudgets = !await db.Budget.AnyAsync(c => c.Id == request.Calculations[0].BudgetId && c.ProjectId == request.Budget.ProjectId, cancel).ConfigureAwait(false);
        bool cloneResources = copyingAcrossBudgets;
        // Maps each source calculation id to its clone's id, so that children can be re-parented.
        Dictionary<Guid, Guid> calcDic = new Dictionary<Guid, Guid>();
        List<Domain.Entities.Calculation> newCalcs = new List<Domain.Entities.Calculation>();
        // Caches resolved resources by source resource id, so each resource is fetched and
        // resolved once per paste.
        Dictionary<Guid, Domain.Entities.Resource?> resDic = new Dictionary<Guid, Domain.Entities.Resource?>();
        // The target budget's existing direct-cost line, if any; a pasted direct-cost line is
        // merged into it rather than added.
        Calculation? directCost = request.Budget.Calculation.FirstOrDefault(p => p.ResourceId == Domain.Entities.Resource.DirectCostId);

        // Sorting on HasValue puts lines without a parent (false) before lines with one (true).
        // Root clones are therefore in calcDic before their children look them up, while deeper
        // levels keep the input order.
        foreach (Calculation fromCalc in request.Calculations.OrderBy(p => p.ParentId.HasValue)) // process parents first
        {
            // Price-request lines skip resource cloning and are always added as new lines.
            if (fromCalc.IsPriceRequest)
            {
                Domain.Entities.Resource toResource = await getOrCreateCopiedTenderResourceHandler.Handle(new GetOrCreateCopiedTenderResource(fromCalc.ResourceId, request.Project.Id), cancel).ConfigureAwait(false);
                Calculation clone = fromCalc.Clone();
                clone.MarkAsAdded();
                clone.Id = Guid.CreateVersion7();
                clone.BudgetId = request.Budget.Id;
                // Price-request clones are never added to calcDic, so a line whose parent is a
                // price request gets no parent.
                clone.ParentId = fromCalc.ParentId.HasValue && calcDic.TryGetValue(fromCalc.ParentId.Value, out Guid priceParentId) ? priceParentId : null;
                // The clone becomes an ordinary line, priced from the tender resource's unit cost
                // and carrying its names.
                clone.IsPriceRequest = false;
                clone.ResourceSelfCost = toResource.UnitCost;
                clone.ResourceId = toResource.Id;
                clone.ResourceName = toResource.NativeName;
                clone.ResourceShortName = toResource.ShortName;
                // For a predefined group, or no group, the clone keeps the group id copied from
                // the source.
                if (request.Group != null && !request.Group.IsPredefined)
                {
                    clone.CalculationGroupId = request.Group.Id;
                }
                newCalcs.Add(clone);
                continue;
            }

            // if paster exists DC, we want to paste the copied DC, not add a new DC
            if (directCost != null && fromCalc.ResourceId == Domain.Entities.Resource.DirectCostId)
            {
                // Copies pricing and text fields onto the existing line, keeping its id, parent
                // and resource, then recalculates it against the budget.
                directCost.Formula = fromCalc.Formula;
                directCost.Formula2 = fromCalc.Formula2;
                directCost.Frequency = fromCalc.Frequency;
                directCost.LossPercent = fromCalc.LossPercent;
                directCost.MarkupPercent = fromCalc.MarkupPercent;
                directCost.Notes = fromCalc.Notes;
                directCost.OriginalMarkupPercent = fromCalc.OriginalMarkupPercent;
                directCost.PostCost = fromCalc.PostCost;
                directCost.PostPrice = fromCalc.PostPrice;
                directCost.PostPriceUnrounded = fromCalc.PostPriceUnrounded;
                directCost.ResourceNotes = fromCalc.ResourceNotes;
                directCost.ResourceQuantity = fromCalc.ResourceQuantity;
                directCost.ResourceSelfCost = fromCalc.ResourceSelfCost;
                directCost.UnitName = fromCalc.UnitName;
                directCost.UnitQuantity = fromCalc.UnitQuantity;
                directCost.VatRate = fromCalc.VatRate;
                calculator.CalculationModified(directCost, request.Budget);
                continue;
            }

            Domain.Entities.Calculation toCalc = fromCalc.Clone();
            toCalc.MarkAsAdded();
            toCalc.Id = Guid.CreateVersion7();
            toCalc.BudgetId = request.Budget.Id;
            if (request.Group != null && !request.Group.IsPredefined)
            {
                toCalc.CalculationGroupId = request.Group.Id;
            }
            // A parent missing from calcDic, because it was not pasted or was merged into the
            // direct cost, leaves the clone at the root.
            toCalc.ParentId = fromCalc.ParentId.HasValue && calcDic.TryGetValue(fromCalc.ParentId.Value, out Guid parentId) ? parentId : null;
            // TryAdd ignores a duplicate source id and keeps the first mapping.
            calcDic.TryAdd(fromCalc.Id, toCalc.Id);

            // if copying budgets from another project, we need to copy resources
            if (cloneResources && !Domain.Entities.Resource.IsPredefined(toCalc.ResourceId))
            {
                // Set for every cross-project line with a non-predefined resource, even when
                // resolution returns nothing.
                result.ReloadResourceBank = true;
                if (!resDic.ContainsKey(toCalc.ResourceId)) {
                    //? NOTE: We cannot pass these in from the caller because the object graph is not complete (indeed, copying it outside of writes hangs the server process)
                    Domain.Entities.Resource fromResource = await db.Resource.Where(p => p.Id == toCalc.ResourceId).Include(p => p.Parent).SingleAsync(cancel).ConfigureAwait(false);
                    List<Domain.Entities.Resource> ensureExists = await getOrCreateResourcesForCalculationsHandler.Handle(new GetOrCreateResourcesForCalculations(request.ResourceTree, fromResource.Parent ?? fromResource, request.Budget.ProjectId, true), cancel).ConfigureAwait(false);
                    if (ensureExists.Count > 0) {
                        // Recalculates the tree from the resolved resource before it is cached for
                        // later lines.
                        request.ResourceTree.Recalculate(ensureExists[0].Id);
                        resDic.Add(toCalc.ResourceId, ensureExists[0]);
                    }
                }
                // If the handler returned nothing, the line keeps its original resource id and
                // cost.
                if (resDic.TryGetValue(toCalc.ResourceId, out Domain.Entities.Resource? res))
                {
                    toCalc.ResourceSelfCost = res.UnitCost;
                    toCalc.ResourceId = res.Id;
                }
            }
            newCalcs.Add(toCalc);
        }
        // Sequences only the new lines; the merged direct-cost line is not in this list.
        BudgetCalculator.SetCalculationSequence(newCalcs, true);
        request.Budget.Calculation.AddRange(newCalcs);
        calculator.CalculationsAdded(request.Budget, true);
        // Tracks the resource tree so that resources created or recalculated during resolution are
        // saved in the same SaveChangesAsync call as the budget.
        db.Track(request.ResourceTree.List);
        db.Track(request.Budget);
        db.Track(request.Budget.Calculation);
        await db.SaveChangesAsync(cancel).ConfigureAwait(false);
        return result;
    }
}
