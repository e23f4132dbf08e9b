using System.Security;
using Microsoft.Data.SqlClient;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Domain.Entities;
using Xunit;

namespace Misazo.MeldeVan.Data.Tests;

/// <summary>
/// DbMaintenance as the program joins it, over a provider factory and the server's connection string,
/// here an in-memory SQLite database (foreign keys on) made from the Data context's model.
/// </summary>
public sealed class DbMaintenanceTests : IDisposable
{
    private readonly string _connectionString = $"Data Source=maintenance-{Guid.NewGuid()};Mode=Memory;Cache=Shared";
    private readonly SqliteConnection _keeper;

    public DbMaintenanceTests()
    {
        _keeper = new SqliteConnection(_connectionString);
        _keeper.Open();
        using var db = NewContext();
        db.Database.EnsureCreated();
    }

    public void Dispose() => _keeper.Dispose();

    private DataContext NewContext() => new SqliteDataContext(new DbContextOptionsBuilder<DataContext>().UseSqlite(_keeper).Options);

    private sealed class SqliteDataContext(DbContextOptions options) : DataContext(options)
    {
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);
            foreach (var property in modelBuilder.Model.GetEntityTypes().Select(t => t.FindProperty("RowVersion")).OfType<Microsoft.EntityFrameworkCore.Metadata.IMutableProperty>())
            {
                property.SetDefaultValueSql("randomblob(8)");
            }
        }
    }

    private async Task<Guid> AddDeletedCustomerReferencedByProjectAsync(bool projectDeleted)
    {
        await using var db = NewContext();
        var customer = new Customer { Id = Guid.NewGuid(), Name = "Customer", IsDeleted = true };
        var project = new Project { Id = Guid.NewGuid(), Name = "Project", CustomerId = customer.Id, IsDeleted = projectDeleted };
        customer.MarkAsAdded();
        project.MarkAsAdded();
        db.Track(customer);
        db.Track(project);
        await db.SaveChangesAsync();
        return customer.Id;
    }

    [Fact]
    public async Task ClearSoftDeletedRecords_ReportsOnlyTheTablesAReferenceKeeps()
    {
        var maintenance = new DbMaintenance(SqliteFactory.Instance, new ServerInfo(_connectionString));
        var progress = new List<int?>();

        // The deleted customer is referenced by a deleted project: a second pass clears it.
        await AddDeletedCustomerReferencedByProjectAsync(projectDeleted: true);
        Assert.Empty(await maintenance.ClearSoftDeletedRecordsAsync(progress.Add));
        Assert.Equal(100, progress[^1]);

        // A live project keeps its deleted customer.
        var kept = await AddDeletedCustomerReferencedByProjectAsync(projectDeleted: false);
        var errors = await maintenance.ClearSoftDeletedRecordsAsync(_ => { });

        var reason = Assert.Single(Assert.Single(errors, e => e.Key == "Customer").Value);
        Assert.Contains("FOREIGN KEY", reason);
        Assert.Single(errors);
        await using var check = NewContext();
        Assert.Equal([kept], await check.Customer.IgnoreQueryFilters().Select(c => c.Id).ToListAsync());
    }

    /// <summary>
    /// The server entry DbMaintenance reads its connection string from.
    /// </summary>
    private sealed class ServerInfo(string connectionString) : ISqlServerInfo
    {
        public Guid Id => Guid.Empty;
        public string Alias { get; set; } = string.Empty;
        public SecureString ConnectionString => throw new NotSupportedException();
        public string Name => Alias;
        public string FullName => Alias;
        public string DatabaseName => Alias;
        public void SetConnectionString(string value) => throw new NotSupportedException();
        public SqlConnectionStringBuilder GetConnectionStringBuilder() => throw new NotSupportedException();
        public string GetConnectionString() => connectionString;
        public bool ConnectionStringEqualsTo(ISqlServerInfo server) => throw new NotSupportedException();
    }
}
