/*
 * Reports a project's calculation lines whose markup percent strays from the markup of the
 * resource they use. All calculations whose budget belongs to the project are loaded in one query
 * as CoverStatInfo rows. They are then filtered in memory against a tolerance band built from
 * request.Difference. A Difference of zero asks for exact equality instead.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Statistics.Models;

namespace Misazo.MeldeVan.Application.Statistics.Query;

public record GetCoverStatInfo(Guid ProjectId, decimal Difference) : IRequest<List<CoverStatInfo>>;

public class GetCoverStatInfoHandler : IRequestHandler<GetCoverStatInfo, List<CoverStatInfo>>
{
    private readonly IApplicationDbContext _db;

    public GetCoverStatInfoHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<List<CoverStatInfo>> Handle(GetCoverStatInfo request, CancellationToken cancel)
    {
        var result = new List<CoverStatInfo>();

        var budgets = await _db.Calculation.Where(p => p.Budget.ProjectId == request.ProjectId)
            .Select(p => new CoverStatInfo
            {
                CalculatedMarkupPercent = p.MarkupPercent,
                ResourceName = p.Resource.Name,
                ResourceMarkupPercent = p.Resource.MarkupPercent,
                PostNr = p.Budget.PostNr
            })
            .ToListAsync(cancel).ConfigureAwait(false);

        foreach (var item in budgets)
        {
            if (request.Difference != 0)
            {
                // Difference is read as a percent of the resource markup and rounded to a whole
                // number with Math.Round's default to-even rule. For example, markup 25 with
                // Difference 10 gives 2.5, which rounds to 2, so the band is 23 to 27.
                var deviation = Math.Round(item.ResourceMarkupPercent * request.Difference / 100);
                var minimum = item.ResourceMarkupPercent - deviation;
                var maximum = item.ResourceMarkupPercent + deviation;
                // Both bounds are inclusive, so only markups strictly outside the band are
                // reported.
                if (item.CalculatedMarkupPercent < minimum ||
                    item.CalculatedMarkupPercent > maximum) result.Add(item);
            }
            else
            {
                if (item.CalculatedMarkupPercent != item.ResourceMarkupPercent) result.Add(item);
            }
        }

        return result;
    }
}
