// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// RichEditControl and SpreadsheetControl: WinForms controls wrapping the document models of DevExpress.Core
// (RichEditDocumentServer, Workbook). No layout, no drawing.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.Portable.Input
{
    /// <summary>
    /// Imitates the DevExpress RichEditControl and SpreadsheetControl by passing every document
    /// call to an inner RichEditDocumentServer or Workbook, so callers can load, edit and save
    /// without a window. The control re-raises the server's ContentChanged and DocumentLoaded with
    /// itself as sender. The toolbar, bar, menu and editor types are empty property holders.
    /// </summary>
    [Flags] public enum PortableKeys { None = 0, Shift = 0x10000, Control = 0x20000, Alt = 0x40000 }
}

namespace DevExpress.XtraRichEdit
{
    public enum RichEditRulerVisibility { Auto, Visible, Hidden }

    public class RulerOptions { public RichEditRulerVisibility Visibility { get; set; } }
    public class HyperlinkOptions
    {
        public DevExpress.Portable.Input.PortableKeys ModifierKeys { get; set; } = DevExpress.Portable.Input.PortableKeys.Control;
        public bool ShowToolTip { get; set; } = true;
    }
    public class RichEditControlOptions : RichEditDocumentServerOptions
    {
        public RulerOptions HorizontalRuler { get; } = new RulerOptions();
        public RulerOptions VerticalRuler { get; } = new RulerOptions();
        public HyperlinkOptions Hyperlinks { get; } = new HyperlinkOptions();
    }
    public class RichEditAppearance
    {
        public AppearanceObject Text { get; } = new AppearanceObject();
    }

    public class RichEditControl : Control, IRichEditDocumentServer, ISupportInitialize
    {
        private readonly RichEditDocumentServer _server = new RichEditDocumentServer();
        public RichEditControl()
        {
            _server.ContentChanged += (s, e) => { Modified = true; ContentChanged?.Invoke(this, e); };
            _server.DocumentLoaded += (s, e) => DocumentLoaded?.Invoke(this, e);
        }
        public Document Document => _server.Document;
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        RichEditDocumentServerOptions IRichEditDocumentServer.Options => Options;
        public RichEditAppearance Appearance { get; } = new RichEditAppearance();
        public RichEditViewType ActiveViewType { get; set; }
        public DocumentLayoutUnit LayoutUnit { get; set; }
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public bool ReadOnly { get; set; }
        public bool Modified { get => _server.Modified; set { if (_server.Modified == value) return; _server.Modified = value; ModifiedChanged?.Invoke(this, EventArgs.Empty); } }
        public float DpiX => _server.DpiX;
        public override string Text { get => _server.Text; set { _server.Text = value; DocumentLoaded?.Invoke(this, EventArgs.Empty); } }
        public string RtfText { get => _server.RtfText; set { _server.RtfText = value; Modified = false; DocumentLoaded?.Invoke(this, EventArgs.Empty); } }
        public string HtmlText { get => _server.HtmlText; set { _server.HtmlText = value; Modified = false; DocumentLoaded?.Invoke(this, EventArgs.Empty); } }
        public byte[] OpenXmlBytes { get => _server.OpenXmlBytes; set => _server.OpenXmlBytes = value; }
        public void CreateNewDocument() => _server.CreateNewDocument();
        public bool CreateNewDocument(bool raiseInvalidOperation) => _server.CreateNewDocument(raiseInvalidOperation);
        public void LoadDocument(string fileName) => _server.LoadDocument(fileName);
        public void LoadDocument(string fileName, DocumentFormat documentFormat) => _server.LoadDocument(fileName, documentFormat);
        public void LoadDocument(Stream stream, DocumentFormat documentFormat) => _server.LoadDocument(stream, documentFormat);
        public void LoadDocument(byte[] buffer, DocumentFormat documentFormat) => _server.LoadDocument(buffer, documentFormat);
        public void SaveDocument(string fileName, DocumentFormat documentFormat) => _server.SaveDocument(fileName, documentFormat);
        public void SaveDocument(Stream stream, DocumentFormat documentFormat) => _server.SaveDocument(stream, documentFormat);
        public byte[] SaveDocument(DocumentFormat documentFormat) => _server.SaveDocument(documentFormat);
        public void BeginUpdate() => _server.BeginUpdate();
        public void EndUpdate() => _server.EndUpdate();
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// ScrollToCaret does nothing in this stub, unlike DevExpress, where it scrolls the view so
        /// the caret is in sight.
        /// </summary>
        public void ScrollToCaret() { }
        public event EventHandler ContentChanged;
        public event EventHandler DocumentLoaded;
        public event EventHandler ModifiedChanged;
        /// <summary>
        /// SelectionChanged and HyperlinkClick are never raised in this stub, which has no caret,
        /// mouse or view, unlike DevExpress, which raises them as the user moves the selection or
        /// clicks a link.
        /// </summary>
        public event EventHandler SelectionChanged;
        public event HyperlinkClickEventHandler HyperlinkClick;
    }
}

namespace DevExpress.XtraRichEdit.Menu { internal static class Placeholder { } }

