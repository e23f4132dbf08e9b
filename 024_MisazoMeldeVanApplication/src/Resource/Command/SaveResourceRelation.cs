/*
 * Saves a link between a parent and a child resource inside one database transaction, then pushes
 * changed unit costs into budget calculations. The save handler takes one of three paths: persist
 * a supplied relation, add a relation for a selected child, or soft-delete it for an unselected
 * one. It then recalculates the resource tree and saves every resource in it. For each project
 * resource whose UnitCost changed, it clears the change tracker and runs the update handler. That
 * handler copies the cost or markup into the budget calculation lines that use the resource and
 * reruns BudgetCalculator.
 */
using System.Linq.Expressions;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.Resource.Command
{
    public record SaveResourceRelation(Domain.Entities.Resource Parent, Domain.Entities.Resource Child, ResourceResourceRelation Relation, ResourceTree ResourceTree) : IRequest<bool>;

    public class SaveResourceRelationHandler : IRequestHandler<SaveResourceRelation, bool>
    {
        private IApplicationDbContext db;
        private IRequestHandler<UpdateResourceCalculations> updateResourceCalculations;

        public SaveResourceRelationHandler(IApplicationDbContext db, IRequestHandler<UpdateResourceCalculations> updateResourceCalculations)
        {
            this.db = db;
            this.updateResourceCalculations = updateResourceCalculations;
        }

        public Task<bool> Handle(SaveResourceRelation request, CancellationToken cancel)
        {
            return db.ExecuteInTransactionAsync(async () =>
            {
                // A supplied relation is saved as given, and only the child's parents are
                // recalculated. The parent is not recalculated at the step below.
                if (request.Relation != null && request.Child != null)
                {
                    db.Track(request.Relation);
                    await db.SaveChangesAsync(cancel).ConfigureAwait(false);
                    request.ResourceTree.RecalculateParents(request.Child.Id);
                }
                else if (request.Child != null)
                {
                    if (request.Child.Selected)
                    {
                        // AddRelation can return null, in which case nothing is tracked or saved
                        // on this path.
                        var relation = request.ResourceTree.AddRelation(request.Parent.Id, request.Child.Id, 1m);
                        if (relation != null)
                        {
                            db.Track(relation);
                            await db.SaveChangesAsync(cancel).ConfigureAwait(false);
                        }
                    }
                    else
                    {
                        var relation = request.ResourceTree.DeleteRelation(request.Parent.Id, request.Child.Id);

                        if (relation != null)
                        {
                            await db.SoftDeleteAsync<ResourceResourceRelation>(relation.Id, cancel).ConfigureAwait(false);

                            // Once the parent has no children left, it is no longer flagged as
                            // calculated.
                            if (request.Parent.Children.Count == 0)
                                request.Parent.IsCalculated = false;
                        }

                    }
                }

                if (request.Relation == null)
                    request.ResourceTree.Recalculate(request.Parent.Id);

                // The changed project resources are collected before the tree is tracked and
                // saved, so the list reflects this request's recalculation.
                var list = request.ResourceTree.List.FindAll(p => p.ProjectId != null && p.IsModified(c => c.UnitCost));
                db.Track(request.ResourceTree.List);
                await db.SaveChangesAsync(cancel).ConfigureAwait(false);

                foreach (var item in list)
                {
                    // Each update starts with an empty tracker, so the project and budgets it
                    // loads are not mixed with entities tracked earlier in this transaction.
                    db.ClearChangeTracker();
                    await updateResourceCalculations.Handle(new UpdateResourceCalculations(item, true, false), cancel).ConfigureAwait(false);
                }

                // Returns true only when at least one project resource's unit cost changed and its
                // budgets were processed.
                return list.Count > 0;
            });
        }
    }

    /// <summary>
    /// When both flags are set, only the cost is copied, because UpdateCost is checked first.
    /// </summary>
    public record UpdateResourceCalculations(Domain.Entities.Resource Resource, bool UpdateCost, bool UpdateMarkup) : IRequest;

    public class UpdateResourceCalculationsHandler : IRequestHandler<UpdateResourceCalculations>
    {
        private IApplicationDbContext db;

        public UpdateResourceCalculationsHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public async Task Handle(UpdateResourceCalculations request, CancellationToken cancel)
        {
            // A resource without a ProjectId, or whose project is not found, leaves the budgets
            // untouched.
            var project = request.Resource.ProjectId == null ? null : await db.Project.FirstOrDefaultAsync(p => p.Id == request.Resource.ProjectId, cancel).ConfigureAwait(false);
            if (project == null)
                return;

            var calculator = new BudgetCalculator(project);

            // Only budgets with at least one line using the resource are loaded, but all of their
            // calculation lines are included.
            foreach (var budget in await db.Budget.Where(c => c.ProjectId == project.Id && c.Calculation.Any(e => e.ResourceId == request.Resource.Id)).Include(c => c.Calculation).ToListAsync(cancel).ConfigureAwait(false))
            {
                // In a locked budget, only cost updates are applied, so markup-only changes are
                // skipped there.
                if (request.UpdateCost || !project.IsBudgetLocked)
                {
                    foreach (var cal in budget.Calculation)
                    {
                        var modified = false;

                        if (cal.ResourceId == request.Resource.Id)
                        {
                            if (request.UpdateCost)
                            {
                                // For example, with UnitCost 12.5 and ResourceSelfCost 10, the
                                // line gets 12.5 and is recalculated. Equal values only refresh
                                // UnitName.
                                if (cal.ResourceSelfCost != request.Resource.UnitCost)
                                {
                                    cal.ResourceSelfCost = request.Resource.UnitCost;
                                    modified = true;
                                }
                            }
                            else if (request.UpdateMarkup)
                            {
                                if (cal.MarkupPercent != request.Resource.MarkupPercent)
                                {
                                    cal.MarkupPercent = request.Resource.MarkupPercent;
                                    // The original markup is reset to the new value as well.
                                    cal.OriginalMarkupPercent = request.Resource.MarkupPercent;
                                    modified = true;
                                }
                            }

                            cal.UnitName = request.Resource.UnitName;
                            if (modified)
                            {
                                calculator.CalculationModified(cal, budget);
                            }
                        }
                    }

                    // Every budget that passes the check is tracked, even when none of its lines
                    // changed.
                    db.Track(budget.Calculation);
                    db.Track(budget);
                }
            }

            // All budget changes are written in one save.
            await db.SaveChangesAsync(cancel).ConfigureAwait(false);
        }
    }
}
