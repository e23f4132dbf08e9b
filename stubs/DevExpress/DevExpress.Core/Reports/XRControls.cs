// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// The report object model: bands and controls keep what they are given; there is no report engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Expressions;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Holds an XtraReports object model that does no layout, measuring or printing of its own.
    /// Putting a control into a control collection sets its Parent, and the control's Band, Report
    /// and RootReport are then found by walking up those parents. XRTable and XRTableRow return
    /// their Rows and Cells as their Controls, so walking down the tree also reaches table rows and
    /// cells. BeforePrint, PrintOnPage, AfterPrint and the summary events are raised only when a
    /// caller invokes the matching On or Raise method, since nothing here builds a document.
    /// </summary>
    public delegate void BeforePrintEventHandler(object sender, CancelEventArgs e);
    public delegate void PrintOnPageEventHandler(object sender, PrintOnPageEventArgs e);
    public delegate void TextFormatEventHandler(object sender, TextFormatEventArgs e);
    public delegate void SummaryGetResultHandler(object sender, SummaryGetResultEventArgs e);
    public delegate void PreviewMouseEventHandler(object sender, PreviewMouseEventArgs e);
    public delegate void HtmlEventHandler(object sender, HtmlEventArgs e);

    public partial class PrintOnPageEventArgs : CancelEventArgs
    {
        public PrintOnPageEventArgs(int pageIndex, int pageCount) { PageIndex = pageIndex; PageCount = pageCount; }
        public int PageIndex { get; }
        public int PageCount { get; }
    }
    public partial class TextFormatEventArgs : EventArgs
    {
        public TextFormatEventArgs(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; }
    }
    public partial class SummaryGetResultEventArgs : EventArgs
    {
        public SummaryGetResultEventArgs(IList calculatedValues) { CalculatedValues = calculatedValues; }
        public IList CalculatedValues { get; }
        public object Result { get; set; }
        public bool Handled { get; set; }
    }
    public partial class PreviewMouseEventArgs : EventArgs
    {
        public Brick Brick { get; set; }
        public object Tag => Brick?.Tag;
    }
    public partial class HtmlEventArgs : EventArgs { }

    [Flags]
    public enum HorizontalAnchorStyles { None = 0, Left = 1, Right = 2, Both = 3 }
    [Flags]
    public enum VerticalAnchorStyles { None = 0, Top = 1, Bottom = 2, Both = 3 }
    public enum PageBreak { None, BeforeBand, AfterBand, BeforeBandExceptFirstEntry, AfterBandExceptLastEntry }
    public enum XRColumnSortOrder { None, Ascending, Descending }
    public enum SummaryRunning { None, Group, Report, Page }
    public enum SummaryFunc { Sum, Avg, Count, Max, Min, Median, RunningSum, Percentage, DCount, DAvg, DStdDev, DStdDevP, DSum, DVar, DVarP, StdDev, StdDevP, Var, VarP, Custom, RecordNumber }
    public enum ProcessDuplicatesMode { Leave, Merge, Suppress, SuppressAndShrink }
    public enum ValueSuppressType { Leave, Suppress, SuppressAndShrink, MergeByValue, MergeByTag }
    public enum GroupUnion { None, WholePage, WithFirstDetail }
    public enum GroupFooterUnion { None, WithLastDetail }
    public enum PageInfo { None, PageNumber, NumberOfTotal, RomLowNumber, RomHiNumber, DateTime, UserName, Total }
    public enum LineDirection { Horizontal, Vertical, Slant, BackSlant }
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter, Pixels }
    public enum FieldType { None, String, DateTime, TimeSpan, Byte, Int16, Int32, Float, Double, Decimal, Boolean, Guid, Int64, DateOnly, TimeOnly }
    public enum CheckBoxState { Unchecked, Checked, Indeterminate }
    public enum AutoSizeMode { None, ShrinkOnly, GrowOnly, ShrinkAndGrow }
    public enum MultiColumnMode { None, UseColumnCount, UseColumnWidth }
    public enum ColumnDirection { DownThenAcross, AcrossThenDown }

    /// <summary>Which of its own style values a control uses instead of its parent's.</summary>
    public partial class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseBorderDashStyle { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UsePadding { get; set; } = true;
    }

    public partial class XRBinding
    {
        public XRBinding() { }
        public XRBinding(string propertyName, object dataSource, string dataMember) { PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; }
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString) : this(propertyName, dataSource, dataMember) { FormatString = formatString; }
        public string PropertyName { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
    }

    public partial class XRBindingCollection : Collection<XRBinding>
    {
        public XRBinding this[string propertyName] => this.FirstOrDefault(b => b.PropertyName == propertyName);
        public void AddRange(XRBinding[] bindings) { foreach (var b in bindings) Add(b); }
        public XRBinding Add(string propertyName, object dataSource, string dataMember) { var b = new XRBinding(propertyName, dataSource, dataMember); Add(b); return b; }
        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString) { var b = new XRBinding(propertyName, dataSource, dataMember, formatString); Add(b); return b; }
    }

    /// <summary>Base of every report element. Layout values are kept in report units; nothing is measured.</summary>
    [ToolboxItem(false)]
    public partial class XRControl : Component
    {
        XRControl _parent;
        string _name;

        public XRControl()
        {
            Controls = new XRControlCollection(this);
            ExpressionBindings = new ExpressionBindingCollection(this);
        }

        public virtual string Name { get => _name ?? Site?.Name; set => _name = value; }
        public virtual string Text { get; set; } = string.Empty;
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public virtual XRControlCollection Controls { get; }
        public ExpressionBindingCollection ExpressionBindings { get; }
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRControl Parent { get => _parent; internal set => _parent = value; }
        public virtual XtraReport RootReport => _parent?.RootReport;
        public virtual XtraReportBase Report => Band?.Report ?? _parent?.Report;
        public virtual Band Band => this as Band ?? _parent as Band ?? _parent?.Band;

        public PointFloat LocationFloat { get; set; }
        public PointF LocationF { get => LocationFloat; set => LocationFloat = value; }
        public Point Location { get => new Point((int)LocationFloat.X, (int)LocationFloat.Y); set => LocationFloat = new PointFloat(value.X, value.Y); }
        public virtual SizeF SizeF { get; set; } = new SizeF(100, 23);
        public Size Size { get => new Size((int)SizeF.Width, (int)SizeF.Height); set => SizeF = value; }
        public virtual float WidthF { get => SizeF.Width; set => SizeF = new SizeF(value, SizeF.Height); }
        public virtual float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        public int Width { get => (int)WidthF; set => WidthF = value; }
        public int Height { get => (int)HeightF; set => HeightF = value; }
        public float LeftF { get => LocationFloat.X; set => LocationFloat = new PointFloat(value, LocationFloat.Y); }
        public float TopF { get => LocationFloat.Y; set => LocationFloat = new PointFloat(LocationFloat.X, value); }
        public float RightF => LeftF + WidthF;
        public float BottomF => TopF + HeightF;
        public RectangleF BoundsF { get => new RectangleF(LocationFloat.X, LocationFloat.Y, SizeF.Width, SizeF.Height); set { LocationFloat = new PointFloat(value.X, value.Y); SizeF = value.Size; } }
        public float Dpi { get; set; } = 100f;
        public HorizontalAnchorStyles AnchorHorizontal { get; set; }
        public VerticalAnchorStyles AnchorVertical { get; set; }

        public DXFont Font { get; set; }
        public Color ForeColor { get; set; } = Color.Empty;
        public Color BackColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; } = 1f;
        public BorderDashStyle BorderDashStyle { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
        public virtual bool CanGrow { get; set; } = true;
        public virtual bool CanShrink { get; set; }
        public bool KeepTogether { get; set; }
        public bool WordWrap { get; set; } = true;
        public string StyleName { get; set; } = string.Empty;
        public string EvenStyleName { get; set; } = string.Empty;
        public string OddStyleName { get; set; } = string.Empty;
        public XRControlStyles Styles { get; } = new XRControlStyles();
        public string NavigateUrl { get; set; } = string.Empty;
        public string Target { get; set; } = string.Empty;
        public string Bookmark { get; set; } = string.Empty;
        public XRControl BookmarkParent { get; set; }
        public string AccessibleDescription { get; set; }
        public ProcessDuplicatesMode ProcessDuplicatesMode { get; set; }
        public ValueSuppressType ProcessNullValues { get; set; }
        public PaddingInfo SnapLinePadding { get; set; }
        public string TextFormatString { get; set; } = string.Empty;
        public string XlsxFormatString { get; set; } = string.Empty;
        public string NullValueText { get; set; } = string.Empty;
        public XRControlScripts Scripts { get; } = new XRControlScripts();
        public FormattingRuleCollection FormattingRules { get; } = new FormattingRuleCollection();

        public event BeforePrintEventHandler BeforePrint;
        public event EventHandler AfterPrint;
        public event PrintOnPageEventHandler PrintOnPage;
        public event PreviewMouseEventHandler PreviewClick;
        public event PreviewMouseEventHandler PreviewDoubleClick;
        public event EventHandler TextChanged;
        public event EventHandler ParentChanged;
        public event HtmlEventHandler HtmlItemCreated;

        /// <summary>Raises BeforePrint; returns false when a handler cancels.</summary>
        protected internal virtual bool OnBeforePrint(CancelEventArgs e) { BeforePrint?.Invoke(this, e); return !e.Cancel; }
        protected internal virtual void OnPrintOnPage(PrintOnPageEventArgs e) => PrintOnPage?.Invoke(this, e);
        protected internal virtual void OnAfterPrint(EventArgs e) => AfterPrint?.Invoke(this, e);
        protected virtual void OnTextChanged(EventArgs e) => TextChanged?.Invoke(this, e);
        internal void RaiseParentChanged() => ParentChanged?.Invoke(this, EventArgs.Empty);

        public void BeginInit() { }
        public void EndInit() { }
        public void SuspendLayout() { }
        public void ResumeLayout() { }
        public void ResumeLayout(bool performLayout) { }
        /// <summary>
        /// BringToFront and SendToBack have empty bodies in this stub. In XtraReports they move the
        /// control to the front or back of its parent's z-order, which is the order of the parent's
        /// Controls. Here the order stays as the controls were added.
        /// </summary>
        public void BringToFront() { }
        public void SendToBack() { }
        public XRControl FindControl(string name, bool ignoreCase) =>
            AllControls<XRControl>().FirstOrDefault(c => string.Equals(c.Name, name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal));
        public IEnumerable<T> AllControls<T>() where T : XRControl
        {
            foreach (XRControl c in Controls)
            {
                if (c is T t) yield return t;
                foreach (var inner in c.AllControls<T>()) yield return inner;
            }
        }
        public bool HasExpressionBindings => ExpressionBindings.Count > 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (var c in Controls.Cast<XRControl>().ToList()) c.Dispose();
            base.Dispose(disposing);
        }

        public override string ToString() => Name ?? GetType().Name;
    }

    public partial class XRControlScripts
    {
        public string OnBeforePrint { get; set; } = string.Empty;
        public string OnAfterPrint { get; set; } = string.Empty;
        public string OnPrintOnPage { get; set; } = string.Empty;
    }

    public partial class XRControlStyles
    {
        public XRControlStyle Style { get; set; }
        public XRControlStyle EvenStyle { get; set; }
        public XRControlStyle OddStyle { get; set; }
    }

    public partial class XRControlCollection : CollectionBase, IEnumerable<XRControl>
    {
        readonly XRControl _owner;
        public XRControlCollection(XRControl owner) { _owner = owner; }
        public XRControl this[int index] => (XRControl)List[index];
        public XRControl this[string name] => this.FirstOrDefault(c => c.Name == name);
        public int Add(XRControl control) => List.Add(control);
        public void AddRange(XRControl[] controls) { foreach (var c in controls) Add(c); }
        public void Insert(int index, XRControl control) => List.Insert(index, control);
        public void Remove(XRControl control) => List.Remove(control);
        public bool Contains(XRControl control) => List.Contains(control);
        public int IndexOf(XRControl control) => List.IndexOf(control);
        public XRControl[] ToArray() => this.ToArray<XRControl>();
        protected override void OnInsertComplete(int index, object value) { if (value is XRControl c) { c.Parent = _owner; c.RaiseParentChanged(); } }
        protected override void OnRemoveComplete(int index, object value) { if (value is XRControl c && c.Parent == _owner) c.Parent = null; }
        public new IEnumerator<XRControl> GetEnumerator() => InnerList.Cast<XRControl>().ToList().GetEnumerator();
    }

    /// <summary>Binds a property of a control to a report expression, evaluated by the report engine.</summary>
    public partial class ExpressionBinding
    {
        public ExpressionBinding() { }
        public ExpressionBinding(string propertyName, string expression) : this("BeforePrint", propertyName, expression) { }
        public ExpressionBinding(string eventName, string propertyName, string expression) { EventName = eventName; PropertyName = propertyName; Expression = expression; }
        public string EventName { get; set; }
        public string PropertyName { get; set; }
        public string Expression { get; set; }
        public XRControl Control { get; internal set; }
    }

    public partial class ExpressionBindingCollection : ExpressionBindingCollectionBase<ExpressionBinding>
    {
        public ExpressionBindingCollection() { }
        public ExpressionBindingCollection(XRControl owner) { Owner = owner; }
        public XRControl Owner { get; }
        protected override void InsertItem(int index, ExpressionBinding item) { item.Control = Owner; base.InsertItem(index, item); }
    }

    public partial class XRLabel : XRControl
    {
        public XRSummary Summary { get; set; } = new XRSummary();
        public bool Multiline { get; set; }
        public bool AutoWidth { get; set; }
        public float Angle { get; set; }
        public bool AllowMarkupText { get; set; }
        public string[] Lines { get => (Text ?? string.Empty).Split('\n'); set => Text = string.Join("\n", value ?? Array.Empty<string>()); }
        public event SummaryGetResultHandler SummaryGetResult;
        public event EventHandler SummaryReset;
        public event EventHandler SummaryRowChanged;
        protected internal void RaiseSummaryGetResult(SummaryGetResultEventArgs e) => SummaryGetResult?.Invoke(this, e);
        protected internal void RaiseSummaryReset() => SummaryReset?.Invoke(this, EventArgs.Empty);
        protected internal void RaiseSummaryRowChanged() => SummaryRowChanged?.Invoke(this, EventArgs.Empty);
    }

    public partial class XRSummary
    {
        public XRSummary() { }
        public XRSummary(SummaryRunning running, SummaryFunc func, string formatString) { Running = running; Func = func; FormatString = formatString; }
        public XRSummary(SummaryRunning running) { Running = running; }
        public SummaryRunning Running { get; set; }
        public SummaryFunc Func { get; set; }
        public string FormatString { get; set; } = string.Empty;
        public bool IgnoreNullValues { get; set; }
        public bool TreatStringsAsNumerics { get; set; } = true;
    }

    public partial class XRTableCell : XRLabel
    {
        public double Weight { get; set; } = 1d;
        public int RowSpan { get; set; } = 1;
        public XRTableRow Row => Parent as XRTableRow;
        public int Index => Row?.Cells.IndexOf(this) ?? -1;
    }

    public partial class XRTableRow : XRControl
    {
        public XRTableRow() { Cells = new XRTableCellCollection(this); }
        public XRTableCellCollection Cells { get; }
        public override XRControlCollection Controls => Cells;
        public double Weight { get; set; } = 1d;
        public XRTable Table => Parent as XRTable;
        public int Index => Table?.Rows.IndexOf(this) ?? -1;
        public XRTableCell InsertCell(int index) { var c = new XRTableCell(); Cells.Insert(index, c); return c; }
        public void DeleteCell(XRTableCell cell) => Cells.Remove(cell);
    }

    public partial class XRTableCellCollection : XRControlCollection, IEnumerable<XRTableCell>
    {
        public XRTableCellCollection(XRTableRow owner) : base(owner) { }
        public new XRTableCell this[int index] => (XRTableCell)List[index];
        public new XRTableCell this[string name] => this.OfType<XRTableCell>().FirstOrDefault(c => c.Name == name);
        public int Add(XRTableCell cell) => base.Add(cell);
        public void AddRange(XRTableCell[] cells) { foreach (var c in cells) Add(c); }
        public XRTableCell FirstCell => Count > 0 ? this[0] : null;
        public XRTableCell LastCell => Count > 0 ? this[Count - 1] : null;
        public new IEnumerator<XRTableCell> GetEnumerator() => InnerList.Cast<XRTableCell>().ToList().GetEnumerator();
    }

    public partial class XRTable : XRControl
    {
        public XRTable() { Rows = new XRTableRowCollection(this); }
        public XRTableRowCollection Rows { get; }
        public override XRControlCollection Controls => Rows;
        public XRTableRow FirstRow => Rows.FirstRow;
        public XRTableRow LastRow => Rows.LastRow;
        /// <summary>
        /// AdjustSize does nothing in this stub, while XtraReports resizes the table to fit its
        /// rows. Here WidthF and HeightF keep whatever values were last set.
        /// </summary>
        public void AdjustSize() { }
        public XRTableRow InsertRowAbove(XRTableRow baseRow) { var r = new XRTableRow(); Rows.Insert(Math.Max(0, Rows.IndexOf(baseRow)), r); return r; }
        public XRTableRow InsertRowBelow(XRTableRow baseRow) { var r = new XRTableRow(); Rows.Insert(Rows.IndexOf(baseRow) + 1, r); return r; }
        public void DeleteRow(XRTableRow row) => Rows.Remove(row);
        public void DeleteColumn(XRTableCell cell) { var i = cell.Index; foreach (var r in Rows) if (i >= 0 && i < r.Cells.Count) r.Cells.RemoveAt(i); }
    }

    public partial class XRTableRowCollection : XRControlCollection, IEnumerable<XRTableRow>
    {
        public XRTableRowCollection(XRTable owner) : base(owner) { }
        public new XRTableRow this[int index] => (XRTableRow)List[index];
        public new XRTableRow this[string name] => this.OfType<XRTableRow>().FirstOrDefault(r => r.Name == name);
        public int Add(XRTableRow row) => base.Add(row);
        public void AddRange(XRTableRow[] rows) { foreach (var r in rows) Add(r); }
        public XRTableRow FirstRow => Count > 0 ? this[0] : null;
        public XRTableRow LastRow => Count > 0 ? this[Count - 1] : null;
        public new IEnumerator<XRTableRow> GetEnumerator() => InnerList.Cast<XRTableRow>().ToList().GetEnumerator();
    }

    public partial class XRPanel : XRControl { }

    public partial class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }
        public string ReportSourceUrl { get; set; } = string.Empty;
        public bool GenerateOwnPages { get; set; }
        public ParameterBindingCollection ParameterBindings { get; } = new ParameterBindingCollection();
    }

    public partial class ParameterBinding
    {
        public ParameterBinding() { }
        public ParameterBinding(string parameterName, object dataSource, string dataMember) { ParameterName = parameterName; DataSource = dataSource; DataMember = dataMember; }
        public ParameterBinding(string parameterName, DevExpress.XtraReports.Parameters.Parameter parameter) { ParameterName = parameterName; Parameter = parameter; }
        public string ParameterName { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public DevExpress.XtraReports.Parameters.Parameter Parameter { get; set; }
    }
    public partial class ParameterBindingCollection : Collection<ParameterBinding>
    {
        public void AddRange(ParameterBinding[] bindings) { foreach (var b in bindings) Add(b); }
    }

    public partial class XRRichText : XRLabel
    {
        string _rtf;
        /// <summary>The RTF as given; Text is its plain text.</summary>
        public string Rtf
        {
            get => _rtf;
            set
            {
                _rtf = value;
                using var server = new DevExpress.XtraRichEdit.RichEditDocumentServer();
                server.RtfText = value;
                base.Text = server.Text;
            }
        }
        public string Html
        {
            get { using var s = new DevExpress.XtraRichEdit.RichEditDocumentServer(); s.RtfText = _rtf; return s.HtmlText; }
            set { using var s = new DevExpress.XtraRichEdit.RichEditDocumentServer(); s.HtmlText = value; _rtf = s.RtfText; base.Text = s.Text; }
        }
        public override string Text
        {
            get => base.Text;
            set { using var s = new DevExpress.XtraRichEdit.RichEditDocumentServer(); s.Text = value; _rtf = s.RtfText; base.Text = value; }
        }
        public string SerializableRtfString
        {
            get => _rtf == null ? null : Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(_rtf));
            set
            {
                if (string.IsNullOrEmpty(value)) { Rtf = null; return; }
                try { Rtf = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(value)); }
                catch (FormatException) { Rtf = value; }
            }
        }
        public void LoadFile(string path) => Rtf = System.IO.File.ReadAllText(path);
        public void LoadFile(System.IO.Stream stream, XRRichTextStreamType streamType)
        {
            using var reader = new System.IO.StreamReader(stream);
            var text = reader.ReadToEnd();
            if (streamType == XRRichTextStreamType.HtmlText) Html = text;
            else if (streamType == XRRichTextStreamType.PlainText) Text = text;
            else Rtf = text;
        }
    }
    public enum XRRichTextStreamType { RtfText, PlainText, HtmlText, XmlText }

    public partial class XRPictureBox : XRControl
    {
        public DevExpress.XtraPrinting.Drawing.ImageSource ImageSource { get; set; }
        public Image Image { get => ImageSource?.Image; set => ImageSource = value == null ? null : new DevExpress.XtraPrinting.Drawing.ImageSource(value); }
        public string ImageUrl { get; set; } = string.Empty;
        public ImageSizeMode Sizing { get; set; }
        public ImageAlignment ImageAlignment { get; set; }
        public bool UseImageResolution { get; set; }
    }

    public partial class XRLine : XRControl
    {
        public float LineWidth { get; set; } = 1f;
        public LineDirection LineDirection { get; set; }
        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
    }

    public partial class XRPageInfo : XRLabel
    {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
        public int StartPageNumber { get; set; } = 1;
        public Band RunningBand { get; set; }
        public string Format { get => TextFormatString; set => TextFormatString = value; }
    }

    public partial class XRPageBreak : XRControl { }

    public partial class XRCheckBox : XRLabel
    {
        public CheckBoxState CheckBoxState { get; set; }
        public bool Checked { get => CheckBoxState == CheckBoxState.Checked; set => CheckBoxState = value ? CheckBoxState.Checked : CheckBoxState.Unchecked; }
    }

    public partial class XRShape : XRControl { public float LineWidth { get; set; } = 1f; public Color FillColor { get; set; } public int Angle { get; set; } public bool Stretch { get; set; } }
    public partial class XRBarCode : XRControl { public bool AutoModule { get; set; } public float Module { get; set; } = 2f; public bool ShowText { get; set; } = true; }
    public partial class XRZipCode : XRControl { }

    public partial class XRCrossBandControl : XRControl
    {
        public Band StartBand { get; set; }
        public Band EndBand { get; set; }
        public PointFloat StartPointFloat { get; set; }
        public PointFloat EndPointFloat { get; set; }
        public PointF StartPointF { get => StartPointFloat; set => StartPointFloat = value; }
        public PointF EndPointF { get => EndPointFloat; set => EndPointFloat = value; }
    }
    public partial class XRCrossBandLine : XRCrossBandControl { public float LineWidth { get; set; } = 1f; public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; } }
    public partial class XRCrossBandBox : XRCrossBandControl { }

    public partial class XRControlStyle : Component
    {
        public XRControlStyle() { }
        public string Name { get; set; }
        public DXFont Font { get; set; }
        public Color ForeColor { get; set; } = Color.Empty;
        public Color BackColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; } = 1;
        public BorderDashStyle BorderDashStyle { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
        public StylePriority StylePriority { get; } = new StylePriority();
    }

    public partial class XRControlStyleSheet : CollectionBase, IEnumerable<XRControlStyle>
    {
        public XRControlStyle this[int index] => (XRControlStyle)List[index];
        public XRControlStyle this[string name] => this.FirstOrDefault(s => s.Name == name);
        public int Add(XRControlStyle style) => List.Add(style);
        public void AddRange(XRControlStyle[] styles) { foreach (var s in styles) Add(s); }
        public void Remove(XRControlStyle style) => List.Remove(style);
        public new IEnumerator<XRControlStyle> GetEnumerator() => InnerList.Cast<XRControlStyle>().ToList().GetEnumerator();
    }

    public partial class FormattingRule : Component
    {
        public string Name { get; set; }
        public string Condition { get; set; } = string.Empty;
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public XRFormattingRuleStyle Formatting { get; } = new XRFormattingRuleStyle();
    }
    public partial class XRFormattingRuleStyle : XRControlStyle
    {
        public DefaultBoolean Visible { get; set; } = DefaultBoolean.Default;
    }
    public partial class FormattingRuleCollection : Collection<FormattingRule> { public void AddRange(FormattingRule[] rules) { foreach (var r in rules) Add(r); } }
    public partial class FormattingRuleSheet : Collection<FormattingRule> { public void AddRange(FormattingRule[] rules) { foreach (var r in rules) Add(r); } }

    public partial class CalculatedField : Component
    {
        public CalculatedField() { }
        public CalculatedField(object dataSource, string dataMember) { DataSource = dataSource; DataMember = dataMember; }
        public string Name { get; set; }
        public string DisplayName { get; set; } = string.Empty;
        public string Expression { get; set; } = string.Empty;
        public FieldType FieldType { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public CalculatedFieldScripts Scripts { get; } = new CalculatedFieldScripts();
    }
    public partial class CalculatedFieldScripts { public string OnGetValue { get; set; } = string.Empty; }
    public partial class GetValueEventArgs : EventArgs { public object Row { get; set; } public object Value { get; set; } }
    public partial class CalculatedFieldCollection : Collection<CalculatedField>
    {
        public CalculatedField this[string name] => this.FirstOrDefault(f => f.Name == name);
        public void AddRange(CalculatedField[] fields) { foreach (var f in fields) Add(f); }
    }

    public partial class GroupField
    {
        public GroupField() { }
        public GroupField(string fieldName) { FieldName = fieldName; SortOrder = XRColumnSortOrder.Ascending; }
        public GroupField(string fieldName, XRColumnSortOrder sortOrder) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; set; } = string.Empty;
        public XRColumnSortOrder SortOrder { get; set; } = XRColumnSortOrder.Ascending;
    }
    public partial class GroupFieldCollection : Collection<GroupField>
    {
        public void AddRange(GroupField[] fields) { foreach (var f in fields) Add(f); }
    }
}

namespace DevExpress.XtraReports.Expressions
{
    public partial class ExpressionBindingCollectionBase<T> : Collection<T>
    {
        public void AddRange(T[] items) { foreach (var i in items) Add(i); }
        public void AddRange(IEnumerable<T> items) { foreach (var i in items.ToList()) Add(i); }
    }
}
