/*
 * Lists cost groups for selection. Without All, only global groups (no project) and, when given,
 * those of one project are kept. The list is sorted with project-bound groups first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application;
using Misazo.MeldeVan.Application.CostGroup.Query;
using Misazo.MeldeVan.Domain.Entities;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.CostGroup.Query
{
    public record GetCostGroups(Guid? IncludeProjectId, bool All = false) : IRequest<List<Domain.Entities.CostGroup>>;

    public class GetCostGroupsHandler : IRequestHandler<GetCostGroups, List<Domain.Entities.CostGroup>>
    {
        IApplicationDbContext db;

        public GetCostGroupsHandler(IApplicationDbContext db)
        {
            this.db = db;
        }
        public Task<List<Domain.Entities.CostGroup>> Handle(GetCostGroups request, CancellationToken cancel)
        {
            var query = db.CostGroup.AsQueryable();
            // With All set, no filter applies and every cost group is returned, including those of
            // other projects.
            if (!request.All)
                query = request.IncludeProjectId != null
                            ? query.Where(p => p.ProjectId == null || p.ProjectId == request.IncludeProjectId)
                            : query.Where(p => p.ProjectId == null);

            // Sorting on ProjectId == null puts false before true, so project groups come first.
            // For example, project group code B, then global groups A and C, each part ordered by
            // Code. The task is returned without awaiting.
            return query.OrderBy(p => p.ProjectId == null).ThenBy(c => c.Code).ToListAsync(cancel);
        }
    }
}
