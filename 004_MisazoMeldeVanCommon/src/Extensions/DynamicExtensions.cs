/*
 * Attaches a lazily created ExpandoObject to any object by reference identity. The entry lives
 * only as long as that object does.
 */
using System.Dynamic;
using System.Runtime.CompilerServices;

namespace Misazo.MeldeVan.Common.Extensions;

public static class DynamicExtensions
{
    private static readonly ConditionalWeakTable<object, ExpandoObject> ExtendedObjects = new();

    public static ExpandoObject GetDynamicProperties(this object obj)
    {
        return ExtendedObjects.GetValue(obj, _ => new ExpandoObject());
    }
}
