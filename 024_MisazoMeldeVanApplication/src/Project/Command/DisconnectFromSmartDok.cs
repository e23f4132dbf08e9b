/*
 * Clears a project's SmartDok link through MediatR. The handler reloads the project from the
 * database inside the delegate passed to ExecuteInTransactionAsync. Only if that project still has
 * a SmartDokProjectId does it null the id and save.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Project.Command;

public record DisconnectFromSmartDok(Domain.Entities.Project Project) : IRequest;

public class DisconnectFromSmartDokHandler : IRequestHandler<DisconnectFromSmartDok>
{
    private IApplicationDbContext _db;
    public DisconnectFromSmartDokHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task Handle(DisconnectFromSmartDok request, CancellationToken cancel)
    {
        return _db.ExecuteInTransactionAsync(async () =>
        {
            // The link is the project's SmartDokProjectId.
            var enm = await _db.Project
                      .Where(r => r.Id == request.Project.Id && r.SmartDokProjectId != null)
                      .FirstOrDefaultAsync(cancel)
                      .ConfigureAwait(false);
            // Nothing is written when the project is missing or already unlinked, and the caller's
            // object is then left as it came.
            if (enm != null)
            {
                // The chained assignment also clears the request's own Project, so the caller's
                // in-memory copy matches the database after the save.
                enm.SmartDokProjectId = request.Project.SmartDokProjectId = null;
                _db.Track(enm);
                await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
            }
        });
    }
}
