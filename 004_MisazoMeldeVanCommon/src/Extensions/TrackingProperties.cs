/*
 * Finds, per runtime type, the readable members that hold a tracked entity or a sequence of them.
 * The names are cached so the reflection runs once per type.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using FastMember;
using Misazo.MeldeVan.Common.Interfaces;

namespace Misazo.MeldeVan.Common.Extensions;

internal static class TrackingProperties
{
    private static readonly ConcurrentDictionary<Type, List<string>> NavigationProperties = new();
    private static readonly Type TrackerType = typeof(IObjectWithChangeTracker);

    public static List<string> GetNavigationProperties<T>(T entity)
        where T : IObjectWithChangeTracker
    {
        var type = entity.GetType();
        // Two threads may both build the list; TryAdd keeps the first one, and the other thread
        // returns its own equal copy.
        if (!NavigationProperties.TryGetValue(type, out var properties))
        {
            properties = TypeAccessor.Create(type)
                .GetMembers()
                .Where(m =>
                    m.CanRead && (TrackerType.IsAssignableFrom(m.Type) ||
                                  GetGenericEnumerables(m.Type).Any(t => TrackerType.IsAssignableFrom(t))))
                .Select(m => m.Name)
                .ToList();
            NavigationProperties.TryAdd(type, properties);
        }

        return properties;
    }

    /// <summary>
    /// Returns the element types of every IEnumerable&lt;&gt; interface the type implements, e.g.
    /// List&lt;Order&gt; yields Order.
    /// </summary>
    private static IEnumerable<Type> GetGenericEnumerables(Type type)
    {
        return type.GetInterfaces()
            .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
            .Select(t => t.GetGenericArguments()[0]);
    }
}
