/*
 * Wraps a reflected property so import code can read its value from an object and write a
 * spreadsheet cell into it, converting the cell to the property's type first. The members are
 * virtual so a subclass can redirect reads and writes.
 */
using System;
using System.Reflection;
using DevExpress.Spreadsheet;
using Misazo.MeldeVan.Controls.Extensions;

namespace Misazo.MeldeVan.Controls.Excel;

public class ColumnInfo
{
    private PropertyInfo _propertyInfo;

    public ColumnInfo(PropertyInfo propertyInfo) => _propertyInfo = propertyInfo;

    public virtual Type PropertyType => _propertyInfo.PropertyType;

    public virtual string PropertyName => _propertyInfo.Name;

    public Type DeclaringType => _propertyInfo.DeclaringType!;

    public virtual object GetValue(object obj)
    {
        return _propertyInfo.GetValue(obj, null);

    }
    public virtual void SetValue(object obj, CellValue cellValue)
    {
        var value = cellValue.ConvertTo(PropertyType);
        _propertyInfo.SetValue(obj, value);
    }
}
