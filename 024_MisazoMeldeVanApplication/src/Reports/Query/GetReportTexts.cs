/*
 * Loads the ReportText rows of one project as a MediatR query; the handler filters the injected
 * context's ReportText set by ProjectId and reads the matches asynchronously.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Reports.Query;

public record GetReportTexts(Guid ProjectId) : IRequest<List<ReportText>>;

public class GetReportTextsHandler : IRequestHandler<GetReportTexts, List<ReportText>>
{
    private IApplicationDbContext _db;

    public GetReportTextsHandler(IApplicationDbContext db) => _db = db;

    public Task<List<ReportText>> Handle(GetReportTexts request, CancellationToken cancel)
    {
        var query = _db.ReportText.Where(c => c.ProjectId == request.ProjectId);
        // A project with no texts gives an empty list, not null.
        return query.ToListAsync(cancel);
    }
}
