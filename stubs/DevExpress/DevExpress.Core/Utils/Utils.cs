// Stand-in for DevExpress (no registry serves it), written from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>Format type and format string; GetDisplayText applies them with string.Format.</summary>
    public partial class FormatInfo
    {
        public FormatInfo() { }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;
        public IFormatProvider Format { get; set; }
        public bool IsEmpty => FormatType == FormatType.None && string.IsNullOrEmpty(FormatString);
        public void Assign(FormatInfo info) { FormatType = info.FormatType; FormatString = info.FormatString; Format = info.Format; }
        public void Reset() { FormatType = FormatType.None; FormatString = string.Empty; Format = null; }
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return string.Empty;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            var provider = Format ?? CultureInfo.CurrentCulture;
            return FormatString.Contains('{') ? string.Format(provider, FormatString, value)
                : value is IFormattable f ? f.ToString(FormatString, provider) : value.ToString();
        }
    }

    /// <summary>A point with float coordinates, as report controls use for their location.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial struct PointFloat : IEquatable<PointFloat>
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public PointFloat(PointF point) { X = point.X; Y = point.Y; }
        public float X { get; set; }
        public float Y { get; set; }
        public static readonly PointFloat Empty = new PointFloat(0, 0);
        public bool IsEmpty => X == 0 && Y == 0;
        public PointF ToPointF() => new PointF(X, Y);
        public void Offset(float dx, float dy) { X += dx; Y += dy; }
        public bool Equals(PointFloat other) => X == other.X && Y == other.Y;
        public override bool Equals(object obj) => obj is PointFloat p && Equals(p);
        public override int GetHashCode() => HashCode.Combine(X, Y);
        public static bool operator ==(PointFloat a, PointFloat b) => a.Equals(b);
        public static bool operator !=(PointFloat a, PointFloat b) => !a.Equals(b);
        public static implicit operator PointF(PointFloat p) => new PointF(p.X, p.Y);
        public static implicit operator PointFloat(PointF p) => new PointFloat(p.X, p.Y);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0}, {1}", X, Y);
    }
}
