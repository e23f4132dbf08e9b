// Stand-in for DevExpress (no registry serves it), written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Imitates the XtraReports band, report and parameter classes with a small text engine.
    /// CreateDocument raises the report's events, and WriteRows walks the bands in band order,
    /// writing each visible label or table row as one row of text bricks on a single page. The
    /// detail band repeats for each data row, and group headers and footers wrap each group of
    /// rows, sorted by their group fields. DataRows turns the data source, or a detail report's
    /// member of its parent's current row, into a list. CurrentRowIndex is set as rows are written
    /// and drives bindings and summaries. Unlike DevExpress, nothing is laid out, and saved layouts
    /// hold no bands.
    /// </summary>
    public enum BandKind { None, TopMargin, ReportHeader, PageHeader, GroupHeader, Detail, DetailReport, GroupFooter, ReportFooter, PageFooter, BottomMargin, SubBand }

    public abstract partial class Band : XRControl
    {
        protected Band() { SizeF = new SizeF(650, 100); }
        public abstract BandKind BandKind { get; }
        public PageBreak PageBreak { get; set; }
        public bool KeepTogetherWithDetailReports { get; set; }
        public bool Expanded { get; set; } = true;
        public SubBandCollection SubBands { get; } = new SubBandCollection();
        public override XtraReportBase Report => Parent as XtraReportBase ?? Parent?.Report;
    }

    public partial class SubBand : Band { public override BandKind BandKind => BandKind.SubBand; }
    public partial class SubBandCollection : Collection<SubBand> { public void AddRange(SubBand[] bands) { foreach (var b in bands) Add(b); } }

    public partial class DetailBand : Band
    {
        public override BandKind BandKind => BandKind.Detail;
        public GroupFieldCollection SortFields { get; } = new GroupFieldCollection();
        public MultiColumn MultiColumn { get; } = new MultiColumn();
    }
    public partial class TopMarginBand : Band { public override BandKind BandKind => BandKind.TopMargin; }
    public partial class BottomMarginBand : Band { public override BandKind BandKind => BandKind.BottomMargin; }
    public partial class ReportHeaderBand : Band { public override BandKind BandKind => BandKind.ReportHeader; }
    public partial class ReportFooterBand : Band { public override BandKind BandKind => BandKind.ReportFooter; public bool PrintAtBottom { get; set; } }
    public partial class PageBand : Band { public override BandKind BandKind => BandKind.PageHeader; public PrintOnPages PrintOn { get; set; } }
    public partial class PageHeaderBand : PageBand { public override BandKind BandKind => BandKind.PageHeader; }
    public partial class PageFooterBand : PageBand { public override BandKind BandKind => BandKind.PageFooter; }
    [Flags] public enum PrintOnPages { AllPages = 0, NotWithReportHeader = 1, NotWithReportFooter = 2 }

    public abstract partial class GroupBand : Band
    {
        public bool RepeatEveryPage { get; set; }
        public int Level { get; set; }
    }
    public partial class GroupHeaderBand : GroupBand
    {
        public override BandKind BandKind => BandKind.GroupHeader;
        public GroupFieldCollection GroupFields { get; } = new GroupFieldCollection();
        public GroupUnion GroupUnion { get; set; }
    }
    public partial class GroupFooterBand : GroupBand
    {
        public override BandKind BandKind => BandKind.GroupFooter;
        public GroupFooterUnion GroupUnion { get; set; }
        public bool PrintAtBottom { get; set; }
    }

    public partial class MultiColumn
    {
        public MultiColumnMode Mode { get; set; }
        public int ColumnCount { get; set; } = 1;
        public float ColumnWidth { get; set; }
        public float ColumnSpacing { get; set; }
        public ColumnDirection Layout { get; set; }
    }

    public partial class BandCollection : XRControlCollection, IEnumerable<Band>
    {
        public BandCollection(XtraReportBase owner) : base(owner) { }
        public new Band this[int index] => (Band)List[index];
        public Band this[BandKind kind] => this.OfType<Band>().FirstOrDefault(b => b.BandKind == kind);
        public new Band this[string name] => this.OfType<Band>().FirstOrDefault(b => b.Name == name);
        public int Add(Band band) => base.Add(band);
        public void AddRange(Band[] bands) { foreach (var b in bands) Add(b); }
        public Band GetBandByType(Type bandType) => this.OfType<Band>().FirstOrDefault(bandType.IsInstanceOfType);
        public new IEnumerator<Band> GetEnumerator() => InnerList.Cast<Band>().ToList().GetEnumerator();
    }

    public partial class ReportPrintOptions
    {
        public int DetailCountOnEmptyDataSource { get; set; } = 1;
        public bool PrintOnEmptyDataSource { get; set; } = true;
        public int DetailCount { get; set; }
    }

    /// <summary>Base of reports and detail reports: bands plus a data source.</summary>
    public abstract partial class XtraReportBase : Band
    {
        protected XtraReportBase() { Bands = new BandCollection(this); }
        public BandCollection Bands { get; }
        public override XRControlCollection Controls => Bands;
        public override XtraReportBase Report => this;
        public object DataSource { get; set; }
        public string DataMember { get; set; } = string.Empty;
        public object DataAdapter { get; set; }
        /// <summary>
        /// FilterString is stored, but DataRows never applies it, so every row of the source
        /// prints, unlike DevExpress, which filters the report's rows by this criteria string.
        /// </summary>
        public string FilterString { get; set; } = string.Empty;
        public ReportPrintOptions ReportPrintOptions { get; } = new ReportPrintOptions();
        public int CurrentRowIndex { get; protected set; } = -1;
        public int RowCount => DataRows().Count;

        /// <summary>The rows of the data source (a list, an enumerable or a single object); a detail report band without a data
        /// source of its own lists what its data member (a path from the report's data) names in the parent's current row.</summary>
        protected internal IList DataRows()
        {
            if (DataSource == null && Parent is XtraReportBase parent)
                return ToList(parent.GetCurrentColumnValue(DataMember.StartsWith(parent.DataMember + ".") ? DataMember[(parent.DataMember.Length + 1)..] : DataMember));
            var rows = ToList(DataSource);
            // A data member names a list property of the (single) data source object.
            if (!string.IsNullOrEmpty(DataMember) && rows.Count == 1 && rows[0] != null)
            {
                var member = TypeDescriptor.GetProperties(rows[0])[DataMember];
                if (member != null) rows = ToList(member.GetValue(rows[0]));
            }
            return rows;
        }

        static IList ToList(object source) => source switch
        {
            null => Array.Empty<object>(),
            Type => Array.Empty<object>(),
            string s => new object[] { s },
            IListSource ls => ls.GetList(),
            IList list => list,
            IEnumerable e => e.Cast<object>().ToList(),
            var o => new[] { o },
        };

        public object GetCurrentRow() { var rows = DataRows(); return CurrentRowIndex >= 0 && CurrentRowIndex < rows.Count ? rows[CurrentRowIndex] : null; }
        public object GetCurrentColumnValue(string columnName) => ColumnValue(GetCurrentRow(), columnName);
        static object ColumnValue(object row, string columnName)
        {
            if (row == null || string.IsNullOrEmpty(columnName)) return null;
            object value = row;
            foreach (var part in columnName.Split('.'))
            {
                if (value == null) return null;
                var prop = TypeDescriptor.GetProperties(value)[part];
                value = prop?.GetValue(value);
            }
            return value;
        }
        public T GetCurrentColumnValue<T>(string columnName) => GetCurrentColumnValue(columnName) is T t ? t : default;
        /// <summary>
        /// Always null in this stub, for any row and column, unlike DevExpress, which gives the
        /// column's value in the previous row (and GetNextColumnValue in the next row).
        /// </summary>
        public object GetPreviousColumnValue(string columnName) => null;
        public object GetNextColumnValue(string columnName) => null;

        // The rows (indexes into DataRows) of the report as printed, and of the group whose band is being written.
        List<int> _all = new List<int>(), _scope = new List<int>();

        /// <summary>Adds a row of text for each band in band order: the detail band and detail reports once for each data row,
        /// a group header and footer around each group of rows that its group fields make (rows sorted by them), and a
        /// subreport's report where it stands. A table row is one row of its cells' texts; any other label is a row of its own.</summary>
        internal void WriteRows(List<Brick> rows)
        {
            var bands = Bands.OfType<Band>().ToList();
            // A control prints unless its BeforePrint, or its PrintOnPage on the one page written (index 0 of 1), cancels.
            static bool Prints(XRControl control)
            {
                if (!control.Visible || !control.OnBeforePrint(new CancelEventArgs())) return false;
                var page = new PrintOnPageEventArgs(0, 1);
                control.OnPrintOnPage(page);
                return !page.Cancel;
            }
            void Write(params BandKind[] kinds) => WriteBands(_all, bands.Where(b => kinds.Contains(b.BandKind)).OrderBy(b => Array.IndexOf(kinds, b.BandKind)));
            void WriteBands(List<int> scope, IEnumerable<Band> list)
            {
                _scope = scope;
                foreach (var band in list)
                {
                    if (!band.Visible || !band.OnBeforePrint(new CancelEventArgs())) continue;
                    foreach (var control in band.Controls.SelectMany(c => new[] { c }.Concat(c.AllControls<XRControl>())))
                    {
                        if (control is XRTableRow row && row.Visible)
                            rows.Add(Row(row.Controls.Where(Prints).Select(TextOf)));
                        else if (control is XRLabel and not XRTableCell && Prints(control))
                            rows.Add(Row([TextOf(control)]));
                        else if (control is XRSubreport { ReportSource: { } source } && control.Visible && control.OnBeforePrint(new CancelEventArgs())
                            && source.OnBeforePrint(new CancelEventArgs()))
                            source.WriteRows(rows);
                    }
                }
            }
            var data = DataRows();
            var count = data.Count;
            if (count == 0 && DataSource == null && Parent is not XtraReportBase) count = ReportPrintOptions.DetailCountOnEmptyDataSource;
            // Group levels, outermost (highest Level) first; a level whose header has no group fields is one group of all rows.
            var levels = bands.OfType<GroupBand>().Select(b => b.Level).Distinct().OrderByDescending(l => l).ToList();
            var fields = levels.Select(l => bands.OfType<GroupHeaderBand>().Where(b => b.Level == l).SelectMany(b => b.GroupFields).ToList()).ToList();
            object Value(int row, string field) => row < data.Count ? ColumnValue(data[row], field) : null;
            string Key(int row, int depth) => string.Join("\u001f", fields.Take(depth + 1).SelectMany(f => f).Select(f => Convert.ToString(Value(row, f.FieldName))));
            // Unlike DevExpress, the sort order comes only from the group fields of group headers;
            // the detail band's SortFields are never read, and rows without a sorting group field
            // keep their data source order.
            var order = Enumerable.Range(0, count).OrderBy(r => 0);
            foreach (var field in fields.SelectMany(f => f).Where(f => f.SortOrder != XRColumnSortOrder.None))
                order = field.SortOrder == XRColumnSortOrder.Ascending ? order.ThenBy(r => Value(r, field.FieldName)) : order.ThenByDescending(r => Value(r, field.FieldName));
            _all = order.ToList();
            List<int> Group(int row, int depth) => _all.Where(r => Key(r, depth) == Key(row, depth)).ToList();
            void WriteGroups(BandKind kind, int row, IEnumerable<int> depths)
            {
                foreach (var depth in depths)
                    WriteBands(Group(row, depth), bands.OfType<GroupBand>().Where(b => b.BandKind == kind && b.Level == levels[depth]));
            }
            CurrentRowIndex = _all.FirstOrDefault();
            Write(BandKind.TopMargin, BandKind.ReportHeader, BandKind.PageHeader);
            if (_all.Count == 0) Write(BandKind.GroupHeader);
            for (var i = 0; i < _all.Count; i++)
            {
                CurrentRowIndex = _all[i];
                var first = i == 0 ? 0 : Enumerable.Range(0, levels.Count).FirstOrDefault(d => Key(_all[i], d) != Key(_all[i - 1], d), levels.Count);
                WriteGroups(BandKind.GroupHeader, _all[i], Enumerable.Range(first, levels.Count - first));
                Write(BandKind.Detail);
                foreach (var detail in bands.OfType<DetailReportBand>().Where(d => d.Visible)) detail.WriteRows(rows);
                var last = i == _all.Count - 1 ? 0 : Enumerable.Range(0, levels.Count).FirstOrDefault(d => Key(_all[i], d) != Key(_all[i + 1], d), levels.Count);
                WriteGroups(BandKind.GroupFooter, _all[i], Enumerable.Range(last, levels.Count - last).Reverse());
            }
            if (_all.Count == 0) Write(BandKind.GroupFooter);
            CurrentRowIndex = _all.LastOrDefault(count - 1);
            Write(BandKind.ReportFooter, BandKind.PageFooter, BandKind.BottomMargin);
        }

        static Brick Row(IEnumerable<string> cells)
        {
            var row = new CompositeBrick();
            row.InnerBricks.AddRange(cells.Select(c => new TextBrick { Text = c }));
            return row;
        }

        /// <summary>A label's text, or the value its Text (or Rtf) binding names: a field path such as [A].[B], or ?parameter.</summary>
        string TextOf(XRControl control)
        {
            var binding = control.ExpressionBindings.FirstOrDefault(b => b.PropertyName is "Text" or "Rtf");
            var expression = binding?.Expression?.Trim() ?? string.Empty;
            var path = control.DataBindings["Text"]?.DataMember;
            if (path == null && System.Text.RegularExpressions.Regex.IsMatch(expression, @"^\[[^\]]+\](\.\[[^\]]+\])*$"))
                path = Path(expression);
            // A summary function (sumSum([Field]), with at most one field added or taken from it) or an XRSummary of the bound
            // field sums over the rows of its group, or of the report when it runs over the report.
            const string Field = @"\[[^\]]+\](?:\.\[[^\]]+\])*";
            var sum = System.Text.RegularExpressions.Regex.Match(expression, $@"^sum(\w+)\(({Field})\)(?:\s*([+-])\s*({Field}))?$");
            var summary = (control as XRLabel)?.Summary;
            object value;
            if (sum.Success)
            {
                value = Summarize(control as XRLabel, sum.Groups[1].Value, Path(sum.Groups[2].Value), summary?.Running ?? SummaryRunning.None);
                if (sum.Groups[3].Success && value is decimal total)
                    value = total + (sum.Groups[3].Value == "-" ? -1 : 1) * (Number((control.Report ?? this).GetCurrentColumnValue(Path(sum.Groups[4].Value))) ?? 0m);
            }
            else if (path != null && summary is { Running: not SummaryRunning.None }) value = Summarize((XRLabel)control, summary.Func.ToString(), path, summary.Running);
            else if (path != null) value = (control.Report ?? this).GetCurrentColumnValue(path);
            else if (expression.StartsWith('?')) value = (RootReport as XtraReport)?.Parameters[expression[1..]]?.Value;
            else return control.Text;
            if (binding?.PropertyName == "Rtf") { using var server = new DevExpress.XtraRichEdit.RichEditDocumentServer { RtfText = value as string }; return server.Text; }
            var format = !string.IsNullOrEmpty(control.TextFormatString) ? control.TextFormatString
                : !string.IsNullOrEmpty(summary?.FormatString) && (sum.Success || summary.Running != SummaryRunning.None) ? summary.FormatString
                : control.DataBindings["Text"]?.FormatString;
            return value == null ? control.NullValueText : string.IsNullOrEmpty(format) ? Convert.ToString(value) : string.Format(format, value);
        }

        static string Path(string expression) => string.Join(".", expression.Split("].[").Select(p => p.Trim('[', ']')));

        static decimal? Number(object value) =>
            value is IConvertible && decimal.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture),
                System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : null;

        /// <summary>Sum, Count, Avg, Min or Max of a field over the rows of the group being written, or of the report, unless
        /// the label's SummaryGetResult handler gives the result.</summary>
        object Summarize(XRLabel label, string func, string path, SummaryRunning running)
        {
            var data = DataRows();
            // A Page running summary is taken over all rows of the report, since the whole
            // document is one page, unlike DevExpress, where it resets on each printed page.
            var scope = running is SummaryRunning.Report or SummaryRunning.Page ? _all : _scope;
            var values = scope.Select(r => r < data.Count ? Number(ColumnValue(data[r], path)) : null).OfType<decimal>().ToList();
            var result = new SummaryGetResultEventArgs(values);
            label?.RaiseSummaryGetResult(result);
            if (result.Handled) return result.Result;
            // Only Sum, Count, Avg, Min and Max are computed, and any other function name gives
            // the sum. DevExpress has many more summary functions, such as Median, DistinctCount
            // and Percentage, which differ from Sum.
            return func switch
            {
                "Count" => scope.Count,
                "Avg" => values.Count == 0 ? null : values.Average(),
                "Min" => values.Count == 0 ? null : values.Min(),
                "Max" => values.Count == 0 ? null : values.Max(),
                _ => values.Sum(),
            };
        }
    }

    public partial class DetailReportBand : XtraReportBase
    {
        public override BandKind BandKind => BandKind.DetailReport;
        public int Level { get; set; }
    }

    public partial class XtraReportScripts : XRControlScripts
    {
        public string OnDataSourceDemanded { get; set; } = string.Empty;
        public string OnParametersRequestSubmit { get; set; } = string.Empty;
    }

    /// <summary>A report: bands, parameters, page settings and data; CreateDocument makes one page of its bands' text rows (no report engine).</summary>
    public partial class XtraReport : XtraReportBase, IDisposable
    {
        PrintingSystemBase _ps;

        public XtraReport() { }
        public XtraReport(IContainer container) : this() { container?.Add(this); }

        public override BandKind BandKind => BandKind.None;
        public override XtraReport RootReport => MasterReport?.RootReport ?? this;
        public XtraReport MasterReport { get; set; }
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public bool RequestParameters { get; set; } = true;
        public CalculatedFieldCollection CalculatedFields { get; } = new CalculatedFieldCollection();
        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();
        public string StyleSheetPath { get; set; } = string.Empty;
        public FormattingRuleSheet FormattingRuleSheet { get; } = new FormattingRuleSheet();
        public ComponentStorageCollection ComponentStorage { get; } = new ComponentStorageCollection();
        public ObservableCollection<object> ObjectStorage { get; } = new ObservableCollection<object>();
        public string DisplayName { get; set; } = string.Empty;
        public string Version { get; set; } = string.Empty;
        public string ScriptsSource { get; set; } = string.Empty;
        public string ScriptReferencesString { get; set; } = string.Empty;
        public ReportUnit ReportUnit { get; set; } = ReportUnit.HundredthsOfAnInch;
        public DXPaperKind PaperKind { get; set; } = DXPaperKind.Letter;
        public string PaperName { get; set; } = string.Empty;
        public bool Landscape { get; set; }
        public DXMargins Margins { get; set; } = new DXMargins(100, 100, 100, 100);
        public int PageWidth { get; set; } = 850;
        public int PageHeight { get; set; } = 1100;
        public float PageWidthF { get => PageWidth; set => PageWidth = (int)value; }
        public float PageHeightF { get => PageHeight; set => PageHeight = (int)value; }
        public Size PageSize { get => new Size(PageWidth, PageHeight); set { PageWidth = value.Width; PageHeight = value.Height; } }
        public bool RollPaper { get; set; }
        public bool ShowPrintMarginsWarning { get; set; } = true;
        public bool ShowPrintStatusDialog { get; set; } = true;
        public bool ShowPreviewMarginLines { get; set; } = true;
        public bool DrawGrid { get; set; } = true;
        public bool DrawWatermark { get; set; }
        public float SnapGridSize { get; set; } = 12.5f;
        public Watermark Watermark => PrintingSystem.Watermark;
        public ExportOptions ExportOptions => PrintingSystem.ExportOptions;
        public PrintingSystemBase PrintingSystem => _ps ??= new PrintingSystem();
        public PageList Pages => PrintingSystem.Pages;
        public IDictionary<string, string> Extensions { get; } = new Dictionary<string, string>();

        public event EventHandler DataSourceDemanded;
        public event EventHandler<ParametersRequestEventArgs> ParametersRequestBeforeShow;
        public event EventHandler<ParametersRequestEventArgs> ParametersRequestSubmit;
        public event EventHandler<ParametersRequestValueChangedEventArgs> ParametersRequestValueChanged;

        /// <summary>Runs the report's events in order (data source, BeforePrint of the report, then of each band and label as it is written,
        /// and PrintOnPage of each label after its BeforePrint)
        /// and makes one page of the bands' text rows; nothing is laid out.</summary>
        public void CreateDocument() => CreateDocument(false);
        /// <summary>
        /// buildPagesInBackground is ignored, and pages are always built at once on the calling
        /// thread, unlike DevExpress, which can build them in the background. Each call clears the
        /// printing system's pages and adds the one text page again.
        /// </summary>
        public void CreateDocument(bool buildPagesInBackground)
        {
            _created = true;
            DataSourceDemanded?.Invoke(this, EventArgs.Empty);
            PrintingSystem.RaiseStartPrint();
            var page = new Page { PaperKind = PaperKind, Landscape = Landscape, Margins = Margins };
            if (OnBeforePrint(new CancelEventArgs())) WriteRows(page.InnerBricks);
            PrintingSystem.ClearContent();
            PrintingSystem.Pages.Add(page);
            PrintingSystem.Document.Name = string.IsNullOrEmpty(DisplayName) ? Name ?? "Document" : DisplayName;
            PrintingSystem.RaiseAfterBuildPages();
        }
        /// <summary>
        /// Runs CreateDocument synchronously and ignores the token, so the returned task is already
        /// complete and cannot be cancelled, unlike DevExpress, which creates the document
        /// asynchronously.
        /// </summary>
        public Task CreateDocumentAsync(CancellationToken token = default) { CreateDocument(); return Task.CompletedTask; }

        public void ModifyDocument(Action<IDocumentModifier> callback) => callback(PrintingSystem);

        public void ExportToPdf(string path) { EnsureDocument(); PrintingSystem.ExportToPdf(path, ExportOptions.Pdf); }
        public void ExportToPdf(string path, PdfExportOptions options) { EnsureDocument(); PrintingSystem.ExportToPdf(path, options); }
        public void ExportToPdf(Stream stream) { EnsureDocument(); PrintingSystem.ExportToPdf(stream, ExportOptions.Pdf); }
        public void ExportToPdf(Stream stream, PdfExportOptions options) { EnsureDocument(); PrintingSystem.ExportToPdf(stream, options); }
        /// <summary>
        /// The token is ignored and the export runs synchronously before a completed task is
        /// returned, unlike DevExpress, where the export is asynchronous and can be cancelled.
        /// </summary>
        public Task ExportToPdfAsync(string path, PdfExportOptions options = null, CancellationToken token = default) { ExportToPdf(path, options ?? ExportOptions.Pdf); return Task.CompletedTask; }
        public Task ExportToPdfAsync(Stream stream, PdfExportOptions options = null, CancellationToken token = default) { ExportToPdf(stream, options ?? ExportOptions.Pdf); return Task.CompletedTask; }
        public void ExportToXlsx(string path) { EnsureDocument(); PrintingSystem.ExportToXlsx(path); }
        public void ExportToXlsx(string path, XlsxExportOptions options) { EnsureDocument(); PrintingSystem.ExportToXlsx(path, options); }
        public void ExportToXlsx(Stream stream) { EnsureDocument(); PrintingSystem.ExportToXlsx(stream); }
        public void ExportToXlsx(Stream stream, XlsxExportOptions options) { EnsureDocument(); PrintingSystem.ExportToXlsx(stream, options); }
        public Task ExportToXlsxAsync(Stream stream, XlsxExportOptions options = null, CancellationToken token = default) { ExportToXlsx(stream, options); return Task.CompletedTask; }
        public Task ExportToXlsxAsync(string path, XlsxExportOptions options = null, CancellationToken token = default) { ExportToXlsx(path, options); return Task.CompletedTask; }

        bool _created;
        void EnsureDocument() { if (!_created) CreateDocument(); }

        /// <summary>Saves the report's name, display name, page settings and parameters as XML (not the bands).</summary>
        public void SaveLayoutToXml(string fileName) { using var fs = File.Create(fileName); SaveLayoutToXml(fs); }
        /// <summary>
        /// Only the report's name, display name, orientation, paper kind, version, parameter
        /// definitions and an SQL data source's name and connection name are written. Parameter
        /// values and all bands and controls are left out, unlike a DevExpress layout file.
        /// </summary>
        public void SaveLayoutToXml(Stream stream) => LayoutXml().Save(stream);
        public void SaveLayout(string fileName) => SaveLayoutToXml(fileName);
        public void SaveLayout(Stream stream) => SaveLayoutToXml(stream);

        public void LoadLayoutFromXml(string fileName) { using var fs = File.OpenRead(fileName); LoadLayoutFromXml(fs); }
        /// <summary>
        /// Malformed XML or badly formatted values are swallowed here and leave the report partly
        /// loaded or unchanged, unlike DevExpress, which reports an invalid layout by throwing.
        /// </summary>
        public void LoadLayoutFromXml(Stream stream) { try { ReadLayout(XDocument.Load(stream)); } catch (Exception e) when (e is System.Xml.XmlException or FormatException) { } }
        public void LoadLayout(string fileName) => LoadLayoutFromXml(fileName);
        public void LoadLayout(Stream stream) => LoadLayoutFromXml(stream);

        public static XtraReport FromStream(Stream stream) => FromStream(stream, true);
        /// <summary>
        /// loadState is ignored, and only the attributes that ReadLayout knows are restored, unlike
        /// DevExpress, which rebuilds the report's bands and controls from the layout.
        /// </summary>
        public static XtraReport FromStream(Stream stream, bool loadState) { var r = new XtraReport(); r.LoadLayoutFromXml(stream); return r; }
        public static XtraReport FromXmlStream(Stream stream) => FromStream(stream, true);
        public static XtraReport FromFile(string path) => FromFile(path, true);
        public static XtraReport FromFile(string path, bool loadState) { using var fs = File.OpenRead(path); return FromStream(fs, loadState); }
        public static XtraReport FromXmlFile(string path) => FromFile(path, true);

        XDocument LayoutXml() => new XDocument(new XElement("XtraReportsLayoutSerializer",
            new XAttribute("Name", Name ?? string.Empty), new XAttribute("DisplayName", DisplayName ?? string.Empty),
            new XAttribute("Landscape", Landscape), new XAttribute("PaperKind", PaperKind), new XAttribute("Version", Version ?? string.Empty),
            new XElement("Parameters", Parameters.Select(p => new XElement("Item", new XAttribute("Name", p.Name ?? string.Empty),
                new XAttribute("Description", p.Description ?? string.Empty), new XAttribute("Type", p.Type?.FullName ?? string.Empty),
                new XAttribute("Visible", p.Visible), new XAttribute("MultiValue", p.MultiValue), new XAttribute("AllowNull", p.AllowNull)))),
            DataSource is DevExpress.DataAccess.Sql.SqlDataSource sql
                ? new XElement("SqlDataSource", new XAttribute("Name", sql.Name ?? string.Empty), new XAttribute("ConnectionName", sql.ConnectionName ?? string.Empty))
                : null));

        void ReadLayout(XDocument doc)
        {
            var root = doc.Root;
            if (root == null) return;
            Name = (string)root.Attribute("Name") ?? Name;
            DisplayName = (string)root.Attribute("DisplayName") ?? DisplayName;
            if (bool.TryParse((string)root.Attribute("Landscape"), out var l)) Landscape = l;
            if (Enum.TryParse<DXPaperKind>((string)root.Attribute("PaperKind"), out var pk)) PaperKind = pk;
            // The data source is rebuilt from its name and connection name only, with no queries,
            // unlike DevExpress, which restores the full data source definition from the layout.
            if (root.Element("SqlDataSource") is { } sqlElement)
                DataSource = new DevExpress.DataAccess.Sql.SqlDataSource((string)sqlElement.Attribute("ConnectionName")) { Name = (string)sqlElement.Attribute("Name") };
            // A layout saved by the designer keeps its data sources in the component storage.
            else if (root.Element("ComponentStorage")?.Elements().FirstOrDefault(e => ((string)e.Attribute("ObjectType") ?? string.Empty).StartsWith("DevExpress.DataAccess.Sql.SqlDataSource", StringComparison.Ordinal)) is { } stored)
                DataSource = new DevExpress.DataAccess.Sql.SqlDataSource { Name = (string)stored.Attribute("Name") };
            foreach (var item in root.Element("Parameters")?.Elements().Where(e => e.Attribute("Name") != null) ?? Enumerable.Empty<XElement>())
            {
                var name = (string)item.Attribute("Name");
                // A parameter whose name is already in Parameters is skipped, so loading a layout
                // never replaces or duplicates an existing parameter.
                if (Parameters[name] != null) continue;
                Parameters.Add(new Parameter
                {
                    Name = name,
                    Description = (string)item.Attribute("Description"),
                    Type = Type.GetType((string)item.Attribute("Type") ?? string.Empty) ?? typeof(string),
                    Visible = (bool?)item.Attribute("Visible") ?? true,
                    MultiValue = (bool?)item.Attribute("MultiValue") ?? false,
                    AllowNull = (bool?)item.Attribute("AllowNull") ?? false,
                });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _ps?.Dispose();
            base.Dispose(disposing);
        }
    }

    public partial class ParametersRequestEventArgs : EventArgs
    {
        public ParametersRequestEventArgs(ParameterInfo[] parametersInformation) { ParametersInformation = parametersInformation; }
        public ParameterInfo[] ParametersInformation { get; }
    }
    public partial class ParametersRequestValueChangedEventArgs : ParametersRequestEventArgs
    {
        public ParametersRequestValueChangedEventArgs(ParameterInfo[] info, ParameterInfo changed) : base(info) { ChangedParameterInfo = changed; }
        public ParameterInfo ChangedParameterInfo { get; }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    /// <summary>A report parameter: a name, a type and a value.</summary>
    public partial class Parameter : Component
    {
        public Parameter() { }
        public string Name { get; set; }
        public string Description { get; set; } = string.Empty;
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
        public bool AllowNull { get; set; }
        public bool MultiValue { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool SelectAllValues { get; set; }
        public ValueSourceSettings ValueSourceSettings { get; set; }
        public ValueSourceSettings LookUpSettings { get => ValueSourceSettings; set => ValueSourceSettings = value; }
        public ExpressionBindingCollectionForParameters ExpressionBindings { get; } = new ExpressionBindingCollectionForParameters();
        public override string ToString() => Name;
    }
    public partial class ExpressionBindingCollectionForParameters : System.Collections.ObjectModel.Collection<DevExpress.XtraReports.UI.ExpressionBinding> { }

    public abstract partial class ValueSourceSettings { }
    public partial class LookUpValue
    {
        public LookUpValue() { }
        public LookUpValue(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }
    public partial class StaticListLookUpSettings : ValueSourceSettings
    {
        public System.Collections.ObjectModel.Collection<LookUpValue> LookUpValues { get; } = new System.Collections.ObjectModel.Collection<LookUpValue>();
    }
    public partial class DynamicListLookUpSettings : ValueSourceSettings
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
        public string FilterString { get; set; }
    }
    public partial class RangeParametersSettings : ValueSourceSettings { }

    public partial class ParameterCollection : System.Collections.ObjectModel.Collection<Parameter>
    {
        public Parameter this[string parameterName] => this.FirstOrDefault(p => p.Name == parameterName);
        public void AddRange(Parameter[] parameters) { foreach (var p in parameters) Add(p); }
        public Parameter GetByName(string name) => this[name];
    }

    public partial class ParameterInfo
    {
        public ParameterInfo(Parameter parameter) { Parameter = parameter; }
        public Parameter Parameter { get; }
        public object Editor { get; set; }
    }
}

namespace DevExpress.XtraReports.UI
{
    public partial class ComponentStorageCollection : Collection<IComponent>
    {
        public void AddRange(IComponent[] components) { foreach (var c in components) Add(c); }
    }
}
