/*
 * Request for one user's permissions, optionally scoped to a project, with a short-lived cache
 * policy and a key built from both ids.
 */
using LazyCache;
using Microsoft.Extensions.Caching.Memory;
using OneOf;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.User.Query;

public class GetCachedUserPermission : IRequest<UserPermission>, ICacheable
{
    public GetCachedUserPermission(Guid userId, Guid? projectId = null)
    {
        // A LazyCacheEntryOptions is stored in a MemoryCacheEntryOptions property, so the entry
        // expires five seconds after it is created.
        Policy = new LazyCacheEntryOptions { AbsoluteExpirationRelativeToNow = TimeSpan.FromSeconds(5) };
        UserId = userId;
        ProjectId = projectId;
    }

    /// <summary>
    /// A null ProjectId interpolates as empty, so the key ends in "_" and differs from any
    /// project-scoped key for the same user.
    /// </summary>
    public string Key => $"{nameof(GetCachedUserPermission)}_{UserId}_{ProjectId}";

    public MemoryCacheEntryOptions Policy { get; }

    public Guid UserId { get; }

    public Guid? ProjectId { get; }
}
