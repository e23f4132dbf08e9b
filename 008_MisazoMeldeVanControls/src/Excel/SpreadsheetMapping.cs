/*
 * Maps one spreadsheet column to a property of an imported object and can add a matching grid
 * column to display it. Instances come from Create or CreateDynamic and are configured through the
 * chaining With methods. SetValue then reads the cell under Heading from a row and hands it to the
 * wrapped ColumnInfo, which converts and assigns it. Changes to IsIdentity and Heading raise
 * PropertyChanged through an explicitly implemented event; IsOptional and Label raise nothing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Controls.Excel;

using GridView = DevExpress.XtraGrid.Views.Grid.GridView;



public class SpreadsheetMapping : INotifyPropertyChanged
{
    private ColumnInfo _columnInfo;

    public SpreadsheetMapping(ColumnInfo columnInfo)
    {
        _columnInfo = columnInfo;
        IsDynamic = _columnInfo is DynamicColumnInfo;
    }

    #region Extensions
    public static SpreadsheetMapping Create<TSource>(Expression<Func<TSource, object>> propertyExpression) where TSource : class
    {
        // Resolves the expression to its PropertyInfo and wraps it in a plain ColumnInfo, so the
        // mapping writes that property directly.
        return new(new(PropertyExtensions.GetPropertyInfo(propertyExpression)));
    }

    public static SpreadsheetMapping CreateDynamic<TSource>(string index, Type subType) where TSource : class, IJsonProperties
    {
        // Builds the lambda source => source.DynamicProperties from the interface getter, so the
        // same resolver Create uses can find the dictionary property, which DynamicColumnInfo then
        // keys into with index.
        var parameterExpression = Expression.Parameter(typeof(TSource), "source");
        var memberExpression = Expression.Property(parameterExpression, typeof(IJsonProperties).GetMethod("get_" + nameof(IJsonProperties.DynamicProperties), Type.EmptyTypes)!);

        return new(new DynamicColumnInfo(PropertyExtensions.GetPropertyInfo(Expression.Lambda<Func<TSource, object>>(memberExpression, parameterExpression)), index, subType));
    }
    #endregion

    #region Properties
    public string PropertyName => _columnInfo.PropertyName;
    public Type PropertyType => _columnInfo.PropertyType;
    public Type DeclaringType => _columnInfo.DeclaringType;
    #endregion

    #region INotifyPropertyChanged
    private event PropertyChangedEventHandler? Handler;
    /// <summary>
    /// Explicit implementation forwards subscriptions to the private Handler, so listeners
    /// subscribe through the INotifyPropertyChanged interface.
    /// </summary>
    event PropertyChangedEventHandler? INotifyPropertyChanged.PropertyChanged
    {
        add => Handler += value;
        remove => Handler -= value;
    }
    #endregion

    public bool IsIdentity
    {
        get => _isIdentity;
        set
        {
            // Notifies only on an actual change; Heading follows the same pattern.
            if (_isIdentity != value)
            {
                _isIdentity = value;
                OnPropertyChanged();
            }
        }
    }
    private bool _isIdentity = false;

    public string Heading
    {
        get => _heading;
        set
        {
            if (_heading != value)
            {
                _heading = value;
                OnPropertyChanged();
            }
        }
    }
    /// <summary>
    /// Holds null until a heading is assigned, and SetValue looks the cell up by this value.
    /// </summary>
    private string _heading = null!;

    public bool IsOptional { get; set; }

    public bool IsDynamic { get; }

    public string Label { get; set; }

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        Handler?.Invoke(this, new(propertyName));
    }

    /// <summary>
    /// Each With method sets one property and returns the same instance, so configuration chains,
    /// e.g. Create(...).WithHeading(...).WithIdentity().
    /// </summary>
    public SpreadsheetMapping WithIdentity(bool isIdentity = true)
    {
        IsIdentity = isIdentity;
        return this;
    }

    public SpreadsheetMapping WithOptional(bool isOptional = true)
    {
        IsOptional = isOptional;
        return this;
    }

    public SpreadsheetMapping WithHeading(string heading)
    {
        Heading = heading;
        return this;
    }

    public SpreadsheetMapping WithLabel(string label)
    {
        Label = label;
        return this;
    }

    public void SetValue(Row source, object target)
    {
        // Indexes the row by Heading; conversion to PropertyType happens inside the ColumnInfo.
        var cellValue = source[Heading].Value;
        _columnInfo.SetValue(target, cellValue);
    }

    public void AddColumn(GridView view)
    {
        // Names carry a col prefix, and an existing column with that name makes the call do
        // nothing, so adding a mapping twice still leaves one column.
        var columnName = "col" + PropertyName;
        if (view.Columns.All(c => c.Name != columnName))
        {
            var column = new GridColumn
            {
                Name = columnName,
                FieldName = PropertyName,
                Caption = Label,
                Visible = true
            };
            // Nullable types are unwrapped first, so both decimal and decimal? get numeric
            // formatting with two decimal places.
            if ((Nullable.GetUnderlyingType(PropertyType) ?? PropertyType) == typeof(decimal))
            {
                column.DisplayFormat.FormatType = FormatType.Numeric;
                column.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
                column.DisplayFormat.FormatString = "n2";
            }

            view.Columns.Add(column);
        }
    }
}
