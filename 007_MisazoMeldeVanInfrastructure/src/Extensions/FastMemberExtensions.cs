/*
 * Walks dotted property paths with FastMember, where each method splits at the first dot, wraps
 * the value of the leading segment in a fresh accessor, and loops on the rest until no dot
 * remains. For example, with "Customer.Address.City" the loop reads Customer, then Address, and
 * handles City last. SetPropertyValue then assigns the final segment, GetPropertyValue reads it,
 * and GetMember returns its Member metadata from the runtime type of the object that was reached.
 */
using System;
using System.Linq;
using FastMember;

namespace Misazo.MeldeVan.Infrastructure.Extensions;

public static class FastMemberExtensions
{
    public static void SetPropertyValue(this ObjectAccessor accessor, string propertyName, object value)
    {
        while (true)
        {
            var pointIndex = propertyName.IndexOf('.');
            if (pointIndex == -1)
            {
                accessor[propertyName] = value;
                return;
            }

            // The value of the intermediate segment is null-forgiven and passed to
            // ObjectAccessor.Create as it is.
            accessor = ObjectAccessor.Create(accessor[propertyName[..pointIndex]]!);
            propertyName = propertyName[(pointIndex + 1)..];
        }
    }

    public static object? GetPropertyValue(this ObjectAccessor accessor, string propertyName)
    {
        while (true)
        {
            var pointIndex = propertyName.IndexOf('.');
            if (pointIndex == -1)
            {
                return accessor[propertyName];
            }

            accessor = ObjectAccessor.Create(accessor[propertyName[..pointIndex]]!);
            propertyName = propertyName[(pointIndex + 1)..];
        }
    }

    public static Member GetMember(this object obj, string propertyName)
    {
        while (true)
        {
            var pointIndex = propertyName.IndexOf('.');
            if (pointIndex == -1)
            {
                // Single throws unless exactly one member has this exact, case-sensitive name.
                return TypeAccessor.Create(obj.GetType()).GetMembers().Single(c => c.Name == propertyName);
            }

            obj = ObjectAccessor.Create(obj)[propertyName[..pointIndex]]!;
            propertyName = propertyName[(pointIndex + 1)..];
        }
    }
}
