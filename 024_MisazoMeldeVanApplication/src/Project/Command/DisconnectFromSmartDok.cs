using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Project.Command;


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
            // Only the first matching link is removed, so duplicate rows for one project would
            // need repeated calls.
            var enm = await _db.ProjectSmartDok
                      .Where(r => r.ProjectId == request.Project.Id)
                      .FirstOrDefaultAsync(cancel)
                      .ConfigureAwait(false);
            if (enm != null)
            {
                _db.Remove(enm);
                await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
            }
        });
    }
}
