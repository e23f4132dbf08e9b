/*
 * Builds DbContext instances by calling a factory source's Factory delegate with a fixed options
 * object. The non-generic class hides the context type behind a Func<DbContext>, and the generic
 * class returns the typed context. The async methods build the context synchronously on the
 * calling thread and wrap it in a completed task, without consulting the cancellation token.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.EntityFramework;

public class DbContextFactory : IDbContextFactory
{
    private readonly Func<DbContext> _factory;

    private DbContextFactory(Func<DbContext> factory)
    {
        _factory = factory;
    }

    /// <summary>
    /// The lambda captures options and factorySource and reads factorySource.Factory on every call,
    /// whereas the generic class reads Factory only once, in its field initializer.
    /// </summary>
    public static DbContextFactory Create<TContext>(DbContextOptions<TContext> options,
        IDbContextFactorySource<TContext> factorySource) where TContext : DbContext
        => new(() => factorySource.Factory(options));

    public DbContext CreateDbContext()
        => _factory();

    public Task<DbContext> CreateDbContextAsync(CancellationToken cancellationToken = default)
        => Task.FromResult(_factory());
}

[SuppressMessage("Minor Code Smell", "S3992:\"System.Diagnostics.CodeAnalysis.SuppressMessageAttribute\" displays warnings on the target declaration", Justification = "<Pending>")]
public class DbContextFactory<TContext>(
    DbContextOptions<TContext> options,
    IDbContextFactorySource<TContext> factorySource)
    : IDbContextFactory<TContext>
    where TContext : DbContext
{
    [SuppressMessage("Minor Code Smell", "S4487:Unread \"private\" fields should be removed", Justification = "<Pending>")]
    private DbContextOptions<TContext> _options = options;

    /// <summary>
    /// Factory is read once at construction, so later changes to what the source's property returns
    /// are not seen by this instance.
    /// </summary>
    private readonly Func<DbContextOptions<TContext>, TContext> _factory = factorySource.Factory;

    public virtual TContext CreateDbContext()
        => _factory(_options);

    public virtual Task<TContext> CreateDbContextAsync(CancellationToken cancellationToken = default)
        => Task.FromResult(CreateDbContext());
}
