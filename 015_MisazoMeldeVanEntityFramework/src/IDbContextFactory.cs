/*
 * Non-generic contract for creating a DbContext, synchronously or as a task, with the concrete
 * type hidden.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.EntityFramework;

public interface IDbContextFactory
{
    DbContext CreateDbContext();
    Task<DbContext> CreateDbContextAsync(CancellationToken cancellationToken = default);
}
