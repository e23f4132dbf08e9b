/*
 * Builds the base DataContext model, then clears the concurrency-token flag on each entity's
 * RowVersion property, so updates and deletes no longer compare RowVersion and a conflicting write
 * overwrites instead of failing.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Data
{
    /// <summary>
    /// A DataContext whose updates and deletes do not check RowVersion: the last write wins.
    /// </summary>
    public class DataContextWithoutOptimisticConcurrency : DataContext
    {
        public DataContextWithoutOptimisticConcurrency(DbContextOptions options)
            : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The base model must be built first, so the RowVersion properties exist when the loop
            // changes them.
            base.OnModelCreating(modelBuilder);
            foreach (var entityType in modelBuilder.Model.GetEntityTypes())
            {
                // Entity types with no RowVersion property are left as they are.
                if (entityType.FindProperty(nameof(IEntity.RowVersion)) is { } rowVersion)
                {
                    rowVersion.IsConcurrencyToken = false;
                }
            }
        }
    }
}
