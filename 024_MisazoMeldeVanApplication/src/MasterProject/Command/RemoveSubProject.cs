/*
 * Removes the link between one master project and one subproject directly in the database, and
 * reports whether any row was deleted.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.MasterProject.Command;

public record RemoveSubProject
(
    Guid MasterProjectId,
    Guid SubProjectId
): IRequest<bool>;

public class RemoveSubProjectHandler : IRequestHandler<RemoveSubProject, bool>
{
    private IApplicationDbContext _db;
    public RemoveSubProjectHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<bool> Handle(RemoveSubProject request, CancellationToken cancel)
    {
        // ExecuteDeleteAsync sends the DELETE at once, so this needs no SaveChangesAsync.
        var deletedRows = await _db.LinkedProject
            .Where(c => c.MasterProjectId == request.MasterProjectId
                && c.SubprojectId == request.SubProjectId)
            .ExecuteDeleteAsync(cancel)
            .ConfigureAwait(false);

        // Returns false when the two projects were not linked. If several matching rows existed,
        // all of them are deleted and the result is still true.
        return deletedRows > 0;
    }
}
