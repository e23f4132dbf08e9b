/*
 * Saves one resource, together with the calculated parents in its resource tree, inside one
 * transaction. A new resource first gets an id and fixed defaults. When the unit, the markup
 * percent or the unit cost changed, the resource and its saved parents are passed to the injected
 * UpdateResourceCalculations handler, which is called directly rather than through the mediator.
 * The returned flag tells the caller whether that recalculation ran.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Mapster;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

#nullable disable

namespace Misazo.MeldeVan.Application.Resource.Command
{
    /// <summary>
    /// ProjectId is read only by the changed-cost check below.
    /// </summary>
    public record SaveResource(Domain.Entities.Resource Resource, Domain.Custom.ResourceTree ResourceTree, Guid? ProjectId, Guid? BankId) : IRequest<bool>;

    public class SaveResourceHandler : IRequestHandler<SaveResource, bool>
    {
        private IApplicationDbContext dbi;
        private IUser dbj;
        private IRequestHandler<UpdateResourceCalculations> dbk;

        public SaveResourceHandler(IApplicationDbContext db, IUser user, IRequestHandler<UpdateResourceCalculations> handler)
        {
            dbi = db;
            dbj = user;
            dbk = handler;
        }

        public async Task<bool> Handle(SaveResource request, CancellationToken cancel)
        {
            var added = request.Resource.Id == Guid.Empty;
            bool updateCalculations = false;
            bool reloadBudget = false;
            // The three flags are read once, before any Track or save, and decide both the tree
            // update and the recalculation arguments.
            var unitCostModified = request.Resource.IsModified(c => c.UnitCost);
            var unitModified = request.Resource.IsModified(c => c.UnitName);
            var markupPercentModified = request.Resource.IsModified(c => c.MarkupPercent);
            // All saves and recalculations share this transaction, so a failure in any of them
            // escapes the method.
            await dbi.ExecuteInTransactionAsync(async () =>
            {
                if (added)
                {
                    // Defaults for a new resource: active, bankable, not a calculation resource,
                    // costed by unit cost.
                    request.Resource.Id = Guid.CreateVersion7();
                    request.Resource.IsActive = true;
                    request.Resource.IsCalculationResource = false;
                    request.Resource.IsBankable = true;
                    request.Resource.CostMethodCode = CostMethodCode.UnitCost;
                }
                if (request.Resource.IsModified(c => c.IsMarkupPercentInherited))
                {
                    // Runs before the resource is tracked or saved, so it works from the request
                    // values.
                    await dbk.Handle(new UpdateResourceCalculations(request.Resource, false, true), cancel).ConfigureAwait(false);
                }

                // True only when a ProjectId is given, the resource belongs to that project and
                // its UnitCost is flagged modified; with a null ProjectId it is always false.
                Predicate<Domain.Entities.Resource> queryChangedCost = p => request.ProjectId != null
                                                                            && p.ProjectId == request.ProjectId
                                                                            && p.IsModified(c => c.UnitCost);

                // Recalculate project that the resource belongs to
                if (unitModified || markupPercentModified)
                {
                    updateCalculations = true;
                    dbi.Track(request.Resource);
                    await dbi.SaveChangesAsync();
                }
                else if (unitCostModified || queryChangedCost(request.Resource))
                {
                    updateCalculations = true;
                }

                // A unit cost change is carried into the calculated parents in the tree, which are
                // saved with the resource.
                if (unitCostModified)
                    request.ResourceTree.RecalculateParents(request.Resource.Id);
                // Collects every other tree node with a modified UnitCost, including nodes changed
                // by RecalculateParents just above.
                var parents = request.ResourceTree.List.FindAll(p => p.Id != request.Resource.Id && p.IsModified(c => c.UnitCost));

                // The resource itself is saved whatever changed.
                dbi.Track(request.Resource);
                dbi.Track(parents);
                await dbi.SaveChangesAsync(cancel).ConfigureAwait(false);

                if (updateCalculations)
                {
                    // The resource is recalculated first. Each saved parent follows with a unit
                    // cost change and no markup change.
                    await dbk.Handle(new UpdateResourceCalculations(request.Resource, unitCostModified, markupPercentModified), cancel).ConfigureAwait(false);
                    foreach (var parent in parents)
                        await dbk.Handle(new UpdateResourceCalculations(parent, true, false), cancel).ConfigureAwait(false);
                    reloadBudget = true;
                    // Reset after the recalculation has run, although the flag is local and not
                    // read again.
                    updateCalculations = false;
                }
            }).ConfigureAwait(false);
            // True only when a recalculation ran, telling the caller to reload the budget.
            return reloadBudget;
        }
    }
}
