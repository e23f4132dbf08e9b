using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Xml.Tests;

/// <summary>
/// The program's DataContext on the in-memory provider, holding only the tables the NS 3459 export and import read.
/// </summary>
internal sealed class TestDataContext(DbContextOptions options) : DataContext(options)
{
    private static readonly Type[] Tables = [typeof(Company), typeof(User), typeof(Project), typeof(Customer), typeof(Budget), typeof(Revision), typeof(Standard)];

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        foreach (var type in typeof(Budget).Assembly.GetTypes().Where(t => t.IsClass && t.Namespace == typeof(Budget).Namespace && !Tables.Contains(t)))
        {
            modelBuilder.Ignore(type);
        }

        foreach (var table in Tables)
        {
            modelBuilder.Entity(table);
        }
    }
}
