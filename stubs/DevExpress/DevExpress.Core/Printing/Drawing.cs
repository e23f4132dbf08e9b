// Stand-in for DevExpress (no registry serves it), written from the project's callers.
using System;
using System.Drawing;

namespace DevExpress.Drawing
{
    public partial class DXMargins : IEquatable<DXMargins>
    {
        public DXMargins() : this(100, 100, 100, 100) { }
        public DXMargins(float left, float right, float top, float bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public DXMargins(int left, int right, int top, int bottom) : this((float)left, right, top, bottom) { }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
        public bool Equals(DXMargins other) => other != null && Left == other.Left && Right == other.Right && Top == other.Top && Bottom == other.Bottom;
        public override bool Equals(object obj) => Equals(obj as DXMargins);
        public override int GetHashCode() => HashCode.Combine(Left, Right, Top, Bottom);
        public static implicit operator DXMargins(System.Drawing.Printing.Margins m) => m == null ? null : new DXMargins(m.Left, m.Right, m.Top, m.Bottom);
    }

    [Flags]
    public enum DXFontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }
    public enum DXGraphicsUnit { World, Display, Pixel, Point, Inch, Document, Millimeter }

    /// <summary>Font description (name, size, style); nothing is measured or drawn.</summary>
    public partial class DXFont : IDisposable
    {
        public DXFont(string familyName, float size) : this(familyName, size, DXFontStyle.Regular) { }
        public DXFont(string familyName, float size, DXFontStyle style) : this(familyName, size, style, DXGraphicsUnit.Point) { }
        public DXFont(string familyName, float size, DXFontStyle style, DXGraphicsUnit unit) { Name = familyName; Size = size; Style = style; Unit = unit; }
        public DXFont(DXFont prototype, DXFontStyle style) : this(prototype.Name, prototype.Size, style, prototype.Unit) { }
        public DXFont(string familyName, float size, DXFontStyle style, DXGraphicsUnit unit, byte gdiCharSet) : this(familyName, size, style, unit) { }
        public string Name { get; }
        public string FamilyName => Name;
        public float Size { get; }
        public float SizeInPoints => Size;
        public DXFontStyle Style { get; }
        public DXGraphicsUnit Unit { get; }
        public bool Bold => Style.HasFlag(DXFontStyle.Bold);
        public bool Italic => Style.HasFlag(DXFontStyle.Italic);
        public bool Underline => Style.HasFlag(DXFontStyle.Underline);
        public bool Strikeout => Style.HasFlag(DXFontStyle.Strikeout);
        public void Dispose() { }
        public static implicit operator DXFont(Font font) => font == null ? null : new DXFont(font.Name, font.SizeInPoints, (DXFontStyle)(int)font.Style);
        public static implicit operator Font(DXFont font) => font == null ? null : new Font(font.Name, font.Size, (FontStyle)(int)font.Style, GraphicsUnit.Point);
        public override string ToString() => $"{Name}, {Size}pt, {Style}";
    }
}

namespace DevExpress.Drawing.Printing
{
    public enum DXPaperKind
    {
        Custom = 0, Letter = 1, LetterSmall = 2, Tabloid = 3, Ledger = 4, Legal = 5, Statement = 6, Executive = 7, A3 = 8, A4 = 9, A4Small = 10, A5 = 11,
        B4 = 12, B5 = 13, Folio = 14, Quarto = 15, A3Rotated = 44, A4Rotated = 55, A5Rotated = 56, A6 = 70, A6Rotated = 83
    }
    public enum DXPageOrientation { Default, Portrait, Landscape }

}
