/*
 * Builds a resource tree for an optional project. The handler narrows customer-independent
 * resources by the request flags and loads the resource relations for the same project scope. It
 * then passes both lists, with the current user's id, to ResourceTree. Each flag adds a Where or
 * Include to one query, which runs once.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using GetResourcesRequest = MediatR.IRequest<Misazo.MeldeVan.Domain.Custom.ResourceTree>;

namespace Misazo.MeldeVan.Application.Resource.Query;

public record GetResourceTree(Guid? ProjectId) : GetResourcesRequest
{
    public bool GlobalResources { get; init; } = true;

    public bool ProjectResources { get; init; } = true;

    public bool WithPredefined { get; init; } = false;

    public bool WithDirectCost { get; init; } = false;

    public bool WithGroups { get; init; } = false;

    public bool OnlyActive { get; init; } = false;
}

public class GetResourceTreeHandler(IApplicationDbContext db, IUser user)
    : IRequestHandler<GetResourceTree, ResourceTree>
{
    public async Task<ResourceTree> Handle(
        GetResourceTree request,
        CancellationToken cancel)
    {
        // Resources with a customer id are excluded in every case, before any flag is applied.
        IQueryable<Domain.Entities.Resource> query = db.Resource.Where(p => !p.CustomerId.HasValue);

        if (!request.WithPredefined)
            query = request.WithDirectCost
                ? query.Where(Domain.Entities.Resource.NotPredefinedExExpr)
                : query.Where(Domain.Entities.Resource.NotPredefinedExpr);

        // When GlobalResources is false, a project id with ProjectResources selects only that
        // project's rows; otherwise the handler returns null without querying.
        if (request.GlobalResources)
        {
            // With both flags and ProjectId = P, rows of P plus rows with no project are kept.
            // Without a project id, only global rows remain even if ProjectResources is true.
            query = (request.ProjectResources && request.ProjectId.HasValue)
                ? query.Where(p => p.ProjectId == request.ProjectId || !p.ProjectId.HasValue)
                : query.Where(p => !p.ProjectId.HasValue);
        }
        else if (request.ProjectResources && request.ProjectId.HasValue)
            query = query.Where(p => p.ProjectId == request.ProjectId);
        else return null;

        if (request.OnlyActive)
            query = query.Where(p => p.IsActive && p.ResourceGroup.IsActive);

        if (request.WithGroups)
            query = query.Include(p => p.ResourceGroup);

        var resources = await query.ToListAsync(cancel).ConfigureAwait(false);
        // Relations are filtered only by the related resource's project, not by the predefined or
        // active flags, so they can cover resources excluded above.
        var resourcesGroupRelation =
            await (request.ProjectId.HasValue
                ? db.ResourceResourceRelation.Where(p =>
                    p.Resource.ProjectId == request.ProjectId || p.Resource.ProjectId == null)
                : db.ResourceResourceRelation.Where(p => p.Resource.ProjectId == null)).ToListAsync(cancel)
                .ConfigureAwait(false);

        resources.AcceptChanges();
        resourcesGroupRelation.AcceptChanges();

        return new ResourceTree(resources, resourcesGroupRelation, user.Id);
    }
}
