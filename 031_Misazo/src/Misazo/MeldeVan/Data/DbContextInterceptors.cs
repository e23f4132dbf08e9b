using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Data
{
    /// <summary>
    /// The interceptors every DataContext is configured with. They keep no state, so one instance
    /// of each serves all contexts.
    /// </summary>
    public static class DbContextInterceptors
    {
        /// <summary>
        /// After a successful save, resets the change flags the saved entities carry themselves,
        /// so the next Track sees them as unchanged. Rows read by a query are accepted too when
        /// they are materialized (a new entity starts as Added), so editing and tracking a loaded
        /// row updates it instead of inserting it again.
        /// </summary>
        public static IInterceptor AcceptChangesInterceptor { get; } = new AcceptChanges();

        /// <summary>
        /// Before a save, stamps Created and Modified on added entities and Modified on modified
        /// ones (UTC).
        /// </summary>
        public static IInterceptor SaveChangesInterceptor { get; } = new StampTimes();

        /// <summary>
        /// Leaves soft-deleted rows (IsDeleted) out of every query on an entity set, unless the
        /// query asks for IgnoreQueryFilters or is a bulk ExecuteUpdate/ExecuteDelete.
        /// </summary>
        public static IInterceptor QueryExpressionInterceptor { get; } = new SkipDeleted();

        private sealed class AcceptChanges : Microsoft.EntityFrameworkCore.Diagnostics.SaveChangesInterceptor, IMaterializationInterceptor
        {
            public object InitializedInstance(MaterializationInterceptionData materializationData, object entity)
            {
                if (entity is IObjectWithChangeTracker tracked)
                {
                    tracked.ChangeTracker.AcceptChanges();
                }

                return entity;
            }

            public override int SavedChanges(SaveChangesCompletedEventData eventData, int result)
            {
                Accept(eventData.Context);
                return result;
            }

            public override ValueTask<int> SavedChangesAsync(SaveChangesCompletedEventData eventData, int result, CancellationToken cancellationToken = default)
            {
                Accept(eventData.Context);
                return ValueTask.FromResult(result);
            }

            private static void Accept(DbContext context)
            {
                foreach (var entry in context.ChangeTracker.Entries())
                {
                    if (entry.Entity is IObjectWithChangeTracker entity)
                    {
                        entity.AcceptChanges();
                    }
                }
            }
        }

        private sealed class StampTimes : Microsoft.EntityFrameworkCore.Diagnostics.SaveChangesInterceptor
        {
            public override InterceptionResult<int> SavingChanges(DbContextEventData eventData, InterceptionResult<int> result)
            {
                Stamp(eventData.Context);
                return result;
            }

            public override ValueTask<InterceptionResult<int>> SavingChangesAsync(DbContextEventData eventData, InterceptionResult<int> result, CancellationToken cancellationToken = default)
            {
                Stamp(eventData.Context);
                return ValueTask.FromResult(result);
            }

            private static void Stamp(DbContext context)
            {
                var now = DateTime.UtcNow;
                foreach (var entry in context.ChangeTracker.Entries())
                {
                    if (entry.Entity is not IEntity)
                    {
                        continue;
                    }

                    if (entry.State == EntityState.Added)
                    {
                        entry.Property(nameof(IEntity.Created)).CurrentValue = now;
                        entry.Property(nameof(IEntity.Modified)).CurrentValue = now;
                    }
                    else if (entry.State == EntityState.Modified)
                    {
                        entry.Property(nameof(IEntity.Modified)).CurrentValue = now;
                        entry.Property(nameof(IEntity.Modified)).IsModified = true;
                    }
                }
            }
        }

        private sealed class SkipDeleted : IQueryExpressionInterceptor
        {
            public Expression QueryCompilationStarting(Expression queryExpression, QueryExpressionEventData eventData)
                => new IgnoresFilters().Find(queryExpression) ? queryExpression : new AddNotDeleted().Visit(queryExpression);
        }

        private sealed class IgnoresFilters : ExpressionVisitor
        {
            private bool _found;

            public bool Find(Expression expression)
            {
                Visit(expression);
                return _found;
            }

            protected override Expression VisitMethodCall(MethodCallExpression node)
            {
                // Bulk updates and deletes act on every row they name, deleted or not.
                if (node.Method.Name is nameof(EntityFrameworkQueryableExtensions.IgnoreQueryFilters)
                        or "ExecuteDelete" or "ExecuteUpdate")
                {
                    _found = true;
                }

                return base.VisitMethodCall(node);
            }
        }

        private sealed class AddNotDeleted : ExpressionVisitor
        {
            protected override Expression VisitExtension(Expression node)
            {
                if (node is EntityQueryRootExpression root && typeof(IEntity).IsAssignableFrom(root.EntityType.ClrType))
                {
                    var entity = Expression.Parameter(root.EntityType.ClrType, "e");
                    var notDeleted = Expression.Lambda(
                        Expression.Not(Expression.Property(entity, nameof(IEntity.IsDeleted))), entity);
                    return Expression.Call(typeof(Queryable), nameof(Queryable.Where), [root.EntityType.ClrType], root, Expression.Quote(notDeleted));
                }

                return base.VisitExtension(node);
            }
        }
    }
}
