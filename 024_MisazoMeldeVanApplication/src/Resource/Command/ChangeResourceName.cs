using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Resource.Command;

/// <summary>
/// Command for changing a resource's name and short name
/// </summary>
/// <param name="ResourceId">Relevant resource's id</param>
/// <param name="Name">New name of relevant resource</param>
/// <param name="ShortName">New short name of relevant resource</param>

public record ChangeResourceName(Guid ResourceId, string Name, string ShortName) : IRequest;

/// <inheritdoc cref="ChangeResourceName"/>
public class ChangeResourceNameHandler : IRequestHandler<ChangeResourceName>
{
    private IApplicationDbContext _db;

    public ChangeResourceNameHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task Handle(ChangeResourceName request, CancellationToken cancel)
    {
        return _db.ExecuteInTransactionAsync(async () =>
        {
            var p = await _db.Resource.FirstOrDefaultAsync(c => c.Id == request.ResourceId, cancel).ConfigureAwait(false);
            // A null Name or ShortName leaves that field unchanged, so either one can be changed
            // on its own. The lookup returns null for an unknown id, and this code does not check
            // for that before assigning.
            if (request.Name != null)
                p.Name = request.Name;
            if (request.ShortName != null)
                p.ShortName = request.ShortName;

            // Both fields are saved in one transaction, so a failed save leaves neither one
            // changed.
            _db.Track(p);
            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        });
    }
}
