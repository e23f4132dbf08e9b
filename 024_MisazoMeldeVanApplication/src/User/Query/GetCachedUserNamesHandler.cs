/*
 * Answers GetCachedUserNames with one database query over users, keyed by id. Only users whose
 * TenantId equals the caller's are read, so the map covers the caller's tenant alone.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;

namespace Misazo.MeldeVan.Application.User.Query;

public class GetCachedUserNamesHandler : IRequestHandler<GetCachedUserNames, IReadOnlyDictionary<Guid, string>>
{
    private readonly IApplicationDbContext db;
    private readonly IUser user;

    public GetCachedUserNamesHandler(IApplicationDbContext db, IUser user)
    {
        this.db = db;
        this.user = user;
    }

    /// <summary>
    /// The Select keeps only Id and FullName, so just those two columns are fetched before
    /// ToDictionaryAsync builds the map.
    /// </summary>
    public async Task<IReadOnlyDictionary<Guid, string>> Handle(GetCachedUserNames request, CancellationToken cancel) => await db.User
        .Where(c => c.TenantId == user.TenantId)
        .OrderBy(c => c.FullName)
        .Select(c => new
        {
            c.Id,
            c.FullName
        })
        .ToDictionaryAsync(c => c.Id, c => c.FullName, cancel)
        .ConfigureAwait(false);
}
