// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// A workbook keeps its cells' values, formulas, names and formats in memory; nothing is calculated or drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace DevExpress.Spreadsheet
{
    public enum DocumentFormat { Undefined, Xlsx, Xls, Xlsm, Xltx, Xltm, Xlt, Csv, Text, OpenXml = Xlsx, XmlSpreadsheet2003, Xlsb }

    public delegate void ActiveSheetChangedEventHandler(object sender, ActiveSheetChangedEventArgs e);
    public partial class ActiveSheetChangedEventArgs : EventArgs
    {
        public ActiveSheetChangedEventArgs(string oldActiveSheetName, string newActiveSheetName) { OldActiveSheetName = oldActiveSheetName; NewActiveSheetName = newActiveSheetName; }
        public string OldActiveSheetName { get; }
        public string NewActiveSheetName { get; }
    }

    public partial interface IWorkbook : IDisposable
    {
        WorksheetCollection Worksheets { get; }
        WorkbookOptions Options { get; }
        DefinedNameCollection DefinedNames { get; }
        event EventHandler ContentChanged;
        event EventHandler SelectionChanged;
        event ActiveSheetChangedEventHandler ActiveSheetChanged;
        event EventHandler DocumentLoaded;
        bool LoadDocument(string fileName);
        bool LoadDocument(string fileName, DocumentFormat format);
        bool LoadDocument(Stream stream, DocumentFormat format);
        bool LoadDocument(byte[] buffer, DocumentFormat format);
        void SaveDocument(string fileName);
        void SaveDocument(string fileName, DocumentFormat format);
        void SaveDocument(Stream stream, DocumentFormat format);
        byte[] SaveDocument(DocumentFormat format);
        Task SaveDocumentAsync(string fileName);
        Task<bool> LoadDocumentAsync(string fileName);
        void CreateNewDocument();
        void BeginUpdate();
        void EndUpdate();
        void Calculate();
        CellRange Range(string reference);
    }

    public partial class Workbook : IWorkbook
    {
        public Workbook()
        {
            Worksheets = new WorksheetCollection(this);
            Worksheets.Add("Sheet1");
        }

        public WorksheetCollection Worksheets { get; private set; }
        public WorkbookOptions Options { get; } = new WorkbookOptions();
        public DefinedNameCollection DefinedNames { get; } = new DefinedNameCollection();
        public bool Modified { get; set; }
        public event EventHandler ContentChanged;
        public event EventHandler SelectionChanged;
        public event ActiveSheetChangedEventHandler ActiveSheetChanged;
        public event EventHandler DocumentLoaded;

        internal void RaiseContentChanged() { Modified = true; ContentChanged?.Invoke(this, EventArgs.Empty); }
        internal void RaiseActiveSheetChanged(string oldName, string newName) => ActiveSheetChanged?.Invoke(this, new ActiveSheetChangedEventArgs(oldName, newName));
        internal void RaiseSelectionChanged() => SelectionChanged?.Invoke(this, EventArgs.Empty);

        public CellRange Range(string reference)
        {
            var bang = reference.IndexOf('!');
            return bang < 0 ? Worksheets.ActiveWorksheet[reference] : Worksheets[reference[..bang].Trim('\'')][reference[(bang + 1)..]];
        }

        public void CreateNewDocument()
        {
            Worksheets = new WorksheetCollection(this);
            Worksheets.Add("Sheet1");
            DefinedNames.Clear();
        }

        public bool LoadDocument(string fileName) => LoadDocument(fileName, FormatFromName(fileName));
        public bool LoadDocument(string fileName, DocumentFormat format)
        {
            var ok = LoadDocument(File.ReadAllBytes(fileName), format);
            Options.Save.CurrentFileName = fileName;
            return ok;
        }
        public bool LoadDocument(Stream stream) => LoadDocument(stream, DocumentFormat.Undefined);
        public bool LoadDocument(Stream stream, DocumentFormat format)
        {
            using var ms = new MemoryStream();
            stream.CopyTo(ms);
            return LoadDocument(ms.ToArray(), format);
        }
        public bool LoadDocument(byte[] buffer, DocumentFormat format)
        {
            CreateNewDocument();
            if (format == DocumentFormat.Undefined)
                format = buffer.Length > 1 && buffer[0] == 'P' && buffer[1] == 'K' ? DocumentFormat.Xlsx : DocumentFormat.Csv;
            WorkbookFiles.Load(this, buffer, format);
            Options.Save.CurrentFormat = format;
            Modified = false;
            DocumentLoaded?.Invoke(this, EventArgs.Empty);
            // This stub returns true whenever loading does not throw, unlike DevExpress, which
            // returns false when the document cannot be loaded.
            return true;
        }
        public Task<bool> LoadDocumentAsync(string fileName) => Task.FromResult(LoadDocument(fileName));
        public Task<bool> LoadDocumentAsync(Stream stream, DocumentFormat format) => Task.FromResult(LoadDocument(stream, format));

        public void SaveDocument(string fileName) => SaveDocument(fileName, FormatFromName(fileName));
        public void SaveDocument(string fileName, DocumentFormat format) { File.WriteAllBytes(fileName, SaveDocument(format)); Modified = false; }
        public void SaveDocument(Stream stream, DocumentFormat format) { var b = SaveDocument(format); stream.Write(b, 0, b.Length); }
        public byte[] SaveDocument(DocumentFormat format) => WorkbookFiles.Save(this, format);
        public Task SaveDocumentAsync(string fileName) => Task.Run(() => SaveDocument(fileName));
        public Task SaveDocumentAsync(string fileName, DocumentFormat format) => Task.Run(() => SaveDocument(fileName, format));
        public Task SaveDocumentAsync(Stream stream, DocumentFormat format) => Task.Run(() => SaveDocument(stream, format));

        /// <summary>
        /// BeginUpdate and EndUpdate do nothing here, so every change in between still raises
        /// ContentChanged at once, unlike DevExpress, which locks updates until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        /// <summary>
        /// Calculate does nothing in this stub, unlike DevExpress, which recalculates the
        /// workbook's formulas.
        /// </summary>
        public void Calculate() { }
        public void Dispose() { }

        internal static DocumentFormat FormatFromName(string fileName) => Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant() switch
        {
            ".xls" => DocumentFormat.Xls,
            ".xlsm" => DocumentFormat.Xlsm,
            ".csv" => DocumentFormat.Csv,
            ".txt" => DocumentFormat.Text,
            _ => DocumentFormat.Xlsx,
        };
    }

    public partial class WorkbookOptions
    {
        public WorkbookSaveOptions Save { get; } = new WorkbookSaveOptions();
        public WorkbookImportOptions Import { get; } = new WorkbookImportOptions();
        public WorkbookExportOptions Export { get; } = new WorkbookExportOptions();
        public WorkbookProtectionOptions Protection { get; } = new WorkbookProtectionOptions();
        public System.Globalization.CultureInfo Culture { get; set; } = System.Globalization.CultureInfo.CurrentCulture;
    }
    public partial class WorkbookSaveOptions
    {
        public string DefaultFileName { get; set; } = "Document";
        public string CurrentFileName { get; set; }
        public DocumentFormat DefaultFormat { get; set; } = DocumentFormat.Xlsx;
        public DocumentFormat CurrentFormat { get; set; } = DocumentFormat.Xlsx;
    }
    public partial class WorkbookImportOptions { public DocumentFormat FallbackFormat { get; set; } = DocumentFormat.Csv; }
    public partial class WorkbookExportOptions { }
    public partial class WorkbookProtectionOptions { }

    public partial class DefinedName
    {
        public string Name { get; set; }
        public string RefersTo { get; set; }
        public string Comment { get; set; }
    }

    public partial class DefinedNameCollection : IEnumerable<DefinedName>
    {
        readonly List<DefinedName> _items = new List<DefinedName>();
        public int Count => _items.Count;
        public DefinedName this[int index] => _items[index];
        public DefinedName GetDefinedName(string name) => _items.FirstOrDefault(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase));
        public bool Contains(string name) => GetDefinedName(name) != null;
        public DefinedName Add(string name, string refersTo)
        {
            _items.RemoveAll(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase));
            var d = new DefinedName { Name = name, RefersTo = refersTo };
            _items.Add(d);
            return d;
        }
        public bool Remove(string name) => _items.RemoveAll(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase)) > 0;
        public void Clear() => _items.Clear();
        public IEnumerator<DefinedName> GetEnumerator() => _items.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class WorksheetCollection : IEnumerable<Worksheet>
    {
        readonly Workbook _workbook;
        readonly List<Worksheet> _sheets = new List<Worksheet>();
        Worksheet _active;
        internal WorksheetCollection(Workbook workbook) { _workbook = workbook; }
        public int Count => _sheets.Count;
        public Worksheet this[int index] => _sheets[index];
        public Worksheet this[string name] => _sheets.First(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        public Worksheet ActiveWorksheet
        {
            get => _active ?? _sheets.FirstOrDefault();
            set
            {
                var old = ActiveWorksheet;
                _active = value;
                if (old != value) _workbook.RaiseActiveSheetChanged(old?.Name, value?.Name);
            }
        }
        public Worksheet Add() => Add(NextName());
        public Worksheet Add(string name)
        {
            var ws = new Worksheet(_workbook, name, _sheets.Count);
            _sheets.Add(ws);
            return ws;
        }
        public Worksheet Insert(int index, string name)
        {
            var ws = new Worksheet(_workbook, name, index);
            _sheets.Insert(index, ws);
            return ws;
        }
        public bool Contains(string name) => _sheets.Any(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        public void Remove(Worksheet worksheet) { _sheets.Remove(worksheet); if (_active == worksheet) _active = null; }
        public void RemoveAt(int index) => Remove(_sheets[index]);
        internal void Clear() { _sheets.Clear(); _active = null; }
        string NextName() { var i = _sheets.Count + 1; while (Contains("Sheet" + i)) i++; return "Sheet" + i; }
        public IEnumerator<Worksheet> GetEnumerator() => _sheets.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    [Flags]
    public enum WorksheetProtectionPermissions
    {
        Default = SelectLockedCells | SelectUnlockedCells, None = 0, SelectLockedCells = 1, SelectUnlockedCells = 2, FormatCells = 4, FormatColumns = 8,
        FormatRows = 16, InsertColumns = 32, InsertRows = 64, InsertHyperlinks = 128, DeleteColumns = 256, DeleteRows = 512, Sort = 1024,
        AutoFilters = 2048, PivotTables = 4096, Objects = 8192, Scenarios = 16384
    }

    public partial class Worksheet
    {
        internal readonly Workbook Book;
        internal readonly Dictionary<(int Row, int Column), CellData> CellStore = new();
        internal readonly Dictionary<string, RangeFormat> Formats = new(StringComparer.OrdinalIgnoreCase);
        internal readonly Dictionary<int, ColumnData> ColumnStore = new();
        internal readonly Dictionary<int, ColumnData> RowStore = new();

        internal Worksheet(Workbook workbook, string name, int index)
        {
            Book = workbook; Name = name; Index = index;
            Columns = new ColumnCollection(this);
            Rows = new RowCollection(this);
            Pictures = new PictureCollection(this);
            Cells = new CellRange(this, 0, 0, CellReference.MaxRow, CellReference.MaxColumn);
        }

        public string Name { get; set; }
        public int Index { get; }
        public IWorkbook Workbook => Book;
        public bool Visible { get; set; } = true;
        public bool IsProtected { get; private set; }
        public WorksheetProtectionPermissions ProtectionPermissions { get; private set; }
        public ColumnCollection Columns { get; }
        public RowCollection Rows { get; }
        public PictureCollection Pictures { get; }
        public CellRange Cells { get; }
        public CellRange Selection { get; set; }
        public Cell SelectedCell { get; set; }
        public WorksheetView ActiveView { get; } = new WorksheetView();

        public CellRange this[string reference]
        {
            get
            {
                var named = Book.DefinedNames.GetDefinedName(reference);
                if (named != null && !CellReference.TryParse(reference, out _)) reference = named.RefersTo.TrimStart('=').Split('!').Last();
                var (r1, c1, r2, c2) = CellReference.Parse(reference);
                return r1 == r2 && c1 == c2 ? new Cell(this, r1, c1) : new CellRange(this, r1, c1, r2, c2);
            }
        }
        public Cell this[int rowIndex, int columnIndex] => new Cell(this, rowIndex, columnIndex);
        public CellRange Range(string reference) => this[reference];

        /// <summary>
        /// The password is ignored in this stub and Unprotect always succeeds, unlike DevExpress,
        /// where Unprotect returns false for a wrong password.
        /// </summary>
        public void Protect(string password, WorksheetProtectionPermissions permissions) { IsProtected = true; ProtectionPermissions = permissions; }
        public bool Unprotect(string password) { IsProtected = false; return true; }

        /// <summary>The range from A1 to the last row and column that hold a value or formula.</summary>
        public CellRange GetDataRange()
        {
            var used = CellStore.Where(c => !c.Value.IsBlank).Select(c => c.Key).ToList();
            if (used.Count == 0) return new CellRange(this, 0, 0, 0, 0);
            return new CellRange(this, 0, 0, used.Max(k => k.Row), used.Max(k => k.Column));
        }
        public CellRange GetUsedRange() => GetDataRange();

        public void Clear(CellRange range) { foreach (var k in CellStore.Keys.Where(range.ContainsKey).ToList()) CellStore.Remove(k); Book.RaiseContentChanged(); }
        public void ClearContents(CellRange range) { foreach (var k in CellStore.Keys.Where(range.ContainsKey).ToList()) { CellStore[k].Value = CellValue.Empty; CellStore[k].Formula = null; } Book.RaiseContentChanged(); }

        internal CellData Data(int r, int c, bool create)
        {
            if (CellStore.TryGetValue((r, c), out var d)) return d;
            if (!create) return null;
            return CellStore[(r, c)] = new CellData();
        }
    }

    public partial class WorksheetView
    {
        public bool ShowGridlines { get; set; } = true;
        public bool ShowHeadings { get; set; } = true;
        public int Zoom { get; set; } = 100;
        public void FreezeRows(int rowOffset) { }
        public void FreezeColumns(int columnOffset) { }
        public void FreezePanes(int rowOffset, int columnOffset) { }
    }

    internal sealed partial class CellData
    {
        public CellValue Value = CellValue.Empty;
        public string Formula;
        public string NumberFormat;
        public bool IsBlank => Value.IsEmpty && string.IsNullOrEmpty(Formula);
    }

    internal sealed partial class ColumnData
    {
        public bool Visible = true;
        public double Width = 64;
    }

    internal static partial class CellReference
    {
        public const int MaxRow = 1048575, MaxColumn = 16383;

        public static string ColumnName(int index)
        {
            var s = string.Empty;
            for (index++; index > 0; index = (index - 1) / 26) s = (char)('A' + (index - 1) % 26) + s;
            return s;
        }

        public static int ColumnIndex(string name)
        {
            var n = 0;
            foreach (var ch in name.ToUpperInvariant()) n = n * 26 + (ch - 'A' + 1);
            return n - 1;
        }

        public static string ToA1(int r1, int c1, int r2, int c2) =>
            r1 == r2 && c1 == c2 ? ColumnName(c1) + (r1 + 1) : ColumnName(c1) + (r1 + 1) + ":" + ColumnName(c2) + (r2 + 1);

        static bool TryPart(string part, out int row, out int col)
        {
            part = part.Replace("$", string.Empty).Trim();
            var i = 0;
            while (i < part.Length && char.IsLetter(part[i])) i++;
            var letters = part[..i];
            var digits = part[i..];
            row = -1; col = -1;
            if (letters.Length == 0 && digits.Length == 0) return false;
            if (digits.Length > 0 && !int.TryParse(digits, out row)) return false;
            if (digits.Length > 0) row--;
            if (letters.Length > 3 || !letters.All(char.IsAsciiLetter)) return false;
            if (letters.Length > 0) col = ColumnIndex(letters);
            return col <= MaxColumn && row <= MaxRow;
        }

        public static bool TryParse(string reference, out (int, int, int, int) result)
        {
            result = default;
            if (string.IsNullOrWhiteSpace(reference)) return false;
            var parts = reference.Split(':');
            if (!TryPart(parts[0], out var r1, out var c1)) return false;
            int r2 = r1, c2 = c1;
            if (parts.Length > 1 && !TryPart(parts[1], out r2, out c2)) return false;
            // whole columns ("A:C") or whole rows ("1:3")
            if (r1 < 0) { r1 = 0; r2 = MaxRow; }
            if (c1 < 0) { c1 = 0; c2 = MaxColumn; }
            if (r2 < 0) r2 = MaxRow;
            if (c2 < 0) c2 = MaxColumn;
            result = (Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
            return true;
        }

        public static (int, int, int, int) Parse(string reference) =>
            TryParse(reference, out var r) ? r : throw new ArgumentException($"Invalid cell reference '{reference}'.", nameof(reference));
    }
}
