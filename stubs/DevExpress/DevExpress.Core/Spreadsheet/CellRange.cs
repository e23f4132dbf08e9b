// Stand-in for DevExpress (no registry serves it), written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DevExpress.Office.Utils;

namespace DevExpress.Spreadsheet
{
    public enum CellValueType { None, Boolean, Numeric, DateTime, Text, Error, Unknown }

    /// <summary>A cell value: empty, text, number, boolean, date or error.</summary>
    public partial class CellValue : IEquatable<CellValue>
    {
        readonly object _value;
        CellValue(object value, CellValueType type) { _value = value; Type = type; }

        public static readonly CellValue Empty = new CellValue(null, CellValueType.None);
        internal static CellValue FromError(string text) => new CellValue(text, CellValueType.Error);

        public CellValueType Type { get; }
        public bool IsEmpty => Type == CellValueType.None;
        public bool IsText => Type == CellValueType.Text;
        public bool IsNumeric => Type == CellValueType.Numeric || Type == CellValueType.DateTime;
        public bool IsBoolean => Type == CellValueType.Boolean;
        public bool IsDateTime => Type == CellValueType.DateTime;
        public bool IsError => Type == CellValueType.Error;
        public string TextValue => Type == CellValueType.Text ? (string)_value : null;
        public double NumericValue => Type switch
        {
            CellValueType.Numeric => (double)_value,
            CellValueType.DateTime => ((DateTime)_value).ToOADate(),
            CellValueType.Boolean => (bool)_value ? 1 : 0,
            _ => 0d,
        };
        public bool BooleanValue => Type == CellValueType.Boolean && (bool)_value;
        public DateTime DateTimeValue => Type switch
        {
            CellValueType.DateTime => (DateTime)_value,
            CellValueType.Numeric => SafeFromOADate((double)_value),
            _ => DateTime.MinValue,
        };
        public ErrorValueInfo ErrorValue => IsError ? new ErrorValueInfo((string)_value) : null;

        static DateTime SafeFromOADate(double d) { try { return DateTime.FromOADate(d); } catch (ArgumentException) { return DateTime.MinValue; } }

