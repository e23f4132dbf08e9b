/*
 * Turns a server description into EF Core options, then into a context factory, then into an
 * application-level factory. Each step calls the one before it, so all of them share one
 * connection string and one logger factory.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.EntityFramework;

namespace Misazo.MeldeVan.Data.Extensions
{
    /// <summary>
    /// Builds SQL Server contexts and their factories from a server description.
    /// </summary>
    public static class SqlServerInfoExtensions
    {
        /// <summary>
        /// The connection string is read once, here. Options built earlier keep the string they
        /// were built with even if the server description later changes.
        /// </summary>
        public static DbContextOptions<TContext> GetDbContextOptions<TContext>(this ISqlServerInfo info, ILoggerFactory loggerFactory)
            where TContext : DbContext
            => new DbContextOptionsBuilder<TContext>()
                .UseSqlServer(info.GetConnectionString())
                .UseLoggerFactory(loggerFactory)
                .Options;

        public static IDbContextFactory<TContext> GetDbContextFactory<TContext>(this ISqlServerInfo info, ILoggerFactory loggerFactory)
            where TContext : DbContext
            => info.GetDbContextOptions<TContext>(loggerFactory).GetDbContextFactory();

        /// <summary>
        /// Each CreateDbContext builds a new context over the same options.
        /// </summary>
        public static IDbContextFactory<TContext> GetDbContextFactory<TContext>(this DbContextOptions<TContext> options)
            where TContext : DbContext
            => new DbContextFactory<TContext>(options, new DbContextFactorySource<TContext>());

        public static IApplicationDbContextFactory GetApplicationDbContextFactory<TContext>(this ISqlServerInfo info, ILoggerFactory loggerFactory)
            where TContext : DbContext, IApplicationDbContext
        {
            var factory = info.GetDbContextFactory<TContext>(loggerFactory);
            // The lambda captures the single factory built on the line above. Every context the
            // wrapper requests therefore shares these options, and each call makes a new context.
            return new ApplicationDbContextFactory(() => factory.CreateDbContext());
        }
    }
}
