/*
 * Extension methods that read and set an entity's tracker state and accept changes. AcceptChanges
 * can also walk navigation properties found by TrackingProperties: it resets the tracker first and
 * then recurses into child entities and collections. IsModified can test named properties against
 * the set of changed names instead of the state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FastMember;
using Misazo.MeldeVan.Common.Interfaces;

namespace Misazo.MeldeVan.Common.Extensions;

public static class ChangeTrackerExtensions
{
    public static void AcceptChanges(this IObjectWithChangeTracker entity, bool navigationProperties = false)
    {
        if (entity == null)
            throw new ArgumentNullException(nameof(entity));

        // An Unchanged entity is skipped together with its children, so the graph is only walked
        // below entities that had pending changes.
        if (entity.ChangeTracker.State != ObjectState.Unchanged)
        {
            // Resetting before recursing means a back-reference to this entity meets the Unchanged
            // check and stops, so reference cycles end.
            entity.ChangeTracker.AcceptChanges();

            if (navigationProperties)
            {
                var accessor = ObjectAccessor.Create(entity);
                foreach (var property in TrackingProperties.GetNavigationProperties(entity))
                {
                    var value = accessor[property];

                    // Null values match neither case and are passed over; a single tracked entity
                    // is tested before collections.
                    switch (value)
                    {
                        case IObjectWithChangeTracker entityWithChangeTracker:
                            entityWithChangeTracker.AcceptChanges(navigationProperties);
                            break;
                        case IEnumerable<IObjectWithChangeTracker> entities:
                        {
                            foreach (var item in entities)
                                item.AcceptChanges(navigationProperties);
                            break;
                        }
                    }
                }
            }
        }
    }

    public static T AcceptChanges<T>(this T entities, bool navigationProperties = false)
        where T : IEnumerable<IObjectWithChangeTracker>
    {
        foreach (var item in entities)
            item?.AcceptChanges(navigationProperties);

        return entities;
    }

    public static bool IsAdded(this IObjectWithChangeTracker entity)
    {
        return entity.ChangeTracker.State == ObjectState.Added;
    }

    public static bool IsModified<TEntity>(this TEntity entity, params Expression<Func<TEntity, object>>[] properties)
        where TEntity : class, IObjectWithChangeTracker
    {
        // When names are given, only the set of changed names is checked and State is ignored. An
        // entity marked Modified without any recorded names therefore reports false for them.
        if (properties.Any())
        {
            var propertiesNames = properties.Select(PropertyName);
            return entity.ChangeTracker.ChangedProperties.Intersect(propertiesNames).Any();
        }

        return entity.ChangeTracker.State == ObjectState.Modified;

        // Value-type members are wrapped in a Convert node, e.g. x => x.Count becomes
        // Convert(x.Count), hence the UnaryExpression fallback. For x => x.A.B only B is returned.
        static string PropertyName<TSource, TProperty>(Expression<Func<TSource, TProperty>> expression)
            where TSource : class
        {
            return
                (expression.Body as MemberExpression ??
                 (MemberExpression)((UnaryExpression)expression.Body).Operand).Member.Name;
        }
    }

    public static bool IsDeleted(this IObjectWithChangeTracker entity)
    {
        return entity.ChangeTracker.State == ObjectState.Deleted;
    }

    public static bool IsUnchanged(this IObjectWithChangeTracker entity)
    {
        return entity.ChangeTracker.State == ObjectState.Unchanged;
    }

    /// <summary>
    /// The Mark methods set the state only; recorded property names stay, except in
    /// MarkAsUnchanged, which clears them.
    /// </summary>
    public static void MarkAsAdded(this IObjectWithChangeTracker entity)
    {
        entity.ChangeTracker.State = ObjectState.Added;
    }

    public static void MarkAsModified(this IObjectWithChangeTracker entity)
    {
        entity.ChangeTracker.State = ObjectState.Modified;
    }

    public static void MarkAsDeleted(this IObjectWithChangeTracker entity)
    {
        entity.ChangeTracker.State = ObjectState.Deleted;
    }

    public static void MarkAsUnchanged(this IObjectWithChangeTracker entity)
    {
        entity.ChangeTracker.State = ObjectState.Unchanged;
        entity.ChangeTracker.ChangedProperties.Clear();
    }
}
