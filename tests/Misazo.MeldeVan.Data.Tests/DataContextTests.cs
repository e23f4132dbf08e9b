/*
 * Tests DataContext against an in-memory SQLite database that lasts as long as the one connection
 * the test class holds, so every NewContext shares its schema and rows. Entities carry their own
 * change state, set through MarkAsAdded, AcceptChanges, MarkAsDeleted or a property edit, and
 * Track is expected to copy that state onto the EF Core entry. Soft deletion flags rows and hides
 * them from ordinary queries. A separate DataContextWithSoftDeleteFilter also leaves flagged rows
 * out of included navigations.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Domain.Entities;
using Xunit;

namespace Misazo.MeldeVan.Data.Tests;

public sealed class DataContextTests : IDisposable
{
    /// <summary>
    /// A ":memory:" SQLite database exists only while its connection stays open, so this single
    /// connection is opened once and shared; closing it would drop the schema and every row.
    /// </summary>
    private readonly SqliteConnection _connection = new("DataSource=:memory:");

    public DataContextTests()
    {
        // The connection is opened before EnsureCreated so the schema lands in the database that
        // later contexts reuse. xUnit creates a new instance for each test, so every test starts
        // empty.
        _connection.Open();
        using var db = NewContext();
        db.Database.EnsureCreated();
    }

    /// <summary>
    /// Disposing the connection discards the whole in-memory database.
    /// </summary>
    public void Dispose() => _connection.Dispose();

    /// <summary>
    /// Each call returns a new context over the shared connection, so data written in one context
    /// is read back through another with no tracked entities carried over.
    /// </summary>
    private DataContext NewContext() => new SqliteDataContext(new DbContextOptionsBuilder<DataContext>().UseSqlite(_connection).Options);

    private async Task<Guid> AddCustomerAsync(string name, string email)
    {
        await using var db = NewContext();
        var customer = new Customer { Id = Guid.NewGuid(), Name = name, Email = email };
        // MarkAsAdded gives Track an added state, so SaveChangesAsync inserts the row.
        customer.MarkAsAdded();
        db.Track(customer);
        await db.SaveChangesAsync();
        return customer.Id;
    }

    [Fact]
    public async Task Track_WritesTheEditsOfAnEntityLoadedUntracked()
    {
        var id = await AddCustomerAsync("Old name", "post@example.com");

        await using (var db = NewContext())
        {
            // Loaded untracked, as the screens hold their rows, then edited in one property.
            // A loaded row comes back unchanged, so the edit marks it modified, not added.
            var customer = await db.Customer.AsNoTracking().SingleAsync(c => c.Id == id);
            customer.Name = "New name";
            db.Track(customer);
            await db.SaveChangesAsync();
            // After saving, the entity is expected to report itself unchanged again.
            Assert.True(customer.IsUnchanged());
        }

        await using (var db = NewContext())
        {
            var stored = await db.Customer.SingleAsync(c => c.Id == id);
            Assert.Equal("New name", stored.Name);
            // The untouched Email shows that the one-property edit left the other columns as they
            // were.
            Assert.Equal("post@example.com", stored.Email);
        }
    }

    [Theory]
    [InlineData("added", EntityState.Added)]
    [InlineData("modified", EntityState.Modified)]
    [InlineData("deleted", EntityState.Deleted)]
    [InlineData("unchanged", EntityState.Unchanged)]
    public void Track_MapsTheEntitysOwnStateOntoTheEntry(string state, EntityState expected)
    {
        using var db = NewContext();
        var customer = new Customer { Id = Guid.NewGuid() };
        // AcceptChanges sets an unchanged baseline, which the "unchanged" case keeps. The
        // "modified" case only sets Name, and Track must still turn that into
        // EntityState.Modified.
        customer.AcceptChanges();
        switch (state)
        {
            case "added": customer.MarkAsAdded(); break;
            case "modified": customer.Name = "x"; break;
            case "deleted": customer.MarkAsDeleted(); break;
        }

        db.Track(customer);

        Assert.Equal(expected, db.Entry(customer).State);
    }

    [Fact]
    public async Task SoftDeleteAsync_FlagsTheRowsAndQueriesNoLongerReturnThem()
    {
        var gone = await AddCustomerAsync("Gone", null);
        var kept = await AddCustomerAsync("Kept", null);

        await using (var db = NewContext())
        {
            // Only the row named "Gone" matches, so the returned count of flagged rows is 1.
            Assert.Equal(1, await db.SoftDeleteAsync<Customer>(c => c.Name == "Gone"));
        }

        await using (var db = NewContext())
        {
            // The query filter leaves only the kept customer.
            Assert.Equal([kept], await db.Customer.Select(c => c.Id).ToListAsync());
            // IgnoreQueryFilters is needed here, because without it the flagged row is not
            // returned at all.
            var deleted = await db.Customer.IgnoreQueryFilters().SingleAsync(c => c.Id == gone);
            Assert.True(deleted.IsDeleted);

            // A bulk delete still reaches the soft-deleted row.
            Assert.Equal(2, await db.Customer.ExecuteDeleteAsync());
        }
    }

    [Fact]
    public async Task SoftDeleteFilterContext_LeavesDeletedRowsOutOfIncludedNavigations()
    {
        var customerId = await AddCustomerAsync("Customer", null);
        await using (var db = NewContext())
        {
            // One kept and one already-flagged contact person are inserted under the same
            // customer.
            foreach (var (name, deleted) in new[] { ("Kept", false), ("Gone", true) })
            {
                var person = new CustomerContactPerson { Id = Guid.NewGuid(), CustomerId = customerId, FullName = name, IsDeleted = deleted };
                person.MarkAsAdded();
                db.Track(person);
            }

            await db.SaveChangesAsync();
        }

        await using (var db = NewContext())
        {
            var all = await db.Customer.Include(c => c.CustomerContactPerson).SingleAsync();
            // With the plain DataContext, Include returns both contact persons, the flagged one
            // included.
            Assert.Equal(2, all.CustomerContactPerson.Count);
        }

        // The same connection is used, but through the context type that carries the soft-delete
        // filter, with options typed for DataContextWithSoftDeleteFilter.
        await using (var db = new SqliteDataContextWithSoftDeleteFilter(new DbContextOptionsBuilder<DataContextWithSoftDeleteFilter>().UseSqlite(_connection).Options))
        {
            var customer = await db.Customer.Include(c => c.CustomerContactPerson).SingleAsync();
            Assert.Equal(["Kept"], customer.CustomerContactPerson.Select(p => p.FullName));
        }
    }
}
