using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Data
{
    /// <summary>
    /// A DataContext whose model filters soft-deleted rows (IsDeleted) on every entity, so they stay
    /// out of included navigations too, not only out of queries on the sets.
    /// </summary>
    public class DataContextWithSoftDeleteFilter : DataContext
    {
        public DataContextWithSoftDeleteFilter(DbContextOptions options)
            : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);
            foreach (var entityType in modelBuilder.Model.GetEntityTypes())
            {
                if (typeof(IEntity).IsAssignableFrom(entityType.ClrType))
                {
                    var entity = Expression.Parameter(entityType.ClrType, "e");
                    var notDeleted = Expression.Not(Expression.Property(entity, nameof(IEntity.IsDeleted)));
                    modelBuilder.Entity(entityType.ClrType).HasQueryFilter(Expression.Lambda(notDeleted, entity));
                }
            }
        }
    }
}
