/*
 * Reflection and mapping helpers for arbitrary objects: a deep clone through Mapster, a walk over
 * every object reachable through non-simple readable members, a simple-type check, a numeric-type
 * test and a conversion of properties into a dictionary. Traverse depends on IsSimpleType, because
 * Navigation uses it to decide which members to follow. Both keep per-type results in concurrent
 * dictionaries, so repeated calls on the same types skip reflection.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;
using FastMember;
using Mapster;
using MapsterMapper;

namespace Misazo.MeldeVan.Shared.Extensions;

public static class ObjectExtensions
{
    /// <summary>
    /// PreserveReference makes Mapster map a shared or cyclic reference to one copy instead of
    /// recursing without end.
    /// </summary>
    private static readonly TypeAdapterConfig MappingConfig = new()
    {
        Default =
        {
            Settings = { PreserveReference = true }
        }
    };

    /// <summary>
    /// For members with no setter, Mapster maps into the value already on the new object instead of
    /// assigning a new one.
    /// </summary>
    static ObjectExtensions() => MappingConfig.Default.UseDestinationValue(member => member.SetterModifier == AccessModifier.None);

    public static T Clone<T>(this T value)
    {
        return value switch
        {
            null => default,
            _ => value.Adapt<T>(MappingConfig)
        };
    }

    /// <summary>
    /// Per-type pair of a FastMember accessor and the names of readable members whose type is not
    /// simple; Traverse follows only these members.
    /// </summary>
    private sealed class Navigation
    {
        public TypeAccessor Accessor { get; }

        public List<string> Members { get; }

        public Navigation(Type type)
        {
            Accessor = TypeAccessor.Create(type);
            Members = Accessor.GetMembers().Where(member => !member.Type.IsSimpleType() && member.CanRead).Select(c => c.Name).ToList();
        }
    }

    private static readonly ConcurrentDictionary<Type, Navigation> MembersCache = new();

    /// <summary>
    /// Walks depth first with an explicit stack, yielding the root and then every reachable object
    /// at most once. An enumerable is never yielded itself; its items are pushed in its place, so a
    /// list property yields its elements.
    /// </summary>
    public static IEnumerable<object> Traverse(this object obj)
    {
        // The set uses each object's own Equals and GetHashCode, so distinct objects that compare
        // equal are yielded only once.
        var seen = new HashSet<object>();
        var stack = new Stack<object>();
        PushUnseen(obj, stack, seen);
        while (stack.Count > 0)
        {
            var next = stack.Pop();
            yield return next;
            // Member lists are built once per runtime type and shared across calls and threads.
            var navigate = MembersCache.GetOrAdd(next.GetType(), type => new Navigation(type));
            foreach (var name in navigate.Members)
            {
                // The accessor reads the member value by name; PushUnseen ignores null values.
                PushUnseen(navigate.Accessor[next, name], stack, seen);
            }
        }

        static void PushUnseen(object obj, Stack<object> stack, ISet<object> seen)
        {
            switch (obj)
            {
                case null:
                    return;
                case IEnumerable nums:
                {
                    foreach (var num in nums)
                    {
                        // Items are marked as seen when pushed, not when popped, so an object
                        // reachable by two paths is pushed once.
                        if (num is not null && seen.Add(num))
                        {
                            stack.Push(num);
                        }
                    }

                    break;
                }

                default:
                {
                    if (seen.Add(obj))
                    {
                        stack.Push(obj);
                    }

                    break;
                }
            }
        }
    }

    private static readonly ConcurrentDictionary<Type, bool> IsSimpleTypeCache = new();

    public static bool IsSimpleType(this Type type)
    {
        // A Nullable counts as simple when its underlying type does, e.g. int? or DateTime?; that
        // inner check goes through the same cache.
        return IsSimpleTypeCache.GetOrAdd(type, _ => type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid) || IsSimpleNullable(type));

        static bool IsSimpleNullable(Type t)
        {
            var nullType = Nullable.GetUnderlyingType(t);
            return nullType != null && nullType.IsSimpleType();
        }
    }

    /// <summary>
    /// Only boxed built-in numeric types count; char, bool and numeric strings return false.
    /// </summary>
    public static bool IsNumber(this object value)
    {
        switch (value)
        {
            case sbyte:
            case byte:
            case short:
            case ushort:
            case int:
            case uint:
            case long:
            case ulong:
            case float:
            case double:
            case decimal:
                return true;
            default:
                return false;
        }
    }

    public static IDictionary<string, object> ToDictionary(this object values)
    {
        // Keys ignore case, so two properties whose names differ only by case make Add throw; a
        // null input yields an empty dictionary.
        var dictionary = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        if (values != null)
        {
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(values))
            {
                var obj = property.GetValue(values);
                dictionary.Add(property.Name, obj);
            }
        }

        return dictionary;
    }
}
