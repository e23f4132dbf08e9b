using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Data.Tests;

/// <summary>
/// The Data contexts on SQLite, for the test projects that link this file. SQLite has no rowversion type: the column
/// gets a default so inserts that leave it to the server succeed.
/// </summary>
internal sealed class SqliteDataContext(DbContextOptions options) : DataContext(options)
{
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        SqliteRowVersion.SetDefault(modelBuilder);
    }
}

/// <summary>
/// The context the shell gives the handlers, which also filters soft-deleted rows, on SQLite.
/// </summary>
internal sealed class SqliteDataContextWithSoftDeleteFilter(DbContextOptions options) : DataContextWithSoftDeleteFilter(options)
{
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        SqliteRowVersion.SetDefault(modelBuilder);
    }
}

internal static class SqliteRowVersion
{
    public static void SetDefault(ModelBuilder modelBuilder)
    {
        foreach (var property in modelBuilder.Model.GetEntityTypes().Select(t => t.FindProperty("RowVersion")).OfType<Microsoft.EntityFrameworkCore.Metadata.IMutableProperty>())
        {
            property.SetDefaultValueSql("randomblob(8)");
        }
    }
}
