using System.Globalization;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.Statistics.Query;

/// <summary>
/// Sums the project's hours and costs per resource group (of the entry's worker, else its machine),
/// calendar year and ISO week of WorktimeFrom, as the cost-group statistics do per cost group;
/// entries without WorktimeFrom fall into year 0, week 0.
/// </summary>
public class GetTimeworkStatisticsByResourceGroupHandler(IApplicationDbContext db)
    : IRequestHandler<GetTimeworkStatisticsByResourceGroup, List<StatTimework>>
{
    public async Task<List<StatTimework>> Handle(GetTimeworkStatisticsByResourceGroup request, CancellationToken cancel)
    {
        var rows = await db.Timework
            .Where(p => p.ProjectId == request.ProjectId)
            .Select(p => new
            {
                p.WorktimeFrom,
                ResourceGroupId = p.WorkerId != null ? (Guid?)p.Worker.Resource.ResourceGroupId : (Guid?)p.Machine.Resource.ResourceGroupId,
                p.WorkerId,
                p.MachineId,
                p.Quantity,
                p.TotalCost
            })
            .ToListAsync(cancel)
            .ConfigureAwait(false);

        return rows
            .GroupBy(p => new
            {
                p.ResourceGroupId,
                Year = p.WorktimeFrom?.Year ?? 0,
                Week = p.WorktimeFrom is { } from ? ISOWeek.GetWeekOfYear(from) : 0
            })
            .Select(p => new StatTimework
            {
                ResourceGroupId = p.Key.ResourceGroupId,
                Year = p.Key.Year,
                Week = p.Key.Week,
                WorkerHours = p.Sum(c => c.WorkerId != null ? c.Quantity : 0),
                WorkerCost = p.Sum(c => c.WorkerId != null ? c.TotalCost : 0),
                MachineHours = p.Sum(c => c.MachineId != null ? c.Quantity : 0),
                MachineCost = p.Sum(c => c.MachineId != null ? c.TotalCost : 0)
            })
            .ToList();
    }
}
