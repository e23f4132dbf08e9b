/*
 * Reads a named child element's text and converts it to T using the invariant culture, returning
 * default when the child is missing, self-closing or empty.
 */
using System.Xml.Linq;

namespace Misazo.MeldeVan.Svc.Extensions;

public static class XElementExtensions
{
    public static T? ElementValue<T>(this XElement element, string name)
    {
        var target = element.Element(name);
        
        return target is { IsEmpty: false } && target.Value.Length != 0
            ? (T?)System.ComponentModel.TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(target.Value)
            : default;
    }
}
