// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Formatting is kept on the property objects only: there is no layout or formatting engine.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>
    /// Imitates the DevExpress rich-edit formatting, style and table API over a SubDocument whose
    /// text holds paragraph and cell marks. A table keeps its cells in row-major order and finds
    /// each cell's range by counting cell marks. The cell counts of all tables ahead of it in
    /// TableList give its offset, so TableList must stay in the same order as the tables appear in
    /// the text. TableCollection.Create inserts a block of cell marks and places the new table in
    /// TableList after every table whose cells all lie before the insertion point.
    /// </summary>
    public enum UnderlineType { None, Single, Dotted, Dashed, DashDotted, DashDotDotted, Double, HeavyWave, LongDashed, ThickSingle, ThickDotted, ThickDashed, ThickDashDotted, ThickDashDotDotted, ThickLongDashed, DoubleWave, Wave, DashSmallGap }
    public enum ParagraphAlignment { Left, Right, Center, Justify, Distribute }
    public enum ParagraphFirstLineIndent { None, Indented, Hanging }
    public enum WidthType { None, Auto, FiftiethsOfPercent, Fixed }
    public enum BorderLineStyle { None, Single, Thick, Double, Dotted, Dashed, DotDash, DotDotDash, Triple, ThinThickSmallGap, ThickThinSmallGap, ThinThickThinSmallGap, ThinThickMediumGap, ThickThinMediumGap, ThinThickThinMediumGap, ThinThickLargeGap, ThickThinLargeGap, ThinThickThinLargeGap, Wave, DoubleWave, DashSmallGap, DashDotStroked, ThreeDEmboss, ThreeDEngrave, Outset, Inset, Nil, Disabled }

    public partial class CharacterPropertiesBase
    {
        public string FontName { get; set; }
        public float? FontSize { get; set; }
        public bool? Bold { get; set; }
        public bool? Italic { get; set; }
        public UnderlineType? Underline { get; set; }
        public Color? ForeColor { get; set; }
        public Color? BackColor { get; set; }
        public bool? Hidden { get; set; }
        public float? Scale { get; set; }
        public void Reset()
        {
            FontName = null; FontSize = null; Bold = null; Italic = null; Underline = null;
            ForeColor = null; BackColor = null; Hidden = null; Scale = null;
        }
        public void Assign(CharacterPropertiesBase source)
        {
            FontName = source.FontName; FontSize = source.FontSize; Bold = source.Bold; Italic = source.Italic; Underline = source.Underline;
            ForeColor = source.ForeColor; BackColor = source.BackColor;
        }
    }

    public partial class CharacterProperties : CharacterPropertiesBase
    {
        public string Style { get; set; }
    }

    public partial class ParagraphPropertiesBase
    {
        public ParagraphAlignment? Alignment { get; set; }
        public ParagraphFirstLineIndent? FirstLineIndentType { get; set; }
        public float? FirstLineIndent { get; set; }
        public float? LeftIndent { get; set; }
        public Color? BackColor { get; set; }
        public void Reset()
        {
            Alignment = null; FirstLineIndentType = null; FirstLineIndent = null; LeftIndent = null; BackColor = null;
        }
    }

    public partial class ParagraphProperties : ParagraphPropertiesBase
    {
        public string Style { get; set; }
    }

    public partial class CharacterStyle : CharacterPropertiesBase { public string Name { get; set; } public CharacterStyle Parent { get; set; } }
    public partial class ParagraphStyle : ParagraphPropertiesBase { public string Name { get; set; } public ParagraphStyle Parent { get; set; } }
    public partial class TableStyle { public string Name { get; set; } public TableStyle Parent { get; set; } }

    public abstract partial class StyleCollectionBase<T> : IEnumerable<T> where T : class, new()
    {
        readonly List<T> _items = new List<T>();
        protected StyleCollectionBase(T first) { _items.Add(first); }
        protected abstract string NameOf(T item);
        public int Count => _items.Count;
        public T this[int index] => _items[index];
        public T this[string name] => _items.FirstOrDefault(i => NameOf(i) == name);
        public void Add(T style) { if (!_items.Contains(style)) _items.Add(style); }
        public void Delete(T style) => _items.Remove(style);
        public IEnumerator<T> GetEnumerator() => _items.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class CharacterStyleCollection : StyleCollectionBase<CharacterStyle>
    {
        public CharacterStyleCollection() : base(new CharacterStyle { Name = "Default Paragraph Font" }) { }
        protected override string NameOf(CharacterStyle item) => item.Name;
    }
    public partial class ParagraphStyleCollection : StyleCollectionBase<ParagraphStyle>
    {
        public ParagraphStyleCollection() : base(new ParagraphStyle { Name = "Normal" }) { }
        protected override string NameOf(ParagraphStyle item) => item.Name;
    }
    public partial class TableStyleCollection : StyleCollectionBase<TableStyle>
    {
        public TableStyleCollection() : base(new TableStyle { Name = "Normal Table" }) { }
        protected override string NameOf(TableStyle item) => item.Name;
    }

    public partial class TableBorder
    {
        public BorderLineStyle LineStyle { get; set; } = BorderLineStyle.Single;
    }

    public partial class TableBorders
    {
        public TableBorder Top { get; } = new TableBorder();
        public TableBorder Bottom { get; } = new TableBorder();
        public TableBorder Left { get; } = new TableBorder();
        public TableBorder Right { get; } = new TableBorder();
        public TableBorder InsideHorizontalBorder { get; } = new TableBorder();
        public TableBorder InsideVerticalBorder { get; } = new TableBorder();
    }

    public partial class TableCellBorders
    {
        public TableBorder Top { get; } = new TableBorder();
        public TableBorder Bottom { get; } = new TableBorder();
        public TableBorder Left { get; } = new TableBorder();
        public TableBorder Right { get; } = new TableBorder();
    }

    /// <summary>A table is rows x columns cells; each cell ends with a cell mark in the document text.</summary>
    public partial class Table
    {
        readonly SubDocument _doc;
        readonly List<TableCell> _cells = new List<TableCell>();
        internal Table(SubDocument doc, int rows, int columns)
        {
            _doc = doc; RowCount = rows; ColumnCount = columns;
            for (var r = 0; r < rows; r++)
                for (var c = 0; c < columns; c++)
                    _cells.Add(new TableCell(this, r, c));
            Rows = new TableRowCollection(this);
        }
        internal int RowCount, ColumnCount;
        internal int CellCount => RowCount * ColumnCount;
        internal int Ordinal => _doc.TableList.TakeWhile(t => t != this).Sum(t => t.CellCount);

        internal DocumentRange CellRange(int index)
        {
            var mark = _doc.IndexOfNth(SubDocument.CellMark, Ordinal + index);
            if (mark < 0) return new DocumentRange(0, 0);
            var start = mark;
            while (start > 0 && _doc.Content[start - 1] != SubDocument.ParagraphMark && _doc.Content[start - 1] != SubDocument.CellMark) start--;
            return new DocumentRange(start, mark + 1 - start);
        }

        public TableCell this[int row, int column] => _cells[row * ColumnCount + column];
        public TableCell Cell(int row, int column) => this[row, column];
        public TableRowCollection Rows { get; }
        public DocumentRange Range
        {
            get
            {
                var first = CellRange(0); var last = CellRange(CellCount - 1);
                return new DocumentRange(first.Start.ToInt(), last.End.ToInt() - first.Start.ToInt());
            }
        }
        public TableBorders Borders { get; } = new TableBorders();
        public float Indent { get; set; }
        public string Style { get; set; }
        public float PreferredWidth { get; set; }
        public WidthType PreferredWidthType { get; set; } = WidthType.Auto;
        public void SetPreferredWidth(float width, WidthType type) { PreferredWidth = width; PreferredWidthType = type; }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, unlike DevExpress, where they batch
        /// changes to the table until EndUpdate is called.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        internal IEnumerable<TableCell> CellsOfRow(int row) => _cells.Where(c => c.RowIndex == row);
    }

    public partial class TableCell
    {
        readonly Table _table;
        internal TableCell(Table table, int row, int column) { _table = table; RowIndex = row; Index = column; }
        internal int RowIndex;
        public int Index { get; }
        public Table Table => _table;
        public TableRow Row => _table.Rows[RowIndex];
        public DocumentRange Range => _table.CellRange(RowIndex * _table.ColumnCount + Index);
        public TableCellBorders Borders { get; } = new TableCellBorders();
        public float Height { get; set; }
    }

    public partial class TableRow
    {
        readonly Table _table;
        internal TableRow(Table table, int index) { _table = table; Index = index; }
        public int Index { get; }
        public TableCellCollection Cells => new TableCellCollection(_table.CellsOfRow(Index).ToList());
        public TableCell this[int column] => _table[Index, column];
        public TableCell FirstCell => this[0];
        public TableCell LastCell => this[_table.ColumnCount - 1];
        public float Height { get; set; }
        public DocumentRange Range
        {
            get { var a = FirstCell.Range; var b = LastCell.Range; return new DocumentRange(a.Start.ToInt(), b.End.ToInt() - a.Start.ToInt()); }
        }
    }

    public partial class TableCellCollection : IEnumerable<TableCell>
    {
        readonly List<TableCell> _cells;
        internal TableCellCollection(List<TableCell> cells) { _cells = cells; }
        public int Count => _cells.Count;
        public TableCell this[int index] => _cells[index];
        public IEnumerator<TableCell> GetEnumerator() => _cells.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class TableRowCollection : IEnumerable<TableRow>
    {
        readonly Table _table;
        readonly List<TableRow> _rows = new List<TableRow>();
        internal TableRowCollection(Table table) { _table = table; for (var r = 0; r < table.RowCount; r++) _rows.Add(new TableRow(table, r)); }
        public int Count => _rows.Count;
        public TableRow this[int index] => _rows[index];
        public TableRow First => _rows.FirstOrDefault();
        public TableRow Last => _rows.LastOrDefault();
        public IEnumerator<TableRow> GetEnumerator() => _rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class TableCollection : IEnumerable<Table>
    {
        readonly SubDocument _doc;
        internal TableCollection(SubDocument doc) { _doc = doc; }
        public int Count => _doc.TableList.Count;
        public Table this[int index] => _doc.TableList[index];
        public Table First => _doc.TableList.FirstOrDefault();
        public Table Last => _doc.TableList.LastOrDefault();

        /// <summary>Inserts an empty table at the start of a paragraph (a new paragraph is begun when pos is inside one).</summary>
        public Table Create(DocumentPosition pos, int rowCount, int columnCount) => Create(pos, rowCount, columnCount, AutoFitBehaviorType.AutoFitToContents);
        /// <summary>
        /// The autoFitBehavior argument is ignored in this stub, unlike DevExpress, which uses it
        /// to size the new table's columns.
        /// </summary>
        public Table Create(DocumentPosition pos, int rowCount, int columnCount, AutoFitBehaviorType autoFitBehavior)
        {
            var p = SubDocument.Clamp(pos.ToInt(), 0, _doc.Content.Length - 1);
            if (p > 0 && _doc.Content[p - 1] != SubDocument.ParagraphMark && _doc.Content[p - 1] != SubDocument.CellMark)
            {
                _doc.InsertRaw(p, SubDocument.ParagraphMark.ToString(), null);
                p++;
            }
            var cellsBefore = _doc.Count(SubDocument.CellMark, 0, p);
            var index = 0;
            for (var acc = 0; index < _doc.TableList.Count && acc + _doc.TableList[index].CellCount <= cellsBefore; index++)
                acc += _doc.TableList[index].CellCount;
            var table = new Table(_doc, rowCount, columnCount);
            _doc.InsertRaw(p, new string(SubDocument.CellMark, rowCount * columnCount), null);
            _doc.TableList.Insert(index, table);
            _doc.Touch();
            return table;
        }
        public void Remove(Table table) => _doc.Delete(table.Range);
        public IEnumerable<Table> Get(DocumentRange range) => _doc.TableList.Where(t => range.Contains(t.Range.Start)).ToList();
        public IEnumerator<Table> GetEnumerator() => _doc.TableList.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum AutoFitBehaviorType { AutoFitToContents, AutoFitToWindow, FixedColumnWidth }
}
