/*
 * Holds a flat list of resources and links them into a parent-to-child graph from relation
 * records, then answers ancestor and descendant queries, edits links and rolls costs upward. The
 * constructor attaches each reachable relation to its parent's Children and sets its
 * RelatedResource, which the lookups by RelatedResource.Id in HasActiveParent, GetAllParents and
 * GetAllChildren depend on. AddRelation and DeleteRelation change Children with list-change
 * notifications turned off. Recalculate sets a calculated resource's UnitCost from its children
 * and then climbs through RecalculateParents, so one change reprices every calculated ancestor,
 * stamping each changed cost with the user id given at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Domain.Custom
{
    public class ResourceTree
    {
        /// <summary>
        /// Recorded as UnitCostChangedByUserId whenever Recalculate changes a unit cost.
        /// </summary>
        private readonly Guid _userId;
        public List<Resource> List { get; }

        public ResourceTree(List<Resource> resources, List<ResourceResourceRelation> relations, Guid userId)
        {
            _userId = userId;
            // List is a new list holding the same Resource objects, so adding to it or removing
            // from it leaves the caller's list unchanged.
            List = resources.ToList();

            // Working copy that the linking loop below empties as it goes.
            var allRelations = relations.ToList();

            // Ids that appear as the child end of at least one relation.
            var children = allRelations.Select(p => p.RelatedResourceId).Distinct().ToArray();

            // Relations whose parent is never a child start at a root: with A->B and B->C only
            // A->B qualifies. These seed the depth-first stack and leave the working set.
            var orphans = new Stack<ResourceResourceRelation>(allRelations.Where(p => !children.Contains(p.ResourceId) ));
            allRelations.RemoveAll(p => !children.Contains(p.ResourceId) );

            // Each pop moves the popped child's own outgoing relations from the working set onto
            // the stack, so each relation is linked at most once even when a resource is reached
            // through several parents; relations reachable from no root, such as a closed cycle,
            // stay unlinked.
            while (orphans.Count > 0)
            {
                var rel = orphans.Pop();
                foreach (var child in allRelations.Where(p=> p.ResourceId == rel.RelatedResourceId).ToArray())
                {
                    orphans.Push(child);
                    allRelations.Remove(child);
                }
                var p1 = List.FirstOrDefault(p => p.Id == rel.ResourceId);
                var p2 = List.FirstOrDefault(p => p.Id == rel.RelatedResourceId);
                // A relation is skipped when either end is missing from List, so a dangling id
                // leaves no broken link; one the loading context already put into Children stays
                // there once.
                if (p1 != null && p2 != null)
                {
                    rel.RelatedResource = p2;
                    if (!p1.Children.Contains(rel))
                        p1.Children.Add(rel);
                }
            }
        }

        /// <summary>
        /// True when an active resource lists resourceId as a direct child; inactive parents count
        /// for nothing, even if they have active parents themselves.
        /// </summary>
        public bool HasActiveParent(Guid resourceId)
        {
            return List.Any(p => p.IsActive &&  p.Children.Any( w => w.RelatedResource.Id == resourceId) );
        }

        /// <summary>
        /// Climbs recursively: for A-&gt;B-&gt;C, GetAllParents(C) returns [B, A], and an ancestor
        /// reached along two paths is listed twice. The recursive call passes no includeItself, so
        /// only the start can be included, and with onlyCalculated a non-calculated parent is
        /// neither returned nor climbed past.
        /// </summary>
        public List<Resource> GetAllParents(Guid resourceId, bool onlyCalculated = false, bool includeItself = false)
        {
            var result = new List<Resource>();

            if (includeItself)
            {
                var item = List.FirstOrDefault(p => p.Id == resourceId && (!onlyCalculated || p.IsCalculated));
                if (item != null)
                {
                    result.Add(item);
                }
            }

            foreach (var item in List.Where(p => (!onlyCalculated || p.IsCalculated) && p.Children.Any(w => w.RelatedResource.Id == resourceId)))
            {
                result.Add(item);
                result.AddRange(GetAllParents(item.Id, onlyCalculated));
            }
            return result;
        }

        /// <summary>
        /// Depth-first pre-order list of descendants: for A-&gt;B-&gt;C, GetAllChildren(A) gives
        /// [B, C]; a shared descendant appears once per path, and an unknown id gives an empty
        /// list.
        /// </summary>
        public List<Resource> GetAllChildren(Guid resourceId)
        {
            var result = new List<Resource>();
            var current = List.FirstOrDefault(p => p.Id == resourceId);
            if (current != null)
            {
                foreach (var child in current.Children)
                {
                    result.Add(child.RelatedResource);
                    result.AddRange(GetAllChildren(child.RelatedResourceId));
                }
            }
            return result;
        }

        /// <summary>
        /// Same walk as GetAllChildren, but it collects the relation records rather than the
        /// resources they point to.
        /// </summary>
        public List<ResourceResourceRelation> GetAllChildrenRelations(Guid resourceId)
        {
            var result = new List<ResourceResourceRelation>();
            var current = List.FirstOrDefault(p => p.Id == resourceId);
            if (current != null)
            {
                foreach (var child in current.Children)
                {
                    result.Add(child);
                    result.AddRange(GetAllChildrenRelations(child.RelatedResourceId));
                }
            }
            return result;
        }

        /// <summary>
        /// Returns null when either resource is not in List; otherwise the new relation gets a
        /// time-ordered version 7 Guid and its RelatedResource already set, so lookups by
        /// RelatedResource.Id see it. Nothing stops a second relation between the same pair.
        /// </summary>
        public ResourceResourceRelation AddRelation(Guid mainId, Guid relId, decimal quantity = 1)
        {
            var main = List.FirstOrDefault(p => p.Id == mainId);
            var rel = List.FirstOrDefault(p => p.Id == relId);

            if (main != null && rel != null)
            {
                var result = new ResourceResourceRelation
                {
                    Id = Guid.CreateVersion7(),
                    ResourceId = mainId,
                    RelatedResourceId = relId,
                    Quantity = quantity,
                    RelatedResource = rel
                };
                // With ListChanged turned off, handlers on Children are not notified of this add;
                // turning it back on afterwards reports nothing about it.
                main.Children.RaiseListChangedEvents = false;
                main.Children.Add(result);
                main.Children.RaiseListChangedEvents = true;
                return result;
            }

            return null;
        }

        /// <summary>
        /// Removes only the first relation from mainId to relId and returns it, or null when the
        /// parent or the link is absent; costs are not recalculated here.
        /// </summary>
        public ResourceResourceRelation DeleteRelation(Guid mainId, Guid relId)
        {
            var main = List.FirstOrDefault(p => p.Id == mainId);
            var rel = main?.Children.FirstOrDefault(p => p.RelatedResourceId == relId);

            if (rel != null)
            {
                main.Children.RaiseListChangedEvents = false;
                main.Children.Remove(rel);
                main.Children.RaiseListChangedEvents = true;
                return rel;
            }
            return null;
        }

        /// <summary>
        /// Matches parents by RelatedResourceId, so relations whose RelatedResource is unset are
        /// still found; a non-calculated parent is skipped and the climb stops there.
        /// </summary>
        public void RecalculateParents(Guid resourceId)
        {
            foreach (var parent in List.Where(p => p.IsCalculated && p.Children.Any(w => w.RelatedResourceId == resourceId)))
            {
                Recalculate(parent);
            }
        }

        public void Recalculate(Guid resourceId)
        {
            var p = List.FirstOrDefault(p => p.Id == resourceId);
            if (p != null && p.IsCalculated)
            {
                Recalculate(p);
            }
        }

        /// <summary>
        /// Every calculated resource with a ProjectId starts its own upward recalculation, so a
        /// shared ancestor is recomputed once per path from each start.
        /// </summary>
        public void RecalculateAllProject()
        {
            foreach (var p in List.Where(p => p.IsCalculated && p.ProjectId.HasValue))
            {
                Recalculate(p);
            }
        }

        /// <summary>
        /// A resource without children keeps its UnitCost but still triggers its parents. Example:
        /// children with TotalCost 40 and 60 give UnitCost 100; if that differs from the tracked
        /// value, the user and local time are recorded.
        /// </summary>
        private void Recalculate(Resource p)
        {
            if (p.Children.Any())
            {
                p.UnitCost = p.Children.Sum(p => p.TotalCost);
                if (p.IsModified(p => p.UnitCost))
                {
                    p.UnitCostChangedByUserId = _userId;
                    p.UnitCostChangedDate = DateTime.Now;
                }
            }
            // This upward recursion carries a change to the top of the tree.
            RecalculateParents(p.Id);
        }


    }
}
