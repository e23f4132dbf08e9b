/*
 * Contract for turning an API key into a DbContext factory or an error, and for dropping cached
 * factories.
 */
using Microsoft.EntityFrameworkCore;
using OneOf;
using Misazo.MeldeVan.Svc.Data;

namespace Misazo.MeldeVan.Svc.Api
{
    public interface IApiDbContextFactoryResolver
    {
        OneOf<IDbContextFactory<ApiDbContext>, ResolveError> Resolve(string apiKey);
        void ClearCache();
    }
}
