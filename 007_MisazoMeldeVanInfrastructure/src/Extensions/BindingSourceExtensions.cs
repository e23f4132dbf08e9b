/*
 * Adds each item of a sequence to a BindingSource through Add, one at a time and in enumeration
 * order.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Misazo.MeldeVan.Infrastructure.Extensions;

public static class BindingSourceExtensions
{
    public static void AddRange<T>(this BindingSource source, IEnumerable<T> list)
    {
        foreach (var item in list)
        {
            source.Add(item!);
        }
    }
}
