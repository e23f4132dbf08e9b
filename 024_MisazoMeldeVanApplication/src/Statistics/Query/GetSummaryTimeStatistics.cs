/*
 * Builds statistic rows for one project that total resource quantity, timework, produced and
 * measured amounts per human or machine resource and cost group. Handle first loads lookup
 * dictionaries for resources and cost groups. It then gathers three sources, each narrowed by the
 * optional date range: daily construction resource rows, side-work rows and approved additions.
 * The construction rows are split into days with hours and days without. Days with hours weight
 * the resource count by the day's hours, while days without use a stored utilization ratio or the
 * fallback hours from the request. Every source goes through SetTimeStatRow, which merges values
 * into one row per resource, cost group and row type.
 */
using System.Globalization;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Statistics.Query;

using Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// Query for one project's per-resource, per-cost-group totals. The two unspecified-hours strings
/// are parsed as decimals; a ',' is swapped for '.' before parsing with the invariant culture, so
/// either separator reads as the decimal point whatever the current culture.
/// </summary>
public record GetSummaryTimeStatistics(Guid ProjectId, DateTime? DateFrom, DateTime? DateTo, string UnspecifiedWorkerHours,
    string UnspecifiedMachineHours) : IRequest<List<SummaryTimeStat>>;

/// <summary>
/// All reads go through the injected context, and the several query results are combined in memory.
/// </summary>
public class GetSummaryTimeStatisticsHandler(IApplicationDbContext db) : IRequestHandler<GetSummaryTimeStatistics, List<SummaryTimeStat>>
{
    /// <summary>
    /// The result list fills in the order Budget, SideWork, Addition; values for resources outside
    /// the loaded human and machine set are dropped rather than reported.
    /// </summary>
    public async Task<List<SummaryTimeStat>> Handle(GetSummaryTimeStatistics request, CancellationToken cancel)
    {
        // Only human and machine resources are counted; side rows are not filtered by this array
        // and are narrowed later through the resource lookup instead.
        ResourceType[] resType = [ResourceType.Human, ResourceType.Machine];

        // The projection loads just the fields the output rows need, with the group as a fresh
        // object carrying only its name, keyed by resource Id for the join at resDic.
        Dictionary<Guid, Resource> resRelDic = (await db.Resource.Where(r => resType.Contains(r.ResourceType))
            .Select(p => new Resource { Id = p.Id, Name = p.Name, ResourceType = p.ResourceType, ResourceGroup = new ResourceGroup { Name = p.ResourceGroup!.Name } })
            .ToListAsync(cancel).ConfigureAwait(false)).ToDictionary(p => p.Id);

        // Maps each cost group id to its code and description joined by one space, e.g. code 300
        // and description Earthwork give "300 Earthwork".
        Dictionary<Guid, string> cgDic = (await db.CostGroup.Select(p => new CostGroup { Id = p.Id, Code = p.Code, Description = p.Description }).ToListAsync(cancel).ConfigureAwait(false))
            .ToDictionary(p => p.Id, p => p.Code + " " + p.Description);

        List<SummaryTimeStat> list = [];

        // Approved additions of the project whose ResourceAddition row has no SnapshotId; the
        // query is deferred, so it runs once for the lookup and again in the final loop.
        var added = from a in db.Resource_Addition join ra in db.ResourceAddition on a.Addition_Id equals ra.Id
            where a.Project_Id == request.ProjectId && ra.SnapshotId == null && ra.Status == AdditionStatus.Approved
            select new { ra.ResourceId, ra.Quantity, ra.Extension };
        // Either date switches on the filter, a missing one leaves that side open; additions
        // without an extension always pass.
        if (request.DateFrom.HasValue || request.DateTo.HasValue) added = added.Where(p => p.Extension == null || (request.DateFrom == null || request.DateFrom <= p.Extension.StartDate) && (request.DateTo == null || p.Extension.StartDate <= request.DateTo));
        var addGr = added.ToLookup(p => p.ResourceId);
        // Sums addition quantities per resource; only the keys are used, to bring these resource
        // ids into resDic, while the Addition rows are built from the raw additions.
        Dictionary<Guid, decimal> addRel = addGr.Select(p => new { p.Key, Quantity = p.Sum(p => p.Quantity) }).ToDictionary(p => p.Key, p => p.Quantity);

        // One row per construction day and XXL resource row, carrying the day's hours so the
        // resource count can be turned into hours.
        IQueryable<ConstructionRelation> relXxl = 
            from a in db.Constructions join b in db.Constructions_Resource_XXL on a.Id equals b.Construction_Id
            where a.Project_Id == request.ProjectId && resType.Contains(b.Resource_Type)
            select new ConstructionRelation { Id = b.Id,
                ResourceType = b.Resource_Type,
                ResourceId = b.Resource_Id,
                CostGroupId = b.CostGroup_Id,
                ConstructionDay = a.Day,
                ConstructionHours = a.Hours,
                ResourceQuantity = b.XXL,
                ProducedQuantity = b.XXLProduced,
                MeasurementQuantity = b.XXLMeasurement,
                TimeworkQuantity = b.XXLTimework
            };
        
        // Both bounds are inclusive; a missing one leaves that side open.
        if (request.DateFrom.HasValue || request.DateTo.HasValue) relXxl = relXxl.Where(p => (request.DateFrom == null || request.DateFrom <= p.ConstructionDay) && (request.DateTo == null || p.ConstructionDay <= request.DateTo));
        // Materialized first so the hours are applied in memory: ResourceQuantity becomes count
        // times day hours, e.g. 2 units on an 8-hour day give 16, and a day with null hours gives
        // 0. Rows are then summed per resource, type and cost group.
        var gXxl = (await relXxl.ToListAsync(cancel).ConfigureAwait(false)).Select(p => new ConstructionRelation { ResourceId = p.ResourceId,
                ResourceType = p.ResourceType,
                CostGroupId = p.CostGroupId,
                ResourceQuantity = p.ResourceQuantity * (p.ConstructionHours ?? 0),
                ProducedQuantity = p.ProducedQuantity,
                MeasurementQuantity = p.MeasurementQuantity,
                TimeworkQuantity = p.TimeworkQuantity
            })
                .GroupBy(p => new { p.ResourceId, p.ResourceType, p.CostGroupId }).Select(p => new { p.Key.ResourceId, p.Key.ResourceType, p.Key.CostGroupId,
                ResourceQuantity = p.Sum(p => p.ResourceQuantity),
                ProducedQuantity = p.Sum(p => p.ProducedQuantity),
                MeasurementQuantity = p.Sum(p => p.MeasurementQuantity),
                TimeworkQuantity = p.Sum(p => p.TimeworkQuantity)
            });

        // All construction days of the project are held in memory so the zero-hour days can be
        // picked out with the date check below.
        var constructions = await db.Constructions.Where(p => p.Project_Id == request.ProjectId)
            .Select(p => new ConstructionView { Id = p.Id, Day = p.Day, Hours = p.Hours }).ToListAsync(cancel).ConfigureAwait(false);
        
        // Utilization rows keyed by their own Id; the zero-hour pass looks them up with the XXL
        // row's Id.
        Dictionary<Guid, RelationTimeUtilization> consDic =
            (await db.RelationTimeUtilization.Where(p => p.ProjectId == request.ProjectId && resType.Contains(p.ResourceType)).ToListAsync(cancel).ConfigureAwait(false))
            .ToDictionary(p => p.Id);
        // Days with null or zero hours, in the same date range as the days with hours; a
        // relation with no utilization row falls back to 0 hours and no ratio.
        IEnumerable<ConstructionRelation> xxlAbs =
            from a in constructions.Where(p => p.Hours is null or 0 && (!request.DateFrom.HasValue || request.DateFrom <= p.Day) && (!request.DateTo.HasValue || p.Day <= request.DateTo))
            join b in db.Constructions_Resource_XXL on a.Id equals b.Construction_Id
            where resType.Contains(b.Resource_Type)
            let unspecificRow = consDic.GetValueOrDefault(b.Id)
            select new ConstructionRelation
            {
                // ResourceQuantity takes XXLNotZero here and ConstructionHours is fixed at 0,
                // because the hours come from the utilization row or from the request.
                ResourceId = b.Resource_Id,
                ResourceType = b.Resource_Type,
                CostGroupId = b.CostGroup_Id,
                TimeworkQuantity = b.XXLTimework,
                ProducedQuantity = b.XXLProduced,
                MeasurementQuantity = b.XXLMeasurement,
                ResourceQuantity = b.XXLNotZero,
                ConstructionDay = a.Day,
                ConstructionHours = 0,
                ConstructionHoursUnspecified = unspecificRow?.Quantity ?? 0,
                ConstructionHoursUnspecifiedRatio = unspecificRow?.Ratio
        };
        
        // Parsing throws on text that is not a number.
        decimal unspecifiedWorkerHours =  Convert.ToDecimal(request.UnspecifiedWorkerHours.Replace(",", "."), CultureInfo.InvariantCulture);
        // In the zero-hour pass, worker hours apply to Human rows and machine hours to every other
        // type.
        decimal unspecifiedMachineHours = Convert.ToDecimal(request.UnspecifiedMachineHours.Replace(",", "."), CultureInfo.InvariantCulture);

        // Timework uses the utilization ratio when one exists and otherwise the fallback hours by
        // type, while ResourceQuantity uses the fallback hours only. E.g. a Human row with
        // timework 3 and worker hours "7,5" gives 22.5 without a ratio and 1.5 with ratio 0.5; a
        // day without a date adds 0.
        var gxxlAbs = xxlAbs
            .GroupBy(p => new {p.ResourceId, p.ResourceType, p.CostGroupId}).Select(p => new
            {
                p.Key.ResourceId,
                p.Key.ResourceType,
                p.Key.CostGroupId,
                TimeworkQuantity = p.Sum(p => p.TimeworkQuantity *
                                              (p.ConstructionHoursUnspecifiedRatio ??
                                               (p.ConstructionDay is not null ? (p.ResourceType == ResourceType.Human ? unspecifiedWorkerHours : unspecifiedMachineHours) : 0))),
                ProducedQuantity = p.Sum(p => p.ProducedQuantity),
                MeasurementQuantity = p.Sum(p => p.MeasurementQuantity),
                ResourceQuantity = p.Sum(p => p.ResourceQuantity *
                                              (p.ConstructionDay is not null ? (p.ResourceType == ResourceType.Human ? unspecifiedWorkerHours : unspecifiedMachineHours) : 0))
            });
        
        // Both passes are merged and regrouped by resource and cost group alone, so the type in
        // the earlier keys drops out and each key holds the combined sums.
        var relXxx = gXxl.Select(p => new { p.ResourceId, p.CostGroupId, p.ResourceQuantity, p.TimeworkQuantity, p.ProducedQuantity, p.MeasurementQuantity })
            .Concat(gxxlAbs.Select(p => new { p.ResourceId, p.CostGroupId, p.ResourceQuantity, p.TimeworkQuantity, p.ProducedQuantity, p.MeasurementQuantity }))
            .GroupBy(p => new { Id = p.ResourceId, p.CostGroupId })
            .ToDictionary(p => p.Key, p => new
            {
                Quantity = p.Sum(p => p.ResourceQuantity),
                TimeworkQuantity = p.Sum(p => p.TimeworkQuantity),
                ProducedQuantity = p.Sum(p => p.ProducedQuantity),
                MeasurementQuantity = p.Sum(p => p.MeasurementQuantity)
            });

        // Side-work rows carry no resource-type filter; rows for other resources fall out because
        // SetTimeStatRow finds no entry for them in resDic.
        var relSide = 
            from a in db.Constructions join b in db.Constructions_Resource_Side on a.Id equals b.Construction_Id
            where a.Project_Id == request.ProjectId 
            select new { a.Day, b.Resource_Id, b.Resource_Type, b.CostGroup_Id, b.SideProduced, b.SideTimework};

        // Same inclusive, open-ended date bounds as the construction rows.
        if (request.DateFrom.HasValue || request.DateTo.HasValue) relSide = relSide.Where(p => (request.DateFrom == null || request.DateFrom <= p.Day) && (request.DateTo == null || p.Day <= request.DateTo));

        // Collects every resource id the three sources mention, keeps only those present in
        // resRelDic and keys them by Id. An id missing there gets no row at all. The side query
        // executes here and again in its loop.
        Dictionary<Guid, Resource> resDic = relXxx.Keys.Select(p => p.Id).Concat(relXxx.Keys.Select(p => p.Id))
            .Concat(addRel.Keys).Concat(relSide.Select(p => p.Resource_Id))
            .Distinct().Join(resRelDic, p => p, p => p.Key, (_, p) => p.Value).ToDictionary(p => p.Id);

        // Each merged key yields one Budget row, with qtype 1 to 4 filling its four quantities.
        foreach (var r in relXxx)
        {
            SetTimeStatRow(r.Key.Id, r.Key.CostGroupId, SummaryTimeStatType.Budget, r.Value.Quantity, list, 1, resDic, cgDic);
            SetTimeStatRow(r.Key.Id, r.Key.CostGroupId, SummaryTimeStatType.Budget, r.Value.TimeworkQuantity, list, 2, resDic, cgDic);
            SetTimeStatRow(r.Key.Id, r.Key.CostGroupId, SummaryTimeStatType.Budget, r.Value.ProducedQuantity, list, 3, resDic, cgDic);
            SetTimeStatRow(r.Key.Id, r.Key.CostGroupId, SummaryTimeStatType.Budget, r.Value.MeasurementQuantity, list, 4, resDic, cgDic);
        }
        // Side work supplies only timework (2) and produced (3), and many days for one resource
        // and cost group accumulate into a single SideWork row.
        foreach (var r in relSide)
        {
            SetTimeStatRow(r.Resource_Id, r.CostGroup_Id, SummaryTimeStatType.SideWork, r.SideTimework, list, 2, resDic, cgDic);
            SetTimeStatRow(r.Resource_Id, r.CostGroup_Id, SummaryTimeStatType.SideWork, r.SideProduced, list, 3, resDic, cgDic);
        }
        // Additions have no cost group, so all additions of one resource add up in one Addition
        // row whose cost group is null.
        foreach (var r in added)
        {
            SetTimeStatRow(r.ResourceId, null, SummaryTimeStatType.Addition, r.Quantity, list, 1, resDic, cgDic);
        }

        return list;
    }
    /// <summary>
    /// Adds q to one field of the row for this resource, cost group and type, creating the row on
    /// first use. qtype picks the field: 1 resource, 2 timework, 3 produced, 4 measurement, and any
    /// other value changes nothing.
    /// </summary>
    private static void SetTimeStatRow(Guid rId, Guid? cgId, SummaryTimeStatType type, decimal q, ICollection<SummaryTimeStat> list, int qtype, IReadOnlyDictionary<Guid, Resource> resDic, IReadOnlyDictionary<Guid, string> cgDic)
    {
        // Linear search over the rows built so far; a null cgId matches only rows whose cost group
        // is also null.
        SummaryTimeStat? sts = list.FirstOrDefault(p => p.ResourceId == rId && p.CostGroupId == cgId && p.Type == type);
        // A row is created only for a resource found in resDic with a group; otherwise the value
        // is discarded at the next check.
        if (sts is null && resDic.TryGetValue(rId, out Resource? r) && r.ResourceGroup is not null)
        {
            string? cgName = string.Empty;
            // Without a cost group the name stays empty, and for an id that cgDic lacks,
            // TryGetValue sets it to null.
            if (cgId.HasValue) cgDic.TryGetValue(cgId.Value, out cgName);
            sts = new SummaryTimeStat { ResourceId = rId, ResourceName = r.Name, ResourceType = r.ResourceType,
                ResourceGroupName = r.ResourceGroup.Name,
                CostGroupId = cgId, CostGroupName = cgName, Type = type };
            list.Add(sts);
        }

        if (sts is null) return;

        switch (qtype)
        {
            case 1:
                sts.ResourceQuantity += q;
                break;
            case 2:
                sts.TimeworkQuantity += q;
                break;
            case 3:
                sts.ProducedQuantity += q;
                break;
            case 4:
                sts.MeasurementQuantity += q;
                break;
        }
    }
}
