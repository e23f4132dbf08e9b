/*
 * Marks a request whose response CachingBehavior caches under Key; Policy stays null unless
 * overridden.
 */
using Microsoft.Extensions.Caching.Memory;

namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface ICacheable
{
    string Key { get; }

    public MemoryCacheEntryOptions Policy => null;
}