namespace DevExpress.XtraRichEdit.UI
{
    using DevExpress.XtraBars;
    public class RichEditCommandBarButtonItem : BarButtonItem { }
    public class CutItem : RichEditCommandBarButtonItem { }
    public class FontBar : Bar
    {
        public FontBar() { }
        public RichEditControl Control { get; set; }
    }
    public class ParagraphBar : Bar
    {
        public ParagraphBar() { }
        public RichEditControl Control { get; set; }
    }
}

namespace DevExpress.XtraRichEdit.Design
{
    using DevExpress.XtraEditors.Repository;
    public class RepositoryItemRichEditFontSizeEdit : RepositoryItemComboBox { public RichEditControl Control { get; set; } }
    public class RepositoryItemRichEditStyleEdit : RepositoryItemComboBox { public RichEditControl Control { get; set; } }
}

namespace DevExpress.XtraRichEdit.Commands { internal static class Placeholder { } }
namespace DevExpress.XtraRichEdit.Services { internal static class Placeholder { } }
namespace DevExpress.XtraRichEdit.Model { internal static class Placeholder { } }

namespace DevExpress.XtraSpreadsheet
{
    using DevExpress.Spreadsheet;

    public class SpreadsheetControl : Control, ISupportInitialize
    {
        private readonly Workbook _workbook = new Workbook();
        public IWorkbook Document => _workbook;
        public Worksheet ActiveWorksheet => _workbook.Worksheets.ActiveWorksheet;
        /// <summary>
        /// In this stub ActiveCell always gives the top-left cell of the active worksheet, or null
        /// when there is none, unlike DevExpress, which gives the cell the user has made active.
        /// </summary>
        public Cell ActiveCell => ActiveWorksheet?.Cells[0, 0];
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public bool LoadDocument(string fileName) => _workbook.LoadDocument(fileName);
        public bool LoadDocument(string fileName, DocumentFormat format) => _workbook.LoadDocument(fileName, format);
        public bool LoadDocument(Stream stream, DocumentFormat format) => _workbook.LoadDocument(stream, format);
        public bool LoadDocument(Stream stream) => _workbook.LoadDocument(stream, DocumentFormat.Xlsx);
        public bool LoadDocument(byte[] buffer, DocumentFormat format) => _workbook.LoadDocument(buffer, format);
        public void SaveDocument(string fileName) => _workbook.SaveDocument(fileName);
        public void SaveDocument(string fileName, DocumentFormat format) => _workbook.SaveDocument(fileName, format);
        public void CreateNewDocument() => _workbook.CreateNewDocument();
        public IList<CellRange> GetSelectedRanges() => ActiveWorksheet == null ? new List<CellRange>() : new List<CellRange> { ActiveWorksheet.Selection };
        public void BeginUpdate() => _workbook.BeginUpdate();
        public void EndUpdate() => _workbook.EndUpdate();
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// None of these three events is ever raised in this stub, unlike DevExpress, which raises
        /// them when a context menu opens, a link is clicked or a column header is painted.
        /// </summary>
        public event EventHandler<DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs> PopupMenuShowing;
        public event DevExpress.Utils.HyperlinkClickEventHandler HyperlinkClick;
        public event EventHandler<DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventArgs> CustomDrawColumnHeader;
    }
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public DevExpress.XtraSpreadsheet.Menu.SpreadsheetPopupMenu Menu { get; set; } = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetPopupMenu();
        public DevExpress.XtraSpreadsheet.SpreadsheetMenuType MenuType { get; set; }
    }
    public enum SpreadsheetMenuType { Cell, Row, Column, SheetTab, Picture, Chart, AutoFilter, Comment, PivotTable }
    public class CustomDrawColumnHeaderEventArgs : EventArgs
    {
        public int ColumnIndex { get; set; }
        public string Text { get; set; }
        public Rectangle Bounds { get; set; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; }
        public Font Font { get; set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraSpreadsheet.Menu
{
    public class SpreadsheetPopupMenu : DevExpress.Utils.Menu.DXPopupMenu { }
    public class SpreadsheetMenuItem : DevExpress.Utils.Menu.DXMenuItem
    {
        public SpreadsheetMenuItem() { }
        public SpreadsheetMenuItem(string caption, EventHandler click) : base(caption, click) { }
    }
}

namespace DevExpress.XtraSpreadsheet.UI
{
    using DevExpress.XtraBars;
    public class SpreadsheetCommandBarButtonItem : BarButtonItem { public string CommandName { get; set; } }
    public class CommonBar : Bar
    {
        public SpreadsheetControl Control { get; set; }
    }
    public class SpreadsheetBarItemCollection : List<BarItem> { }
    public class SpreadsheetBarController : Component, ISupportInitialize
    {
        public SpreadsheetBarController() { }
        public SpreadsheetBarController(IContainer container) { container?.Add(this); }
        public SpreadsheetControl Control { get; set; }
        public SpreadsheetBarItemCollection BarItems { get; } = new SpreadsheetBarItemCollection();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraSpreadsheet.Commands { internal static class Placeholder { } }
namespace DevExpress.XtraSpreadsheet.Services { internal static class Placeholder { } }
namespace DevExpress.XtraSpreadsheet.Model { internal static class Placeholder { } }
