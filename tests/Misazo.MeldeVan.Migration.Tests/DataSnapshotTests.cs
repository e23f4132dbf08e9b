/*
 * Exercises DataSnapshot over an in-memory EF Core store. AcquireChangesAsync first returns every
 * row that passes the filter, keyed by id with its Modified time; later calls return only rows
 * with a newer RowVersion. EvaluateChanges then compares outside (id, time) pairs with what the
 * snapshot holds. Each test gets its own database through InMemoryFactory, so seeded rows never
 * leak between tests.
 */
using Xunit;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.DbSync;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.EntityFramework;

namespace Misazo.MeldeVan.Migration.Tests;

public class DataSnapshotTests
{
    /// <summary>
    /// Fixed base time, so the theory's minute offsets compare against a known Modified value.
    /// </summary>
    private static readonly DateTime T0 = new(2025, 1, 1, 12, 0, 0);
    /// <summary>
    /// Id of the one row each test seeds as known to the snapshot.
    /// </summary>
    private static readonly Guid KnownId = Guid.CreateVersion7();

    [Fact]
    public async Task AcquireChangesReturnsAllMatchingRowsThenOnlyNewerRowVersions()
    {
        var factory = new InMemoryFactory();
        // Version 5 passes the filter. Version 7 is soft-deleted and filtered out, so it never
        // appears in the result although its version is the highest.
        await factory.AddAsync(new Row { Id = KnownId, Created = T0, Modified = T0, RowVersion = Version(5) },
            new Row { Id = Guid.CreateVersion7(), Created = T0, Modified = T0, RowVersion = Version(7), IsDeleted = true });
        using var snapshot = new DataSnapshot<Row>(factory, r => !r.IsDeleted);

        var first = await snapshot.AcquireChangesAsync();
        Assert.Equal([KnownId], first.Keys);

        // Both rows are added after the first read. Version 6 is above the 5 already returned and
        // version 4 is below it, so only the newer row comes back, with its own Modified time as
        // the value; the filtered row at 7 does not raise the bar.
        var newer = new Row { Id = Guid.CreateVersion7(), Created = T0.AddMinutes(1), Modified = T0.AddMinutes(1), RowVersion = Version(6) };
        var older = new Row { Id = Guid.CreateVersion7(), Created = T0.AddMinutes(2), Modified = T0.AddMinutes(2), RowVersion = Version(4) };
        await factory.AddAsync(newer, older);
        var second = await snapshot.AcquireChangesAsync();
        Assert.Equal([newer.Id], second.Keys);
        Assert.Equal(newer.Modified, second[newer.Id]);
    }

    /// <summary>
    /// Each row gives whether the id is the snapshot's, the minute offset from T0 of the reported
    /// time, and whether the id should be returned. An equal time counts as unchanged, and an
    /// unknown id is reported whatever its time.
    /// </summary>
    [Theory]
    [InlineData(true, -1, false)]  // older than the snapshot
    [InlineData(true, 0, false)]   // same time: unchanged
    [InlineData(true, 1, true)]    // later
    [InlineData(false, -1, true)]  // unknown key
    public async Task EvaluateChangesReportsUnknownOrLaterKeys(bool known, int minutes, bool reported)
    {
        var factory = new InMemoryFactory();
        await factory.AddAsync(new Row { Id = KnownId, Created = T0, Modified = T0, RowVersion = Version(1) });
        // No filter is given, so every row becomes part of the snapshot.
        using var snapshot = new DataSnapshot<Row>(factory);
        // The snapshot has to be filled first, or EvaluateChanges has nothing to compare against.
        await snapshot.AcquireChangesAsync();

        var id = known ? KnownId : Guid.CreateVersion7();
        // The target-typed new builds the pair EvaluateChanges takes from the id and the shifted
        // time.
        var changes = snapshot.EvaluateChanges([new(id, T0.AddMinutes(minutes))]);

        Assert.Equal(reported ? [id] : Array.Empty<Guid>(), changes);
    }

    // Row versions are SQL Server timestamps: 8 bytes, big-endian.
    private static byte[] Version(byte n) => [0, 0, 0, 0, 0, 0, 0, n];

    /// <summary>
    /// Minimal IEntity for the in-memory model. RowVersion starts as an empty array and the tests
    /// set it through Version.
    /// </summary>
    public class Row : IEntity
    {
        public Guid Id { get; set; }
        public DateTime Created { get; set; }
        public DateTime Modified { get; set; }
        public bool IsDeleted { get; set; }
        public byte[] RowVersion { get; set; } = [];
    }

    private sealed class InMemoryFactory : IDbContextFactory
    {
        /// <summary>
        /// A new GUID database name per factory keeps each test's rows apart, because in-memory
        /// databases with the same name share their data.
        /// </summary>
        private readonly DbContextOptions _options = new DbContextOptionsBuilder()
            .UseInMemoryDatabase(Guid.NewGuid().ToString()).Options;

        public DbContext CreateDbContext() => new Context(_options);
        public Task<DbContext> CreateDbContextAsync(CancellationToken cancellationToken = default) => Task.FromResult(CreateDbContext());

        public async Task AddAsync(params Row[] rows)
        {
            // A separate context per add, disposed after saving, so no tracked entities carry over
            // between adds or into the snapshot's reads.
            await using var context = CreateDbContext();
            context.AddRange(rows);
            await context.SaveChangesAsync();
        }

        private sealed class Context(DbContextOptions options) : DbContext(options)
        {
            /// <summary>
            /// Row is mapped by convention, so RowVersion is an ordinary column and keeps the bytes
            /// the tests set.
            /// </summary>
            protected override void OnModelCreating(ModelBuilder modelBuilder) => modelBuilder.Entity<Row>();
        }
    }
}
