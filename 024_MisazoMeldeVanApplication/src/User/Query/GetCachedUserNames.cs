/*
 * Request for the current tenant's user names; its cache Key is the class name, the same for every
 * instance.
 */
using OneOf;
using Misazo.MeldeVan.Application.Common.Interfaces;

namespace Misazo.MeldeVan.Application.User.Query;

public class GetCachedUserNames : IRequest<IReadOnlyDictionary<Guid, string>>, ICacheable
{
    public string Key => nameof(GetCachedUserNames);
}
