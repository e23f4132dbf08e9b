/*
 * Reports whether an addition's connected-contract status is anything other than NotConnected.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Addition.Query;

public record IsConnectedAddition(Guid AdditionId) : IRequest<bool>;

public class IsConnectedAdditionHandler : IRequestHandler<IsConnectedAddition, bool>
{
    private readonly IApplicationDbContext _db;

    public IsConnectedAdditionHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<bool> Handle(IsConnectedAddition request, CancellationToken cancel)
    {
        // SingleAsync throws when no addition has this Id, so callers must pass an existing one. A
        // missing row is never read as false.
        var status = await _db.Addition.Where(c => c.Id == request.AdditionId)
            .Select(c => c.GeminiConnectedContractStatus)
            .SingleAsync(cancel).ConfigureAwait(false);

        return status != GeminiConnectedContractStatus.NotConnected;
    }
}
