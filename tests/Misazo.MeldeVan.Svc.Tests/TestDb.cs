using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Svc.Data;

namespace Misazo.MeldeVan.Svc.Tests;

/// <summary>
/// Contexts over one named EF Core in-memory database (the service's contexts run on SQL Server).
/// </summary>
internal sealed class TestDb
{
    private readonly string _name = Guid.NewGuid().ToString();

    public ApiDbContext Api() => new(Options<ApiDbContext>());

    public DataContext Data() => new(Options<DataContext>());

    public IApplicationDbContextFactory DataFactory() => new ApplicationDbContextFactory(Data);

    private DbContextOptions<T> Options<T>() where T : DbContext =>
        new DbContextOptionsBuilder<T>().UseInMemoryDatabase(_name, o => o.EnableNullChecks(false)).Options;
}