        public static CellValue FromObject(object value) => value switch
        {
            null => Empty,
            CellValue v => v,
            string s => s.Length == 0 ? new CellValue(string.Empty, CellValueType.Text) : new CellValue(s, CellValueType.Text),
            bool b => new CellValue(b, CellValueType.Boolean),
            DateTime d => new CellValue(d, CellValueType.DateTime),
            DateTimeOffset o => new CellValue(o.DateTime, CellValueType.DateTime),
            DateOnly d => new CellValue(d.ToDateTime(TimeOnly.MinValue), CellValueType.DateTime),
            TimeSpan t => new CellValue(t.TotalDays, CellValueType.Numeric),
            Enum e => new CellValue(e.ToString(), CellValueType.Text),
            sbyte or byte or short or ushort or int or uint or long or ulong or float or double or decimal => new CellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture), CellValueType.Numeric),
            _ => new CellValue(value.ToString(), CellValueType.Text),
        };
        public static CellValue FromDateTime(DateTime value, bool use1904DateSystem = false) => new CellValue(value, CellValueType.DateTime);
        public static bool TryCreateFromObject(object value, out CellValue result) { result = FromObject(value); return true; }

        public object ToObject() => Type == CellValueType.None ? null : _value;

        public static implicit operator CellValue(string value) => FromObject(value);
        public static implicit operator CellValue(double value) => FromObject(value);
        public static implicit operator CellValue(float value) => FromObject(value);
        public static implicit operator CellValue(decimal value) => FromObject(value);
        public static implicit operator CellValue(int value) => FromObject(value);
        public static implicit operator CellValue(long value) => FromObject(value);
        public static implicit operator CellValue(bool value) => FromObject(value);
        public static implicit operator CellValue(DateTime value) => FromObject(value);
        public static implicit operator CellValue(char value) => FromObject(value.ToString());

        public bool Equals(CellValue other) => other is not null && Type == other.Type && Equals(_value, other._value);
        public override bool Equals(object obj) => obj is CellValue v && Equals(v);
        public override int GetHashCode() => HashCode.Combine(Type, _value);
        public static bool operator ==(CellValue a, CellValue b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(CellValue a, CellValue b) => !(a == b);

        public override string ToString() => ToString(CultureInfo.CurrentCulture);
        public string ToString(IFormatProvider culture) => Type switch
        {
            CellValueType.None => string.Empty,
            CellValueType.Numeric => ((double)_value).ToString(culture),
            CellValueType.DateTime => ((DateTime)_value).ToString(culture),
            CellValueType.Boolean => (bool)_value ? "TRUE" : "FALSE",
            _ => _value?.ToString() ?? string.Empty,
        };
    }

    public partial class ErrorValueInfo
    {
        internal ErrorValueInfo(string name) { Name = name; }
        public string Name { get; }
    }

    public enum BorderLineStyle { None, Thin, Medium, Dashed, Dotted, Thick, Double, Hair, MediumDashed, DashDot, MediumDashDot, DashDotDot, MediumDashDotDot, SlantDashDot }
    public enum SpreadsheetHorizontalAlignment { General, Left, Center, Right, Fill, Justify, CenterContinuous, Distributed }
    public enum SpreadsheetVerticalAlignment { Top, Center, Bottom, Justify, Distributed }
    public enum UnderlineType { None, Single, Double, SingleAccounting, DoubleAccounting }

    public partial class Border
    {
        public BorderLineStyle LineStyle { get; set; }
        public Color Color { get; set; } = Color.Black;
    }

    public partial class Borders
    {
        public Border LeftBorder { get; } = new Border();
        public Border RightBorder { get; } = new Border();
        public Border TopBorder { get; } = new Border();
        public Border BottomBorder { get; } = new Border();
        public Border InsideHorizontalBorders { get; } = new Border();
        public Border InsideVerticalBorders { get; } = new Border();
        public void SetAllBorders(Color color, BorderLineStyle style)
        {
            foreach (var b in new[] { LeftBorder, RightBorder, TopBorder, BottomBorder, InsideHorizontalBorders, InsideVerticalBorders }) { b.Color = color; b.LineStyle = style; }
        }
        public void SetOutsideBorders(Color color, BorderLineStyle style)
        {
            foreach (var b in new[] { LeftBorder, RightBorder, TopBorder, BottomBorder }) { b.Color = color; b.LineStyle = style; }
        }
        public void RemoveBorders() => SetAllBorders(Color.Empty, BorderLineStyle.None);
    }

    public partial class SpreadsheetFont
    {
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Strikethrough { get; set; }
        public UnderlineType UnderlineType { get; set; }
        public Color Color { get; set; } = Color.Black;
        public string Name { get; set; } = "Calibri";
        public double Size { get; set; } = 11;
    }

    public partial class Protection
    {
        public bool Locked { get; set; } = true;
        public bool Hidden { get; set; }
    }

    public partial class Alignment
    {
        public bool WrapText { get; set; }
        public bool ShrinkToFit { get; set; }
        public int Indent { get; set; }
        public int RotationAngle { get; set; }
        public SpreadsheetHorizontalAlignment Horizontal { get; set; }
        public SpreadsheetVerticalAlignment Vertical { get; set; } = SpreadsheetVerticalAlignment.Bottom;
    }

    public partial class Fill
    {
        public Color BackgroundColor { get; set; } = Color.Empty;
        public Color PatternColor { get; set; } = Color.Empty;
    }

    internal sealed partial class RangeFormat
    {
        public Color FillColor = Color.Empty;
        public readonly SpreadsheetFont Font = new SpreadsheetFont();
        public readonly Borders Borders = new Borders();
        public readonly Protection Protection = new Protection();
        public readonly Alignment Alignment = new Alignment();
        public readonly Fill Fill = new Fill();
    }

    /// <summary>A rectangle of cells (0-based indices). Values go to the cells; formats are kept per range.</summary>
    public partial class CellRange : IEnumerable<Cell>
    {
        const long MaxCellsWritten = 1_000_000;
        internal readonly Worksheet Sheet;

        internal CellRange(Worksheet sheet, int r1, int c1, int r2, int c2)
        {
            Sheet = sheet; TopRowIndex = r1; LeftColumnIndex = c1; BottomRowIndex = r2; RightColumnIndex = c2;
        }

        public Worksheet Worksheet => Sheet;
        public int TopRowIndex { get; }
        public int BottomRowIndex { get; }
        public int LeftColumnIndex { get; }
        public int RightColumnIndex { get; }
        public int RowCount => BottomRowIndex - TopRowIndex + 1;
        public int ColumnCount => RightColumnIndex - LeftColumnIndex + 1;
        public bool IsSingleCell => RowCount == 1 && ColumnCount == 1;
        public Cell TopLeftCell => new Cell(Sheet, TopRowIndex, LeftColumnIndex);
        public Cell BottomRightCell => new Cell(Sheet, BottomRowIndex, RightColumnIndex);
        public Cell this[int position] => new Cell(Sheet, TopRowIndex + position / ColumnCount, LeftColumnIndex + position % ColumnCount);
        public Cell this[int rowOffset, int columnOffset] => new Cell(Sheet, TopRowIndex + rowOffset, LeftColumnIndex + columnOffset);

        internal string Key => CellReference.ToA1(TopRowIndex, LeftColumnIndex, BottomRowIndex, RightColumnIndex);
        internal bool ContainsKey((int Row, int Column) k) => k.Row >= TopRowIndex && k.Row <= BottomRowIndex && k.Column >= LeftColumnIndex && k.Column <= RightColumnIndex;
        /// <summary>
        /// Formats are stored under this range's exact A1 key, so a format set on A1:B2 is not seen
        /// through cell A1 in this stub, unlike DevExpress, where a cell shows the format applied
        /// to any range that covers it.
        /// </summary>
        internal RangeFormat Format => Sheet.Formats.TryGetValue(Key, out var f) ? f : Sheet.Formats[Key] = new RangeFormat();

        public string GetReferenceA1() => Key;
        /// <summary>
        /// The options are ignored in this stub, so no dollar signs or sheet name are ever added,
        /// unlike DevExpress, which builds the reference from these flags.
        /// </summary>
        public string GetReferenceA1(ReferenceElement options) => Key;
        /// <summary>
        /// Only the top-left cell is written here, so a range of several cells gives a single-cell
        /// R1C1 reference, unlike DevExpress, which covers the whole range.
        /// </summary>
        public string GetReferenceR1C1() => $"R{TopRowIndex + 1}C{LeftColumnIndex + 1}";

        void ForEachCell(Action<CellData> action)
        {
            if ((long)RowCount * ColumnCount > MaxCellsWritten)
            {
                // whole rows/columns: only the cells that exist are touched
                foreach (var k in Sheet.CellStore.Keys.Where(ContainsKey).ToList()) action(Sheet.CellStore[k]);
                return;
            }
            for (var r = TopRowIndex; r <= BottomRowIndex; r++)
                for (var c = LeftColumnIndex; c <= RightColumnIndex; c++)
                    action(Sheet.Data(r, c, true));
        }

        public CellValue Value
        {
            get => Sheet.Data(TopRowIndex, LeftColumnIndex, false)?.Value ?? CellValue.Empty;
            set { var v = value ?? CellValue.Empty; ForEachCell(d => { d.Value = v; d.Formula = null; }); Sheet.Book.RaiseContentChanged(); }
        }
        public void SetValue(object value) => Value = CellValue.FromObject(value);
        public void SetValueFromText(string text) => Value = text;
        /// <summary>
        /// The number format is not applied in this stub: the text comes from the raw value in the
        /// current culture, unlike DevExpress, which formats the value as the cell's NumberFormat
        /// says.
        /// </summary>
        public string DisplayText => Value.ToString();
        public string Text => DisplayText;

        /// <summary>The formula is kept as written; it is not calculated.</summary>
        public string Formula
        {
            get => Sheet.Data(TopRowIndex, LeftColumnIndex, false)?.Formula;
            set { ForEachCell(d => { d.Formula = value; d.Value = CellValue.Empty; }); Sheet.Book.RaiseContentChanged(); }
        }
        public string FormulaInvariant { get => Formula; set => Formula = value; }
        public bool HasFormula => !string.IsNullOrEmpty(Formula);

        public string NumberFormat
        {
            get => Sheet.Data(TopRowIndex, LeftColumnIndex, false)?.NumberFormat ?? "General";
            set => ForEachCell(d => d.NumberFormat = value);
        }

        /// <summary>Defined name of exactly this range on this sheet.</summary>
        public string Name
        {
            get => Sheet.Book.DefinedNames.FirstOrDefault(n => n.RefersTo == RefersTo)?.Name;
            set
            {
                foreach (var n in Sheet.Book.DefinedNames.Where(n => n.RefersTo == RefersTo).ToList()) Sheet.Book.DefinedNames.Remove(n.Name);
                if (!string.IsNullOrEmpty(value)) Sheet.Book.DefinedNames.Add(value, RefersTo);
            }
        }
        internal string RefersTo => $"'{Sheet.Name}'!{Key}";

        public Color FillColor { get => Format.FillColor; set => Format.FillColor = value; }
        public Fill Fill => Format.Fill;
        public SpreadsheetFont Font => Format.Font;
        public Borders Borders => Format.Borders;
        public Protection Protection => Format.Protection;
        public Alignment Alignment => Format.Alignment;

        /// <summary>
        /// Merge, UnMerge and the AutoFit methods do nothing in this stub, unlike DevExpress, which
        /// merges the cells and sizes rows and columns to their content.
        /// </summary>
        public void Merge() { }
        public void UnMerge() { }
        public void AutoFitColumns() { }
        public void AutoFitRows() { }
        /// <summary>
        /// Clear drops the stored cell data but leaves the formats kept per range, unlike
        /// DevExpress, which also clears formatting.
        /// </summary>
        public void Clear() => Sheet.Clear(this);
        public void ClearContents() => Sheet.ClearContents(this);
        public CellRange Offset(int rowOffset, int columnOffset) =>
            new CellRange(Sheet, TopRowIndex + rowOffset, LeftColumnIndex + columnOffset, BottomRowIndex + rowOffset, RightColumnIndex + columnOffset);

        public IEnumerable<Cell> ExistingCells => Sheet.CellStore.Keys.Where(ContainsKey).OrderBy(k => k.Row).ThenBy(k => k.Column).Select(k => new Cell(Sheet, k.Row, k.Column)).ToList();

        public IEnumerator<Cell> GetEnumerator()
        {
            for (var r = TopRowIndex; r <= BottomRowIndex; r++)
                for (var c = LeftColumnIndex; c <= RightColumnIndex; c++)
                    yield return new Cell(Sheet, r, c);
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString() => Key;
    }

    [Flags]
    public enum ReferenceElement { None = 0, RowAbsolute = 1, ColumnAbsolute = 2, IncludeSheetName = 4, ThreeDReference = 8 }

    public partial class Cell : CellRange
    {
        internal Cell(Worksheet sheet, int row, int column) : base(sheet, row, column, row, column) { }
        public int RowIndex => TopRowIndex;
        public int ColumnIndex => LeftColumnIndex;
    }

    public partial class Column : CellRange
    {
        internal Column(Worksheet sheet, int index) : base(sheet, 0, index, CellReference.MaxRow, index) { }
        ColumnData Data => Sheet.ColumnStore.TryGetValue(Index, out var d) ? d : Sheet.ColumnStore[Index] = new ColumnData();
        public int Index => LeftColumnIndex;
        public string Heading => CellReference.ColumnName(Index);
        public bool Visible { get => Data.Visible; set => Data.Visible = value; }
        public double Width { get => Data.Width; set => Data.Width = value; }
        public int WidthInPixels { get => (int)Math.Round(Data.Width); set => Data.Width = value; }
        public double WidthInCharacters { get => Data.Width / 7d; set => Data.Width = value * 7d; }
        public void AutoFit() { }
        /// <summary>
        /// Delete and Insert do nothing in this stub, unlike DevExpress, which removes or inserts
        /// the column and shifts the cells beside it.
        /// </summary>
        public void Delete() { }
        public void Insert() { }
    }

    public partial class Row : CellRange
    {
        internal Row(Worksheet sheet, int index) : base(sheet, index, 0, index, CellReference.MaxColumn) { }
        ColumnData Data => Sheet.RowStore.TryGetValue(Index, out var d) ? d : Sheet.RowStore[Index] = new ColumnData { Width = 20 };
        public int Index => TopRowIndex;
        public string Heading => (Index + 1).ToString(CultureInfo.InvariantCulture);
        public Cell this[string columnHeading] => new Cell(Sheet, Index, CellReference.ColumnIndex(columnHeading));
        public new Cell this[int columnIndex] => new Cell(Sheet, Index, columnIndex);
        public bool Visible { get => Data.Visible; set => Data.Visible = value; }
        public double Height { get => Data.Width; set => Data.Width = value; }
        public int HeightInPixels { get => (int)Math.Round(Data.Width); set => Data.Width = value; }
        public void AutoFit() { }
        /// <summary>
        /// Delete and Insert do nothing in this stub, unlike DevExpress, which removes or inserts
        /// the row and shifts the cells below it.
        /// </summary>
        public void Delete() { }
        public void Insert() { }
    }

    public partial class ColumnCollection : IEnumerable<Column>
    {
        readonly Worksheet _sheet;
        internal ColumnCollection(Worksheet sheet) { _sheet = sheet; }
        public Column this[int index] => new Column(_sheet, index);
        public Column this[string heading] => new Column(_sheet, CellReference.ColumnIndex(heading.Replace("$", string.Empty)));
        public int LastUsedIndex => _sheet.CellStore.Count == 0 ? -1 : _sheet.CellStore.Keys.Max(k => k.Column);
        public void AutoFit(int firstColumnIndex, int lastColumnIndex) { }
        /// <summary>
        /// Inserting or removing columns does nothing in this stub, unlike DevExpress, which shifts
        /// the cells to the right of the index.
        /// </summary>
        public void Insert(int index) { }
        public void Remove(int index) { }
        public void Hide(int first, int last) { for (var i = first; i <= last; i++) this[i].Visible = false; }
        public void Unhide(int first, int last) { for (var i = first; i <= last; i++) this[i].Visible = true; }
        public IEnumerator<Column> GetEnumerator() { for (var i = 0; i <= LastUsedIndex; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class RowCollection : IEnumerable<Row>
    {
        readonly Worksheet _sheet;
        internal RowCollection(Worksheet sheet) { _sheet = sheet; }
        public Row this[int index] => new Row(_sheet, index);
        public Row this[string heading] => new Row(_sheet, int.Parse(heading, CultureInfo.InvariantCulture) - 1);
        public int LastUsedIndex => _sheet.CellStore.Count == 0 ? -1 : _sheet.CellStore.Keys.Max(k => k.Row);
        public void AutoFit(int firstRowIndex, int lastRowIndex) { }
        public void Insert(int index) => Insert(index, 1);
        /// <summary>
        /// Only cell values, formulas and number formats move here; formats kept per range, row
        /// heights and pictures stay where they were, unlike DevExpress, which shifts them with the
        /// rows.
        /// </summary>
        public void Insert(int index, int count)
        {
            var moved = _sheet.CellStore.Where(c => c.Key.Row >= index).OrderByDescending(c => c.Key.Row).ToList();
            foreach (var c in moved) { _sheet.CellStore.Remove(c.Key); _sheet.CellStore[(c.Key.Row + count, c.Key.Column)] = c.Value; }
        }
        public void Remove(int index) => Remove(index, 1);
        public void Remove(int index, int count)
        {
            foreach (var k in _sheet.CellStore.Keys.Where(k => k.Row >= index && k.Row < index + count).ToList()) _sheet.CellStore.Remove(k);
            foreach (var c in _sheet.CellStore.Where(c => c.Key.Row >= index + count).OrderBy(c => c.Key.Row).ToList())
            { _sheet.CellStore.Remove(c.Key); _sheet.CellStore[(c.Key.Row - count, c.Key.Column)] = c.Value; }
        }
        public IEnumerator<Row> GetEnumerator() { for (var i = 0; i <= LastUsedIndex; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class Picture
    {
        internal Picture(Worksheet sheet, OfficeImage image, int row, int column) { _sheet = sheet; Image = image; _row = row; _column = column; }
        readonly Worksheet _sheet; readonly int _row, _column;
        public string Name { get; set; }
        public OfficeImage Image { get; }
        public Cell TopLeftCell => new Cell(_sheet, _row, _column);
        public float Width { get; set; }
        public float Height { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public void Delete() => _sheet.Pictures.Remove(this);
    }

    public partial class PictureCollection : IEnumerable<Picture>
    {
        readonly Worksheet _sheet;
        readonly List<Picture> _items = new List<Picture>();
        internal PictureCollection(Worksheet sheet) { _sheet = sheet; }
        public int Count => _items.Count;
        public Picture this[int index] => _items[index];
        public Picture AddPicture(Image image, Cell topLeftCell) => Add(new OfficeImage(image), topLeftCell);
        public Picture AddPicture(string fileName, Cell topLeftCell) => Add(new OfficeImage(System.IO.File.ReadAllBytes(fileName)), topLeftCell);
        internal Picture Add(OfficeImage image, Cell topLeftCell)
        {
            var p = new Picture(_sheet, image, topLeftCell.RowIndex, topLeftCell.ColumnIndex) { Name = "Picture " + (_items.Count + 1) };
            _items.Add(p);
            return p;
        }
        public void Remove(Picture picture) => _items.Remove(picture);
        public void Clear() => _items.Clear();
        public IEnumerator<Picture> GetEnumerator() => _items.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
