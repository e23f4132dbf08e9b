namespace Misazo.MeldeVan.Abstractions.Data;

/// <summary>
/// Hands out a new IApplicationDbContext per call; the caller disposes it.
/// </summary>
public interface IApplicationDbContextFactory
{
    IApplicationDbContext CreateDbContext();
    Task<IApplicationDbContext> CreateDbContextAsync(CancellationToken cancellationToken = default);
}
