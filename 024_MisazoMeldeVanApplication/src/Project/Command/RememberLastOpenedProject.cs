/*
 * Records when a user last opened a project. The handler finds that user's ProjectRecentOpen row
 * for the project, or builds a new one, and stamps it with the current time before saving. It then
 * copies the same time onto the project's LastOpenedDate with a bulk update and returns the row.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Project.Command;

public record RememberLastOpenedProject(Guid ProjectId, Guid UserId) : IRequest<ProjectRecentOpen>;

public class RememberLastOpenedProjectHandler : IRequestHandler<RememberLastOpenedProject, ProjectRecentOpen>
{
    private IApplicationDbContext _db;
    public RememberLastOpenedProjectHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<ProjectRecentOpen> Handle(RememberLastOpenedProject request, CancellationToken cancel)
    {
        // The lookup matches on the project and user pair, and the ?? fallback creates the row the
        // first time that pair is seen.
        var recent = await _db.ProjectRecentOpen
            .Where(p => p.ProjectId == request.ProjectId && p.UserId == request.UserId)
            .FirstOrDefaultAsync(cancel).ConfigureAwait(false) ??
            new ProjectRecentOpen()
            {
                Id = Guid.CreateVersion7(),
                ProjectId = request.ProjectId,
                UserId = request.UserId
            };

        // DateTime.Now is local server time, not UTC, and this one value is written to both
        // tables.
        recent.Date = DateTime.Now;
        _db.Track(recent);
        // ExecuteUpdateAsync sends its own UPDATE statement outside the change tracker, so the
        // project date is written without loading the Project entity.
        await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        // The project keeps the date it was last opened by anyone, which the project list, filter and report read.
        await _db.Project.Where(p => p.Id == request.ProjectId).ExecuteUpdateAsync(s => s.SetProperty(p => p.LastOpenedDate, recent.Date), cancel).ConfigureAwait(false);

        return recent;
    }
}
