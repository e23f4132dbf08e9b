/*
 * Maps a source resource onto the current project and then does the same, recursively, for the
 * resources it is made of. Each call picks or builds one target. That target is the source itself
 * when the source is predefined or already in the project. Otherwise it is a same-named copy when
 * the source has another ProjectId, or a project child when the source is global. New copies are
 * appended to the shared ResourceTree list, so later lookups and recursive calls reuse them
 * instead of cloning again. Every call level stamps and tracks its target, links a new copy to its
 * sub-resources and saves.
 */
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Application.Resource.Command;

public class GetOrCreateResourcesForCalculationsHandler : IRequestHandler<GetOrCreateResourcesForCalculations, List<Domain.Entities.Resource>>
{
    IApplicationDbContext db;
    IUser user;

    public GetOrCreateResourcesForCalculationsHandler(IApplicationDbContext db, IUser user)
    {
        this.db   = db;
        this.user = user;
    }

    public async Task<List<Domain.Entities.Resource>> Handle(GetOrCreateResourcesForCalculations request, CancellationToken cancel)
    {
        var result   = new List<Domain.Entities.Resource>();
        var useSource = false;
        var source   = request.Source;

        // 1. Source is a child outside the project - use its parent
        if (source.ParentId != null && source.ProjectId != request.ProjectId)
        {
            // The parent is looked up in the shared tree list; if it is not there, the child
            // itself is kept and falls through to the cases below.
            source = request.ResourceTree.List.FirstOrDefault(p => p.Id == source.ParentId) ?? source;
        }
        
        // 2. Source is predefined or already belongs to the project - skip cloning
        Domain.Entities.Resource target;
        if (Domain.Entities.Resource.IsPredefined(source.Id) || source.ProjectId == request.ProjectId)
        {
            target = source;
        }
        
        // 3. Source is in a group (ProjectId is not null) - clone into the project
        else if (source.ProjectId != null)
        {
            // Matching is by name only, so a copy made by an earlier call in the same request is
            // reused, and two sources with one name share one project copy.
            target = request.ResourceTree.List.FirstOrDefault(p => p.ProjectId == request.ProjectId && p.Name == source.Name);
            if (target == null)
            {
                target = source.Clone();
                target.Id                      = Guid.CreateVersion7();
                target.MarkAsAdded();
                target.ProjectId = request.ProjectId;
                target.CreatedByUserId         = user.Id;
                target.ModifiedByUserId        = null;
                target.UnitCostChangedByUserId = null;
                target.Children.Clear();
                useSource = true;
                request.ResourceTree.List.Add(target);
            }
        }
        
        // 4. Source is global and does not have any children - create relative child for it
        else
        {
            // A global source is matched to its project copy through ParentId rather than name, so
            // a renamed project child is still found.
            target = request.ResourceTree.List.FirstOrDefault(p => p.ParentId == source.Id && p.ProjectId == request.ProjectId);
            if (target == null)
            {
                useSource = true;
                target    = source.Clone();
                target.Id                      = Guid.CreateVersion7();
                target.MarkAsAdded();
                target.ProjectId  = request.ProjectId;
                target.ParentId   = source.Id;
                target.CreatedByUserId         = user.Id;
                target.ModifiedByUserId        = null;
                target.UnitCostChangedByUserId = null;
                target.Parent     = source;
                target.IsActive   = true;
                target.Children.Clear();
                request.ResourceTree.List.Add(target);
                // The global source is stamped and tracked here, because it has just gained a new
                // child.
                source.LastUsedDate = DateTime.Now;
                db.Track(source);
            }
        }

        // Predefined resources are never stamped or tracked, whichever case produced them.
        if (!Domain.Entities.Resource.IsPredefined(target.Id))
        {
            target.LastUsedDate = DateTime.Now;
            db.Track(target);
        }
        
        result.Add(target);
        // A new child or clone has no children yet, so the sub-resources are read from the source it
        // was cloned from.
        var main = useSource ? source : target;
        var children = request.ResourceTree.List.FirstOrDefault(p => p.Id == main.Id)?.Children;
        if (children != null)
            foreach (var rr in children)
            {
                var projResources = await Handle(request with { Source = rr.RelatedResource }, cancel).ConfigureAwait(false);
                // Recursive results join the returned list only when the owner is not calculated
                // and CopyCalc is false; otherwise they are still created and saved.
                if (!main.IsCalculated && request.CopyCalc == false)
                    result.AddRange(projResources);
                if (useSource)
                {
                    // The project child of a global sub-resource carries that sub-resource's id as
                    // ParentId, so this link picks it out of the recursive result.
                    var targetChild = projResources.FirstOrDefault(p => p.ParentId == rr.RelatedResourceId);
                    // Skips children the new target already relates to, so a repeated sub-resource
                    // adds no duplicate relation.
                    if (targetChild != null && target.Children.All(p => p.RelatedResourceId != targetChild.Id))
                    {
                        var rr1 = request.ResourceTree.AddRelation(target.Id, targetChild.Id, rr.Quantity);
                        if (rr1 != null)
                            db.Track(rr1);
                    }
                }
            }
        // Every recursive call saves on its own, so sub-resources are stored before this level
        // saves its relations.
        await db.SaveChangesAsync(cancel).ConfigureAwait(false);
        return result;
    }
}
