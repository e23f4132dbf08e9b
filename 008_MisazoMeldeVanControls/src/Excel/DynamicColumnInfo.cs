/*
 * Redirects reads and writes into a string-keyed dictionary held by the wrapped property. The base
 * property yields the dictionary, the index becomes the key and name, and the sub type drives cell
 * conversion.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.Spreadsheet;
using Misazo.MeldeVan.Controls.Extensions;

namespace Misazo.MeldeVan.Controls.Excel;

public class DynamicColumnInfo : ColumnInfo
{
    public DynamicColumnInfo(PropertyInfo propertyInfo, string index, Type subType)
        : base(propertyInfo)
    {
        PropertyName = index;
        PropertyType = subType;
    }

    public override string PropertyName { get; }

    public override Type PropertyType { get; }

    public override object? GetValue(object obj)
    {
        // Yields null when the property value is not a string-to-object dictionary or lacks the
        // key.
        if (base.GetValue(obj) is IDictionary<string, object> dict && dict.TryGetValue(PropertyName, out var value))
            return value;
        return null;
    }

    public override void SetValue(object obj, CellValue cellValue)
    {
        // Does nothing when no such dictionary is present; otherwise adds or overwrites the entry
        // under the key.
        if (base.GetValue(obj) is IDictionary<string, object> dict)
            dict[PropertyName] = cellValue.ConvertTo(PropertyType);
    }
}
