/*
 * Returns every stored report layout, unfiltered and in database order.
 */
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Reports.Query;

public record GetReportLayouts() : IRequest<List<ReportLayout>>;

public class GetReportLayoutsHandler(IApplicationDbContext db) : IRequestHandler<GetReportLayouts, List<ReportLayout>>
{
    public Task<List<ReportLayout>> Handle(GetReportLayouts request, CancellationToken cancel)
    {
        // The task is returned directly, so the caller awaits the query.
        return db.ReportLayout.ToListAsync(cancel);
    }
}
