/*
 * Links SaveDefaultProjectSettings requests to the cache key of the default project settings
 * query, so the base CacheInvalidator acts on that key.
 */
using LazyCache;
using MediatR;
using Misazo.MeldeVan.Application.Common.Caching;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;

namespace Misazo.MeldeVan.Application.Project.Cache;

public class SaveDefaultProjectSettingsInvalidator : CacheInvalidator<SaveDefaultProjectSettings>
{
  public SaveDefaultProjectSettingsInvalidator(IAppCache cache) : base(cache)
  {
  }

  protected override string GetCacheKeyIdentifier(SaveDefaultProjectSettings request)
  {
    // A new query object is built only to read its key, and the request's content plays no part in
    // it.
    return new GetCachedDefaultProjectSettings().Key;
  }
}
