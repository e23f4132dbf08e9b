using Misazo.MeldeVan.Common.Interfaces;

namespace Misazo.MeldeVan.WebApplication.Data;

/// <summary>
/// The API's view of the customer database that the request's API key selects.
/// </summary>
public interface IApiDbContext
{
    IQueryable<Domain.Entities.Project> Project { get; }
    IQueryable<Domain.Entities.User> User { get; }
    IQueryable<Domain.Entities.DefaultProjectSettings> DefaultProjectSettings { get; }

    void Track<TEntity>(TEntity entity) where TEntity : class, IObjectWithChangeTracker;
    void TrackGraph<TEntity>(TEntity entity) where TEntity : class, IObjectWithChangeTracker;
    Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
}
