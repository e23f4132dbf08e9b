/*
 * Builds a logbook report for one project. It combines the project and company records, fetched
 * through two injected query handlers, with every logbook row whose ProjectId matches the request.
 * The project lookup, the company lookup and the logbook query are awaited one after another, in
 * initializer order, and each gets the same cancellation token.
 */
using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Reports.Query;

using Misazo.MeldeVan.Application.Reports.Models;

public record GetLogbookReport(Guid ProjectId) : IRequest<LogbookReport>;

public class GetLogbookReportHandler
    (
    IApplicationDbContext db,
    IRequestHandler<GetCompany, Company> companyHandler,
    IRequestHandler<GetProject, Project> projectHandler
    )
    : IRequestHandler<GetLogbookReport, LogbookReport>
{
    public async Task<LogbookReport> Handle(GetLogbookReport request, CancellationToken cancel)
    {
        // EF Core translates the Select into SQL, so only the listed columns are read. A project
        // with no logbook rows gives an empty Logs list, not null.
        var result = new LogbookReport
        {
            Project = await projectHandler.Handle(new GetProject(request.ProjectId, false), cancel)
                .ConfigureAwait(false),
            Company = await companyHandler.Handle(new GetCompany(), cancel).ConfigureAwait(false),
            Logs =
                await Queryable.Where(db.Logbook, c => c.ProjectId == request.ProjectId)
                    .Select(p => new Logbook
                    {
                        Activities = p.Activities,
                        LogDate = p.LogDate,
                        RainFall = p.RainFall,
                        Snow1Cm = p.Snow1Cm,
                        Snow2Cm = p.Snow2Cm,
                        Temperature1 = p.Temperature1,
                        Temperature2 = p.Temperature2,
                        Temperature3 = p.Temperature3,
                        WeatherDescription = p.WeatherDescription
                    }).ToListAsync(cancel)
                    .ConfigureAwait(false)
        };

        return result;
    }
}
