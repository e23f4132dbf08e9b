using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Xml.Tests;

/// <summary>
/// The program's DataContext on the in-memory provider, holding only the tables the NS 3459 export and import read
/// (the full model needs relationship configuration that EF cannot infer).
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

        // Collections are left out too: the export and import load none of them.
        foreach (var table in Tables)
        {
            var entity = modelBuilder.Entity(table);
            foreach (var collection in table.GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GenericTypeArguments.Any(Tables.Contains)))
            {
                entity.Ignore(collection.Name);
            }
        }

        modelBuilder.Entity<Domain.Entities.Project>().Ignore(p => p.InvoiceCheckCustomer);
        modelBuilder.Entity<Domain.Entities.Project>().HasOne(p => p.Customer).WithMany().HasForeignKey(p => p.CustomerId);
    }
}
