using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Storage;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.EntityFramework.Extensions;

namespace Misazo.MeldeVan.Data
{
    public partial class DataContext
    {
        /// <summary>
        /// Every set the context exposes as IQueryable is an entity type, stored in the table of
        /// its type name. RowVersion columns are SQL Server rowversions: set by the server and
        /// checked on update.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            foreach (var property in typeof(DataContext).GetProperties())
            {
                if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(IQueryable<>))
                {
                    var entityType = property.PropertyType.GenericTypeArguments[0];
                    var entity = modelBuilder.Entity(entityType);
                    if (entityType.GetProperty(nameof(IEntity.RowVersion))?.PropertyType == typeof(byte[]))
                    {
                        entity.Property(nameof(IEntity.RowVersion)).IsRowVersion();
                    }
                }
            }

            ConfigureRelationships(modelBuilder);
            modelBuilder.ConfigureDbFunctions();
        }

        /// <summary>
        /// Pairs each reference navigation X that has its key property XId (IdNavigation: Id) with its inverse on the
        /// other entity, found by the names the entities use: {Type}{X} (several references to
        /// the same type), {Type} (one), Inverse{X} (self references) or an [InverseProperty]
        /// naming X.
        /// </summary>
        private static void ConfigureRelationships(ModelBuilder modelBuilder)
        {
            var entityTypes = modelBuilder.Model.GetEntityTypes().Select(t => t.ClrType).ToHashSet();
            foreach (var dependent in entityTypes)
            {
                foreach (var navigation in dependent.GetProperties())
                {
                    var principal = navigation.PropertyType;
                    // IdNavigation: a one-to-one sharing the key, the dependent's Id is the foreign key.
                    var sharedKey = navigation.Name == "IdNavigation";
                    var foreignKey = dependent.GetProperty(sharedKey ? "Id" : navigation.Name + "Id");
                    if (!entityTypes.Contains(principal) || foreignKey is null || navigation.GetCustomAttribute<NotMappedAttribute>() is not null)
                    {
                        continue;
                    }

                    var inverse = sharedKey
                        ? principal.GetProperties().SingleOrDefault(p => p.PropertyType == dependent)
                        : FindInverse(principal, dependent, navigation.Name);
                    var relation = modelBuilder.Entity(dependent).HasOne(principal, navigation.Name);
                    if (inverse is not null && !IsCollectionOf(inverse.PropertyType, dependent))
                    {
                        relation.WithOne(inverse.Name).HasForeignKey(dependent, foreignKey.Name);
                    }
                    else
                    {
                        relation.WithMany(inverse?.Name).HasForeignKey(foreignKey.Name);
                    }
                }
            }
        }

        private static PropertyInfo FindInverse(Type principal, Type dependent, string navigation)
        {
            var candidates = principal.GetProperties()
                .Where(p => p.GetCustomAttribute<NotMappedAttribute>() is null
                            && (p.PropertyType == dependent || IsCollectionOf(p.PropertyType, dependent)))
                .ToList();
            return candidates.FirstOrDefault(p => p.GetCustomAttribute<InversePropertyAttribute>()?.Property == navigation)
                   ?? candidates.FirstOrDefault(p => p.Name == dependent.Name + navigation)
                   ?? candidates.FirstOrDefault(p => p.Name == "Inverse" + navigation)
                   ?? (dependent.GetProperties().Count(p => p.PropertyType == principal) == 1
                       ? candidates.FirstOrDefault(p => p.Name == dependent.Name && p.GetCustomAttribute<InversePropertyAttribute>() is null)
                       : null);
        }

        private static bool IsCollectionOf(Type type, Type element)
            => type != typeof(string) && type.IsGenericType && type.GenericTypeArguments.Length == 1
               && type.GenericTypeArguments[0] == element && typeof(System.Collections.IEnumerable).IsAssignableFrom(type);

        /// <summary>
        /// Marks the matching rows deleted (IsDeleted, Modified) in one UPDATE, without loading
        /// them; rows already loaded in this context are not changed. Returns the number of rows.
        /// </summary>
        public Task<int> SoftDeleteAsync<TEntity>(Expression<Func<TEntity, bool>> predicate, CancellationToken cancellationToken = default)
            where TEntity : class, IEntity
            => SoftDeleteAsync(Set<TEntity>().Where(predicate), cancellationToken);

        public Task<int> SoftDeleteAsync<TEntity>(Guid id, CancellationToken cancellationToken = default)
            where TEntity : class, IEntity
            => SoftDeleteAsync(Set<TEntity>().Where(IdEquals<TEntity>(id)), cancellationToken);

        public Task<int> SoftDeleteAsync<TEntity>(IQueryable<TEntity> query, CancellationToken cancellationToken = default)
            where TEntity : class, IEntity
        {
            // SetProperty takes the property as a lambda on the entity type itself (not through
            // the interface), so the setters are put together as an expression tree.
            var calls = Expression.Parameter(typeof(SetPropertyCalls<TEntity>), "s");
            var body = SetProperty<TEntity, bool>(calls, nameof(IEntity.IsDeleted), true);
            body = SetProperty<TEntity, DateTime>(body, nameof(IEntity.Modified), DateTime.UtcNow);
            return query.ExecuteUpdateAsync(
                Expression.Lambda<Func<SetPropertyCalls<TEntity>, SetPropertyCalls<TEntity>>>(body, calls),
                cancellationToken);
        }

        private static Expression SetProperty<TEntity, TValue>(Expression calls, string name, TValue value)
        {
            var method = typeof(SetPropertyCalls<TEntity>).GetMethods()
                .Single(m => m.Name == nameof(SetPropertyCalls<TEntity>.SetProperty)
                             && !m.GetParameters()[1].ParameterType.IsGenericType)
                .MakeGenericMethod(typeof(TValue));
            var entity = Expression.Parameter(typeof(TEntity), "e");
            var property = Expression.Lambda<Func<TEntity, TValue>>(Expression.Property(entity, name), entity);
            return Expression.Call(calls, method, property, Expression.Constant(value, typeof(TValue)));
        }

        /// <summary>
        /// Runs the SQL with its {0}, {1} ... placeholders sent as parameters.
        /// </summary>
        public Task<int> Execute(string sql, params object[] parameters)
            => Database.ExecuteSqlRawAsync(sql, parameters);

        /// <summary>
        /// Runs a stored procedure call (T-SQL, e.g. "proc @p0,@p1") with the values sent as the
        /// parameters @p0, @p1 ... inside the current transaction, and returns the procedure's return value.
        /// </summary>
        public async Task<int> ExecuteNativeSqlAsync(string sql, object[] parameters, CancellationToken ct = default)
        {
            var connection = Database.GetDbConnection();
            var opened = connection.State != System.Data.ConnectionState.Open;
            if (opened)
            {
                await Database.OpenConnectionAsync(ct).ConfigureAwait(false);
            }

            try
            {
                await using var command = connection.CreateCommand();
                command.CommandText = "DECLARE @return int; EXEC @return = " + sql + "; SELECT @return;";
                command.Transaction = Database.CurrentTransaction?.GetDbTransaction();
                if (Database.GetCommandTimeout() is { } timeout)
                {
                    command.CommandTimeout = timeout;
                }

                for (var i = 0; i < parameters.Length; i++)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = "@p" + i;
                    parameter.Value = parameters[i] ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }

                return Convert.ToInt32(await command.ExecuteScalarAsync(ct).ConfigureAwait(false));
            }
            finally
            {
                if (opened)
                {
                    await Database.CloseConnectionAsync().ConfigureAwait(false);
                }
            }
        }

        public Task<int> CommitAsync(CancellationToken cancellationToken = default)
            => SaveChangesAsync(cancellationToken);

        /// <summary>
        /// Attaches the entity as unchanged and writes only the named properties on the next save.
        /// </summary>
        public void UpdateProperties<TEntity>(TEntity entity, params string[] propertyNames)
            where TEntity : class
        {
            var entry = Entry(entity);
            entry.State = EntityState.Unchanged;
            foreach (var propertyName in propertyNames)
            {
                entry.Property(propertyName).IsModified = true;
            }
        }

        private static Expression<Func<TEntity, bool>> IdEquals<TEntity>(Guid id)
        {
            var entity = Expression.Parameter(typeof(TEntity), "e");
            return Expression.Lambda<Func<TEntity, bool>>(
                Expression.Equal(Expression.Property(entity, nameof(IEntity.Id)), Expression.Constant(id)), entity);
        }
    }
}
