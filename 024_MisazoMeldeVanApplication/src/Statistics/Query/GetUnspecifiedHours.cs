/*
 * Finds a project's logged time entries that lack a matching cost group, and totals their hours
 * per worker and per machine. Two database queries, one joined through the worker's resource and
 * one through the machine's resource, are materialized first. The rows are then grouped in memory
 * by worker or machine id and concatenated into one list.
 */
using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Statistics.Query;

/// <summary>
/// Hours added to project, but without any production code defined
/// </summary>
public record GetUnspecifiedHours(Guid ProjectId, DateTime? DateFrom, DateTime? DateTo) : IRequest<List<WorkUnit>>;

public class GetUnspecifiedHoursHandler : IRequestHandler<GetUnspecifiedHours, List<WorkUnit>>
{
    IApplicationDbContext db;
    
    public GetUnspecifiedHoursHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task<List<WorkUnit>> Handle(GetUnspecifiedHours request, CancellationToken cancel)
    {
        // An entry survives only if the linked resource has one of these two types.
        ResourceType[] resType = [ResourceType.Worker, ResourceType.Machine];

        // The left join with `c == null` keeps only entries whose CostGroupId matches no cost
        // group. Both date bounds are inclusive on WorktimeFrom, and a null bound is skipped.
        var wsQuery =
            from wus in db.Timework
            join r in db.Resource on wus.Worker.ResourceId equals r.Id
            join c in db.CostGroup on wus.CostGroupId equals c.Id into codes
            from c in codes.DefaultIfEmpty()
            where
                wus.ProjectId == request.ProjectId &&
                resType.Contains(r.ResourceType) &&
                c == null &&
                (request.DateFrom == null || request.DateFrom <= wus.WorktimeFrom) &&
                (request.DateTo == null || wus.WorktimeFrom <= request.DateTo)
            select new
            {
                Id = wus.WorkerId,
                wus.Worker.Code,
                wus.Worker.FullName,
                Hours = wus.Quantity
            };

        var msQuery =
            from mus in db.Timework
            join r in db.Resource on mus.Machine.ResourceId equals r.Id
            join c in db.CostGroup on mus.CostGroupId equals c.Id into codes
            from c in codes.DefaultIfEmpty()
            where
                mus.ProjectId == request.ProjectId &&
                resType.Contains(r.ResourceType) &&
                c == null &&
                (request.DateFrom == null || request.DateFrom <= mus.WorktimeFrom) &&
                (request.DateTo == null || mus.WorktimeFrom <= request.DateTo)
            select new
            {
                Id = mus.MachineId,
                mus.Machine.Code,
                mus.Machine.Name,
                Hours = mus.Quantity
            };

        // Grouping happens after ToListAsync, so it runs in memory. Code and name come from the
        // group's first row and hours are summed, so rows of 3 and 4.5 hours give 7.5.
        var wList = (await wsQuery.ToListAsync().ConfigureAwait(false))
            .GroupBy(p => p.Id)
            .Select(g => new WorkUnit
            {
                WorkerId = g.Key,
                Code = g.First().Code,
                Name = g.First().FullName,
                Hours = g.Sum(p => p.Hours)
            });

        var mList = (await msQuery.ToListAsync().ConfigureAwait(false))
            .GroupBy(p => p.Id)
            .Select(g => new WorkUnit
            {
                MachineId = g.Key,
                Code = g.First().Code,
                Name = g.First().Name,
                Hours = g.Sum(p => p.Hours)
            });
        
        // Worker units come first and carry only WorkerId, while machine units follow with only
        // MachineId set.
        return wList.Concat(mList).ToList();
    }
}
