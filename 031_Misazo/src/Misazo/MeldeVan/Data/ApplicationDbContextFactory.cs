/*
 * Builds application database contexts by calling a supplied delegate once per request, from both
 * the synchronous and asynchronous entry points.
 */
using Misazo.MeldeVan.Abstractions.Data;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Data
{
    public class ApplicationDbContextFactory(Func<IApplicationDbContext> factory)
        : IApplicationDbContextFactory
    {
        private readonly Func<IApplicationDbContext> _factory = factory;
        public virtual IApplicationDbContext CreateDbContext() => _factory();

        public Task<IApplicationDbContext> CreateDbContextAsync(
            CancellationToken cancellationToken = default)
        {
            // Runs synchronously and returns an already completed task; the cancellation token is
            // not consulted.
            var result = _factory();
            return Task.FromResult(result);
        }
    }
}
