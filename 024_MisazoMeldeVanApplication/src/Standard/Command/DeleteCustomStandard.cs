using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Standard.Command;

/// <summary>
/// DeleteCustomStandard request command
/// </summary>
/// <param name="StandardId"></param>
public record DeleteCustomStandard(Guid StandardId) : IRequest<bool>;

/// <summary>
/// DeleteCustomStandard handler, handles <see cref="DeleteCustomStandard"/>
/// </summary>
/// <remarks>
/// Constructor
/// </remarks>
/// <param name="db"></param>
public class DeleteCustomStandardHandler(IApplicationDbContext db) : IRequestHandler<DeleteCustomStandard, bool>
{
    public async Task<bool> Handle(DeleteCustomStandard request, CancellationToken cancel)
    {
        // Work codes are soft-deleted before their standard; both filters require the Custom type,
        // so an installed catalogue's codes are never touched here.
        await db.SoftDeleteAsync<WorkCode>(c => c.StandardId == request.StandardId && c.Standard.Type == Domain.Entities.Standard.Custom, cancel).ConfigureAwait(false);
        // True only when a custom standard with that id was soft-deleted; a missing or non-custom
        // id gives false.
        return await db.SoftDeleteAsync<Domain.Entities.Standard>(c => c.Id == request.StandardId && c.Type == Domain.Entities.Standard.Custom, cancel).ConfigureAwait(false) > 0;
    }
}

/// <summary>
/// DeleteCustomWorkCodes request command
/// </summary>
/// <param name="WorkCodeIds"></param>
public record DeleteCustomWorkCodes(Guid[] WorkCodeIds) : IRequest<int>;

/// <summary>
/// DeleteCustomWorkCodes handler, handles <see cref="DeleteCustomWorkCodes"/>
/// </summary>
/// <remarks>
/// Constructor
/// </remarks>
/// <param name="db"></param>
public class DeleteCustomWorkCodesHandler(IApplicationDbContext db) : IRequestHandler<DeleteCustomWorkCodes, int>
{
    public Task<int> Handle(DeleteCustomWorkCodes request, CancellationToken cancel)
    {
        // A null or empty id array returns 0 without a database call; ids belonging to non-custom
        // standards are ignored by the filter.
        return request.WorkCodeIds is { Length: > 0 }
                   ? db.SoftDeleteAsync<WorkCode>(c => request.WorkCodeIds.Contains(c.Id) && c.Standard.Type == Domain.Entities.Standard.Custom, cancel)
                   : Task.FromResult(0);
    }
}
