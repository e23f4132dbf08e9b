/*
 * Maps an API key to a SQL Server DbContext factory for ApiDbContext by searching the stored
 * endpoint settings, and caches the built factory per key. Resolve returns either the factory or a
 * ResolveError with a message. It checks, in order, for a blank key, a cache hit, no endpoints, no
 * matching key, a disabled endpoint and a blank connection string. The cache is static, so every
 * instance shares it even though the resolver is registered as transient. ClearCache empties it
 * for all of them.
 */
using Microsoft.EntityFrameworkCore;
using OneOf;
using System.Collections.Concurrent;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Data.Extensions;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Data;

namespace Misazo.MeldeVan.Svc.Api
{
    public class ApiDbContextFactoryResolver : IApiDbContextFactoryResolver
    {
        /// <summary>
        /// A cache hit returns before any endpoint checks, so a key keeps its factory until
        /// ClearCache runs, even if its endpoint settings change.
        /// </summary>
        private static readonly ConcurrentDictionary<string, IDbContextFactory<ApiDbContext>> Factories = new ConcurrentDictionary<string, IDbContextFactory<ApiDbContext>>();
        private IEndpointSettingsRepository _endpointSettingsRepository;
        private ILoggerFactory _loggerFactory;

        public ApiDbContextFactoryResolver(IEndpointSettingsRepository repository, ILoggerFactory loggerFactory)
        {
            _endpointSettingsRepository = repository;
            _loggerFactory = loggerFactory;
        }
        public OneOf<IDbContextFactory<ApiDbContext>, ResolveError> Resolve(string apiKey)
        {
            if (string.IsNullOrWhiteSpace(apiKey))
                return new ResolveError("ApiKey was not provided");

            if (Factories.TryGetValue(apiKey, out var factory))
                return OneOf<IDbContextFactory<ApiDbContext>, ResolveError>.FromT0(factory); // Use cached

            var endpoints = _endpointSettingsRepository.All();
            if (endpoints.Length == 0)
            {
                return new ResolveError("No endpoints were provided");
            }

            // Either key slot matches, so one endpoint can accept two keys at the same time.
            var endpointSetting = endpoints.FirstOrDefault(c => c.ApiKey1 == apiKey || c.ApiKey2 == apiKey);
            if (endpointSetting == null)
            {
                return new ResolveError("Invalid ApiKey");
            }

            if (endpointSetting.Enabled == false)
            {
                return new ResolveError("Endpoint is disabled");
            }

            if (string.IsNullOrWhiteSpace(endpointSetting.ConnectionString))
            {
                return new ResolveError("Missing ConnectionString");
            }
            factory = new SqlServerInfo(endpointSetting.ConnectionString).GetDbContextFactory<ApiDbContext>(_loggerFactory);

            // If two requests race on the same key, TryAdd keeps whichever factory got in first,
            // but this call still returns its own.
            Factories.TryAdd(apiKey, factory);

            return OneOf<IDbContextFactory<ApiDbContext>, ResolveError>.FromT0(factory);
        }

        public void ClearCache()
        {
            Factories.Clear();
        }

    }
}
