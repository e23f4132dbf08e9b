// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Charts (control, model and the report's XRChart), scheduler, pivot grid, map, spreadsheet and rich-edit controls, items view,
// flyout panel, print preview / report designer entry points, PDF viewer. Values are kept; no drawing and no engines.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ScaleType { Qualitative, Numerical, DateTime, Auto, TimeSpan }
    public enum DateTimeGridAlignment { Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year }
    public enum FillMode { Empty, Solid, Gradient, Hatch }
    public enum SortingMode { None, Ascending, Descending }
    public enum SeriesPointKey { Argument, Value_1, Value_2, Value_3, Value_4 }
    public enum RangeBarLabelKind { OneLabel, TwoLabels, MaxValueLabel, MinValueLabel }
    public enum ResolveOverlappingMode { Default, None, HideOverlapped, JustifyAroundPoint, JustifyAllAroundPoint }
    public enum BarSeriesLabelPosition { Auto, Center, Top, InsideEnd, InsideBase }
    public enum LegendAlignmentHorizontal { Left, LeftOutside, Center, Right, RightOutside }
    public enum AxisAlignment { Near, Far, Zero }

    public class ResolveOverlappingOptions { public bool AllowHide { get; set; } = true; }
    public class AxisLabel
    {
        public string TextPattern { get; set; }
        public int MaxLineCount { get; set; }
        public int MaxWidth { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public bool Visible { get; set; } = true;
        public ResolveOverlappingOptions ResolveOverlappingOptions { get; } = new ResolveOverlappingOptions();
    }
    public class ScaleOptions
    {
        public bool AutoGrid { get; set; } = true;
        public DateTimeGridAlignment GridAlignment { get; set; }
        public double GridSpacing { get; set; } = 1;
    }
    public class GridLines { public Color Color { get; set; } public bool Visible { get; set; } = true; }
    public class WholeRange
    {
        public bool AutoSideMargins { get; set; } = true;
        public double StartSideMargin { get; set; }
        public double EndSideMargin { get; set; }
    }
    public class AxisBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public string Name { get; set; }
        public int AxisID { get; set; }
        public AxisLabel Label { get; } = new AxisLabel();
        public ScaleOptions DateTimeScaleOptions { get; } = new ScaleOptions();
        public ScaleOptions NumericScaleOptions { get; } = new ScaleOptions();
        public GridLines GridLines { get; } = new GridLines();
        public WholeRange WholeRange { get; } = new WholeRange();
        public AxisAlignment Alignment { get; set; }
        public bool Reverse { get; set; }
        public bool Visible { get; set; } = true;
        public DefaultBoolean Visibility { get; set; }
        public string VisibleInPanesSerializable { get; set; }
    }
    public class AxisX : AxisBase { }
    public class AxisY : AxisBase { }
    public class SecondaryAxisX : AxisX
    {
        public SecondaryAxisX() { }
    }
    public class SecondaryAxisXCollection : List<SecondaryAxisX> { public void AddRange(SecondaryAxisX[] axes) => base.AddRange(axes); }

    public class Diagram : ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
    public class XYDiagram : Diagram
    {
        public AxisX AxisX { get; } = new AxisX();
        public AxisY AxisY { get; } = new AxisY();
        public SecondaryAxisXCollection SecondaryAxesX { get; } = new SecondaryAxisXCollection();
        public XYDiagramPane DefaultPane { get; } = new XYDiagramPane();
        public RectangleIndents Margins { get; } = new RectangleIndents();
        public int LabelsResolveOverlappingMinIndent { get; set; }
    }
    public class XYDiagramPane { public DefaultBoolean EnableAxisXScrolling { get; set; } public DefaultBoolean EnableAxisYScrolling { get; set; } public DefaultBoolean EnableAxisXZooming { get; set; } public DefaultBoolean EnableAxisYZooming { get; set; } }
    public class RectangleIndents { public int Left { get; set; } public int Top { get; set; } public int Right { get; set; } public int Bottom { get; set; } }
    public class GanttDiagram : XYDiagram { }

    public class FillStyle { public FillMode FillMode { get; set; } }
    public class SeriesViewBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public Color Color { get; set; }
        public FillStyle FillStyle { get; } = new FillStyle();
        public string AxisXName { get; set; }
    }
    public class BarSeriesView : SeriesViewBase { public double BarWidth { get; set; } = 0.6; }
    public class SideBySideBarSeriesView : BarSeriesView { }
    public class StackedBarSeriesView : BarSeriesView { }
    public class LineSeriesView : SeriesViewBase { public DefaultBoolean MarkerVisibility { get; set; } }
    public class RangeBarSeriesView : BarSeriesView
    {
        public DefaultBoolean MaxValueMarkerVisibility { get; set; }
        public DefaultBoolean MinValueMarkerVisibility { get; set; }
    }
    public class GanttSeriesView : RangeBarSeriesView { }
    public class OverlappedGanttSeriesView : GanttSeriesView { }

    public class SeriesLabelBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public string TextPattern { get; set; }
        public ResolveOverlappingMode ResolveOverlappingMode { get; set; }
        public bool Visible { get; set; } = true;
    }
    public class BarSeriesLabel : SeriesLabelBase { public BarSeriesLabelPosition Position { get; set; } }
    public class SideBySideBarSeriesLabel : BarSeriesLabel { }
    public class StackedBarSeriesLabel : BarSeriesLabel { }
    public class RangeBarSeriesLabel : SeriesLabelBase { public RangeBarLabelKind Kind { get; set; } }

    public class SeriesPoint
    {
        public SeriesPoint() { }
        public object Argument { get; set; }
        public object Tag { get; set; }
    }

    public class Series : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public Series() { }
        public string Name { get; set; }
        public object DataSource { get; set; }
        public string ArgumentDataMember { get; set; }
        public string ValueDataMembersSerializable { get; set; }
        public SeriesViewBase View { get; set; } = new SideBySideBarSeriesView();
        public SeriesLabelBase Label { get; set; } = new SideBySideBarSeriesLabel();
        public DefaultBoolean LabelsVisibility { get; set; }
        public DefaultBoolean CrosshairLabelVisibility { get; set; }
        public string LegendName { get; set; }
        public string LegendTextPattern { get; set; }
        public int SeriesID { get; set; }
        public SortingMode SeriesPointsSorting { get; set; }
        public SeriesPointKey SeriesPointsSortingKey { get; set; }
        public ScaleType ValueScaleType { get; set; }
        public bool ShowInLegend { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
    }
    public class SeriesCollection : List<Series>
    {
        public Series this[string name] => Find(s => s.Name == name);
    }

    public class Legend
    {
        public string Name { get; set; }
        public int LegendID { get; set; }
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
        public DefaultBoolean Visibility { get; set; }
        public bool Visible { get; set; } = true;
    }
    public class CrosshairOptions
    {
        public bool ShowArgumentLine { get; set; } = true;
        public bool ShowCrosshairLabels { get; set; } = true;
        public bool ShowValueLabels { get; set; }
        public bool ShowValueLine { get; set; }
    }

    public class CustomDrawSeriesPointEventArgs : EventArgs
    {
        public Series Series { get; set; }
        public SeriesPoint SeriesPoint { get; set; }
        public string LabelText { get; set; }
    }
    public delegate void CustomDrawSeriesPointEventHandler(object sender, CustomDrawSeriesPointEventArgs e);
    public class CustomDrawAxisLabelEventArgs : EventArgs
    {
        public AxisLabelItem Item { get; } = new AxisLabelItem();
    }
    public class AxisLabelItem { public AxisBase Axis { get; set; } public string Text { get; set; } public object AxisValue { get; set; } }
    public delegate void CustomDrawAxisLabelEventHandler(object sender, CustomDrawAxisLabelEventArgs e);

    public class ChartControl : Control, ISupportInitialize, DevExpress.XtraPrinting.IPrintable
    {
        public Diagram Diagram { get; set; } = new XYDiagram();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); if (value != null) Series.AddRange(value); } }
        public Legend Legend { get; } = new Legend();
        public CrosshairOptions CrosshairOptions { get; } = new CrosshairOptions();
        public DefaultBoolean ToolTipEnabled { get; set; }
        public object DataSource { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.XtraCharts;
    public partial class XRChart : XRControl
    {
        public Diagram Diagram { get; set; } = new XYDiagram();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); if (value != null) Series.AddRange(value); } }
        public Series SeriesTemplate { get; } = new Series();
        public Legend Legend { get; } = new Legend();
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        /// <summary>
        /// Neither event is ever raised here, because nothing is drawn. DevExpress raises them
        /// while painting each point and axis label, so handlers attached by callers never run in
        /// this stub.
        /// </summary>
        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;
        public event CustomDrawAxisLabelEventHandler CustomDrawAxisLabel;
    }
}

namespace DevExpress.XtraScheduler
{
    public enum SchedulerViewType { Day, Week, Month, Timeline, WorkWeek, Gantt, FullWeek, Year, Agenda }
    public enum UsedAppointmentType { None, All, Recurring, NonRecurring, Custom }
    public enum AllowDisplayAppointmentForm { Auto, Never, Always }
    public enum FieldValueType { Object, Integer, Decimal, DateTime, String, Boolean, Double }

    public class ActiveViewChangingEventArgs : EventArgs
    {
        public ActiveViewChangingEventArgs(SchedulerViewBase oldView, SchedulerViewBase newView) { OldView = oldView; NewView = newView; }
        public SchedulerViewBase OldView { get; }
        public SchedulerViewBase NewView { get; }
        public bool Cancel { get; set; }
    }
    public delegate void ActiveViewChangingEventHandler(object sender, ActiveViewChangingEventArgs e);

    public class TimeScale
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
    }
    public class TimeScaleYear : TimeScale { }
    public class TimeScaleQuarter : TimeScale { }
    public class TimeScaleMonth : TimeScale { }
    public class TimeScaleWeek : TimeScale { }
    public class TimeScaleDay : TimeScale { }
    public class TimeScaleHour : TimeScale { }
    public class TimeScale15Minutes : TimeScale { }
    public class TimeScaleCollection : List<TimeScale> { }
    public class TimeRuler { public string Caption { get; set; } public bool Visible { get; set; } = true; }
    public class TimeRulerCollection : List<TimeRuler> { }
    public class SchedulerColorSchema
    {
        public SchedulerColorSchema() { }
        public Color Cell { get; set; }
        public Color CellLight { get; set; }
        public Color CellBorder { get; set; }
        public Color CellLightBorder { get; set; }
        public Color CellBorderDark { get; set; }
        public Color CellLightBorderDark { get; set; }
    }
    public class SchedulerColorSchemaCollection : List<SchedulerColorSchema> { public void AddRange(SchedulerColorSchema[] items) => base.AddRange(items); }

    public class AppointmentDisplayOptions { public bool ShowRecurrence { get; set; } = true; public bool ShowReminder { get; set; } = true; }
    public class SchedulerViewAppearance
    {
        public AppearanceObject Appointment { get; } = new AppearanceObject();
        public AppearanceObject ResourceHeaderCaption { get; } = new AppearanceObject();
    }
    public class SchedulerViewBase
    {
        public SchedulerViewAppearance Appearance { get; } = new SchedulerViewAppearance();
        public AppointmentDisplayOptions AppointmentDisplayOptions { get; } = new AppointmentDisplayOptions();
        public int ResourcesPerPage { get; set; }
        public bool Enabled { get; set; } = true;
        public SchedulerViewType Type { get; protected set; }
    }
    public class DayView : SchedulerViewBase { public TimeRulerCollection TimeRulers { get; } = new TimeRulerCollection(); }
    public class WorkWeekView : DayView { }
    public class WeekView : SchedulerViewBase { }
    public class MonthView : SchedulerViewBase { }
    public class YearView : SchedulerViewBase { public bool UseOptimizedScrolling { get; set; } = true; }
    public class TimelineView : SchedulerViewBase { public TimeScaleCollection Scales { get; } = new TimeScaleCollection(); }
    public class GanttView : TimelineView { public GanttView() { Type = SchedulerViewType.Gantt; } }
    public class SchedulerViewRepository
    {
        public DayView DayView { get; } = new DayView();
        public WorkWeekView WorkWeekView { get; } = new WorkWeekView();
        public WeekView WeekView { get; } = new WeekView();
        public MonthView MonthView { get; } = new MonthView();
        public YearView YearView { get; } = new YearView();
        public TimelineView TimelineView { get; } = new TimelineView();
        public GanttView GanttView { get; } = new GanttView();
    }

    public class SchedulerOptionsBehavior { public bool ShowRemindersForm { get; set; } = true; }
    public class SchedulerOptionsCustomization
    {
        public UsedAppointmentType AllowAppointmentCopy { get; set; }
        public UsedAppointmentType AllowAppointmentCreate { get; set; }
        public UsedAppointmentType AllowAppointmentDelete { get; set; }
        public UsedAppointmentType AllowAppointmentDrag { get; set; }
        public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; }
        public UsedAppointmentType AllowAppointmentEdit { get; set; }
        public UsedAppointmentType AllowAppointmentResize { get; set; }
        public UsedAppointmentType AllowInplaceEditor { get; set; }
        public bool AllowAppointmentMultiSelect { get; set; } = true;
        public AllowDisplayAppointmentForm AllowDisplayAppointmentForm { get; set; }
    }
    public class ResourceHeaderOptions { public int Height { get; set; } public bool RotateCaption { get; set; } = true; }
    public class SchedulerOptionsView { public bool HideSelection { get; set; } public ResourceHeaderOptions ResourceHeaders { get; } = new ResourceHeaderOptions(); }

    public class SchedulerControl : Control, ISupportInitialize
    {
        private SchedulerViewType _type = SchedulerViewType.Day;
        private readonly Dictionary<Type, object> _services = new();
        /// <summary>
        /// Only the header caption service is registered, so GetService gives null for any other
        /// type unless AddService stored it. DevExpress's control supplies many built-in services.
        /// </summary>
        public SchedulerControl() { _services[typeof(DevExpress.XtraScheduler.Services.IHeaderCaptionService)] = new DevExpress.XtraScheduler.Services.HeaderCaptionService(); }
        public SchedulerViewRepository Views { get; } = new SchedulerViewRepository();
        public SchedulerViewType ActiveViewType
        {
            get => _type;
            // Raises ActiveViewChanging with the current and target views and keeps the old type
            // if a handler sets Cancel. No change event follows, whereas DevExpress also raises
            // ActiveViewChanged.
            set { if (_type == value) return; var args = new ActiveViewChangingEventArgs(ActiveView, ViewOf(value)); ActiveViewChanging?.Invoke(this, args); if (!args.Cancel) _type = value; }
        }
        public SchedulerViewBase ActiveView => ViewOf(_type);
        /// <summary>
        /// FullWeek and Agenda fall through to the day view here, while DevExpress has views of
        /// their own for them. Only GanttView sets Type, so every other view reports Day as its
        /// Type.
        /// </summary>
        private SchedulerViewBase ViewOf(SchedulerViewType t) => t switch
        {
            SchedulerViewType.Gantt => Views.GanttView, SchedulerViewType.Timeline => Views.TimelineView, SchedulerViewType.Year => Views.YearView,
            SchedulerViewType.Month => Views.MonthView, SchedulerViewType.Week => Views.WeekView, SchedulerViewType.WorkWeek => Views.WorkWeekView, _ => Views.DayView,
        };
        public SchedulerViewAppearance Appearance { get; } = new SchedulerViewAppearance();
        public SchedulerStorage DataStorage { get; set; }
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public SchedulerOptionsBehavior OptionsBehavior { get; } = new SchedulerOptionsBehavior();
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public SchedulerOptionsView OptionsView { get; } = new SchedulerOptionsView();
        public SchedulerColorSchemaCollection ResourceColorSchemas { get; } = new SchedulerColorSchemaCollection();
        public DateTime Start { get; set; } = DateTime.Today;
        public T GetService<T>() where T : class => _services.TryGetValue(typeof(T), out var s) ? (T)s : null;
        public void AddService(Type serviceType, object service) => _services[serviceType] = service;
        public void RemoveService(Type serviceType) => _services.Remove(serviceType);
        public void BeginInit() { }
        public void EndInit() { }
        public event ActiveViewChangingEventHandler ActiveViewChanging;
    }
    public class AppointmentMappingInfo
    {
        public string AppointmentId { get; set; }
        public string Start { get; set; }
        public string End { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public string ResourceId { get; set; }
        public string PercentComplete { get; set; }
        public string Type { get; set; }
    }
    public class ResourceMappingInfo { public string Id { get; set; } public string Caption { get; set; } public string Image { get; set; } }
    public class ResourceCustomFieldMapping
    {
        public ResourceCustomFieldMapping() { }
        public ResourceCustomFieldMapping(string name, string member) { Name = name; Member = member; }
        public ResourceCustomFieldMapping(string name, string member, FieldValueType valueType) : this(name, member) { ValueType = valueType; }
        public string Name { get; set; }
        public string Member { get; set; }
        public FieldValueType ValueType { get; set; }
    }
    public class CustomFieldMappingCollection<T> : List<T> { }
    public class AppointmentStorage
    {
        public object DataSource { get; set; }
        public AppointmentMappingInfo Mappings { get; } = new AppointmentMappingInfo();
    }
    public class ResourceStorage
    {
        public object DataSource { get; set; }
        public ResourceMappingInfo Mappings { get; } = new ResourceMappingInfo();
        public CustomFieldMappingCollection<ResourceCustomFieldMapping> CustomFieldMappings { get; } = new CustomFieldMappingCollection<ResourceCustomFieldMapping>();
    }
    public class SchedulerStorage : Component, ISupportInitialize
    {
        public SchedulerStorage() { }
        public SchedulerStorage(IContainer container) { container?.Add(this); }
        public AppointmentStorage Appointments { get; } = new AppointmentStorage();
        public ResourceStorage Resources { get; } = new ResourceStorage();
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// RefreshData, BeginUpdate and EndUpdate do nothing, and no data is pulled from the mapped
        /// sources.
        /// </summary>
        public void RefreshData() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }
}

namespace DevExpress.XtraScheduler.Services
{
    public interface IHeaderCaptionService
    {
        string GetDayColumnHeaderCaption(DevExpress.XtraScheduler.Drawing.DayHeader header);
        string GetTimeScaleHeaderCaption(DevExpress.XtraScheduler.Drawing.TimeScaleHeader header);
    }
    public class HeaderCaptionService : IHeaderCaptionService
    {
        public virtual string GetDayColumnHeaderCaption(DevExpress.XtraScheduler.Drawing.DayHeader header) => null;
        public virtual string GetTimeScaleHeaderCaption(DevExpress.XtraScheduler.Drawing.TimeScaleHeader header) => null;
    }
    public class HeaderCaptionServiceWrapper : IHeaderCaptionService
    {
        private readonly IHeaderCaptionService _service;
        public HeaderCaptionServiceWrapper(IHeaderCaptionService service) { _service = service; }
        public virtual string GetDayColumnHeaderCaption(DevExpress.XtraScheduler.Drawing.DayHeader header) => _service?.GetDayColumnHeaderCaption(header);
        public virtual string GetTimeScaleHeaderCaption(DevExpress.XtraScheduler.Drawing.TimeScaleHeader header) => _service?.GetTimeScaleHeaderCaption(header);
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    public class SchedulerHeader
    {
        public (DateTime Start, DateTime End) Interval { get; set; }
        public string Caption { get; set; }
    }
    public class TimeScaleHeader : SchedulerHeader
    {
        public DevExpress.XtraScheduler.TimeScale Scale { get; set; }
    }
    public class DayHeader : SchedulerHeader { }
}

namespace DevExpress.XtraScheduler.Localization { internal static class Placeholder { } }

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotExportArea { Header, Row, Column, Data }
    public enum PivotGridValueType { Value, Total, GrandTotal, CustomTotal }

    public class PivotGridFieldOptions { public bool ShowTotals { get; set; } = true; public bool ShowGrandTotal { get; set; } = true; public bool AllowSort { get; set; } = true; public bool ShowValues { get; set; } = true; }
    public class PivotGridField
    {
        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; Area = area; }
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public PivotArea Area { get; set; }
        public int AreaIndex { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; } = 100;
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public PivotGridFieldOptions Options { get; } = new PivotGridFieldOptions();
        /// <summary>
        /// Returns plain ToString text and ignores CellFormat, unlike DevExpress, which formats the
        /// value by the field's settings.
        /// </summary>
        public string GetValueText(object value) => value?.ToString() ?? string.Empty;
    }
    public class PivotGridFieldCollection : List<PivotGridField>
    {
        public void AddRange(PivotGridField[] fields) => base.AddRange(fields);
        public PivotGridField Add(string fieldName, PivotArea area) { var f = new PivotGridField(fieldName, area); Add(f); return f; }
    }
    public class PivotDrillDownDataRow
    {
        private readonly object _row;
        /// <summary>
        /// No constructor assigns the row, so both indexers always give null here. In DevExpress
        /// they return the field's value in the underlying record.
        /// </summary>
        public object this[PivotGridField field] => _row == null || field == null ? null : TypeDescriptor.GetProperties(_row)[field.FieldName]?.GetValue(_row);
        public object this[string fieldName] => _row == null ? null : TypeDescriptor.GetProperties(_row)[fieldName]?.GetValue(_row);
    }
    public class PivotDrillDownDataSource : IEnumerable<PivotDrillDownDataRow>
    {
        private readonly List<PivotDrillDownDataRow> _rows;
        public PivotDrillDownDataSource(IEnumerable<PivotDrillDownDataRow> rows) { _rows = rows.ToList(); }
        public IEnumerator<PivotDrillDownDataRow> GetEnumerator() => _rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
    public class PivotFieldDisplayTextEventArgs : EventArgs
    {
        public PivotGridField Field { get; set; }
        public object Value { get; set; }
        public string DisplayText { get; set; }
        public PivotGridValueType ValueType { get; set; }
    }
    public class PivotCellEventArgsBase : EventArgs
    {
        public PivotGridField DataField { get; set; }
        public PivotGridField ColumnField { get; set; }
        public object Value { get; set; }
        /// <summary>
        /// Gives null for every field, and the drill-down set is always empty, where DevExpress
        /// returns the values behind the cell.
        /// </summary>
        public object GetFieldValue(PivotGridField field) => null;
        public PivotDrillDownDataSource CreateDrillDownDataSource() => new PivotDrillDownDataSource([]);
    }
    public class PivotCellValueEventArgs : PivotCellEventArgsBase { }
    public class PivotCellDisplayTextEventArgs : PivotCellEventArgsBase { public string DisplayText { get; set; } }
    public class PivotGridOptionsView { public bool ShowColumnHeaders { get; set; } = true; public bool ShowDataHeaders { get; set; } = true; public bool ShowFilterHeaders { get; set; } = true; }
    public class PivotGridControl : DevExpress.XtraEditors.BaseControl, DevExpress.XtraPrinting.IPrintable
    {
        public object DataSource { get; set; }
        public PivotGridFieldCollection Fields { get; } = new PivotGridFieldCollection();
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public void BestFit() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public List<PivotGridField> GetFieldsByArea(PivotArea area) => Fields.Where(f => f.Area == area && f.Visible).OrderBy(f => f.AreaIndex).ToList();
        public void ExportToXlsx(string filePath) => ExportToXlsx(filePath, null);
        // No pivot engine: the sheet header rows the options add, then the data rows under the captions of the visible fields.
        public void ExportToXlsx(string filePath, DevExpress.XtraPrinting.XlsxExportOptions options)
        {
            // Header rows come only from CustomizeSheetHeader on a PivotXlsxExportOptions. They
            // are collected into the event's ExportContext before the link is built and drawn in
            // the report header, and CreateArea then draws the body. CustomizeCell is never
            // raised, and with other options or none the sheet gets no header rows.
            var header = new DevExpress.Export.ContextEventArgs();
            (options as PivotXlsxExportOptions)?.RaiseCustomizeSheetHeader(header);
            using var link = new DevExpress.XtraPrinting.PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem()) { Component = this };
            link.CreateReportHeaderArea += (_, e) =>
            {
                // The cast holds because ContextEventArgs always creates an ExportContext. Each
                // value is turned into text with Convert.ToString.
                foreach (var row in ((DevExpress.Export.ExportContext)header.ExportContext).Rows) DevExpress.XtraGrid.Views.Base.ColumnView.DrawRow(e.Graph, row.Select(Convert.ToString));
            };
            link.CreateDocument();
            link.ExportToXlsx(filePath, options);
        }
        public void CreateArea(string areaName, DevExpress.XtraPrinting.BrickGraphics graph)
        {
            // Row, column and data fields are laid out flat in that order: one caption row, then
            // one row per source item, with no grouping or totals, unlike the cross-tab DevExpress
            // builds. A missing caption falls back to the field name. For example, row field
            // Region and data field Sales give columns Region and Sales with one line per record.
            var fields = new[] { PivotArea.RowArea, PivotArea.ColumnArea, PivotArea.DataArea }.SelectMany(GetFieldsByArea).ToList();
            DevExpress.XtraGrid.Views.Base.ColumnView.DrawRow(graph, fields.Select(f => f.Caption ?? f.FieldName));
            // An IListSource is read through GetList and any other enumerable directly. A null or
            // non-enumerable source yields only the caption row. A missing property gives null,
            // which GetDisplayText turns into an empty cell.
            foreach (var row in DataSource is IListSource s ? s.GetList() : DataSource as IEnumerable ?? Array.Empty<object>())
                DevExpress.XtraGrid.Views.Base.ColumnView.DrawRow(graph, fields.Select(f => f.CellFormat.GetDisplayText(TypeDescriptor.GetProperties(row)[f.FieldName]?.GetValue(row))));
        }
        /// <summary>
        /// None of these three events is raised by this stub, so display-text and cell-value
        /// handlers have no effect.
        /// </summary>
        public event EventHandler<PivotFieldDisplayTextEventArgs> FieldValueDisplayText;
        public event EventHandler<PivotCellValueEventArgs> CustomCellValue;
        public event EventHandler<PivotCellDisplayTextEventArgs> CustomCellDisplayText;
    }
}

namespace DevExpress.XtraPivotGrid
{
    public class PivotXlsxExportOptions : DevExpress.XtraPrinting.XlsxExportOptions
    {
        public DefaultBoolean AllowGrouping { get; set; }
        /// <summary>
        /// CustomizeCell is never raised here; only CustomizeSheetHeader is, from
        /// PivotGridControl.ExportToXlsx.
        /// </summary>
        public event Action<CustomizePivotCellEventArgs> CustomizeCell;
        public event Action<DevExpress.Export.ContextEventArgs> CustomizeSheetHeader;
        internal void RaiseCustomizeSheetHeader(DevExpress.Export.ContextEventArgs e) => CustomizeSheetHeader?.Invoke(e);
    }
    public class PivotItemInfo
    {
        public PivotGridValueType ValueType { get; set; }
        public PivotGridField Field { get; set; }
        public object Value { get; set; }
        public object GetFieldValue(PivotGridField field) => null;
    }
    public class CustomizePivotCellEventArgs : EventArgs
    {
        public PivotExportArea ExportArea { get; set; }
        public object Value { get; set; }
        public PivotItemInfo ValueItemInfo { get; } = new PivotItemInfo();
        public PivotItemInfo CellItemInfo { get; } = new PivotItemInfo();
        public bool Handled { get; set; }
    }
}

namespace DevExpress.Export
{
    public interface IExportContext
    {
        void AddRow(object[] values);
        void AddRow();
        void MergeCells(DevExpress.Export.Xl.XlCellRange range);
    }
    public class ExportContext : IExportContext
    {
        public List<object[]> Rows { get; } = new List<object[]>();
        public void AddRow(object[] values) => Rows.Add(values);
        public void AddRow() => Rows.Add([]);
        /// <summary>
        /// The range is ignored, so header cells are never merged, unlike in DevExpress export.
        /// </summary>
        public void MergeCells(DevExpress.Export.Xl.XlCellRange range) { }
    }
    public class ContextEventArgs : EventArgs
    {
        public IExportContext ExportContext { get; } = new ExportContext();
    }
}
namespace DevExpress.Export.Xl
{
    public class XlCellRange { }
}
namespace DevExpress.Printing.ExportHelpers { internal static class Placeholder { } }
namespace DevExpress.ClipboardSource.SpreadsheetML { internal static class Placeholder { } }

namespace DevExpress.XtraMap
{
    public class MapItemStyle { public Color Fill { get; set; } }
    public class MapItem { public object Tag { get; set; } }
    public class MapDot : MapItem { public double Size { get; set; } }
    public class SqlGeometryItem : MapItem
    {
        public string Wkt { get; private set; }
        /// <summary>
        /// Stores the text without parsing it, so malformed WKT is not rejected, whereas DevExpress
        /// parses it into a geometry.
        /// </summary>
        public static SqlGeometryItem FromWkt(string wkt) => new SqlGeometryItem { Wkt = wkt };
    }
    public class SqlGeometryItemStorage : MapItemStorage, IDisposable { public void Dispose() { } }
    public class OpenStreetMapDataProvider : IDisposable
    {
        public string TileUriTemplate { get; set; }
        public void Dispose() { }
    }
    public class MapItemCollection : List<MapItem> { }
    public class LayerBase : Component { public string Name { get; set; } public bool Visible { get; set; } = true; }
    public class MapDataAdapterBase { }
    public class MapItemStorage : MapDataAdapterBase { public MapItemCollection Items { get; } = new MapItemCollection(); }
    public class VectorItemsLayer : LayerBase
    {
        public bool AllowEditItems { get; set; }
        public bool EnableHighlighting { get; set; } = true;
        public bool EnableSelection { get; set; } = true;
        public MapItemStyle ItemStyle { get; } = new MapItemStyle();
        public MapDataAdapterBase Data { get; set; }
        /// <summary>
        /// Neither DataLoaded nor DrawMapItem below is raised by this stub, so load and draw
        /// handlers never run.
        /// </summary>
        public event EventHandler<DataLoadedEventArgs> DataLoaded;
    }
    public class ImageLayer : LayerBase { public object DataProvider { get; set; } }
    public class DataLoadedEventArgs : EventArgs { }
    public class DrawMapItemEventArgs : EventArgs
    {
        public MapItem Item { get; set; }
    }
    public delegate void DrawMapItemEventHandler(object sender, DrawMapItemEventArgs e);
    public enum MapPrintSizeMode { Normal, Zoom, Stretch }
    public class MapPrintOptions { public MapPrintSizeMode SizeMode { get; set; } }
    public class MapControl : Control, ISupportInitialize, DevExpress.XtraPrinting.IPrintable
    {
        public MapPrintOptions PrintOptions { get; } = new MapPrintOptions();
        public List<LayerBase> Layers { get; } = new List<LayerBase>();
        public double ZoomLevel { get; set; } = 1;
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Every ZoomToFitLayerItems overload leaves ZoomLevel unchanged here, unlike DevExpress,
        /// which zooms to fit the layers' items.
        /// </summary>
        public void ZoomToFitLayerItems() { }
        public void ZoomToFitLayerItems(double paddingFactor) { }
        public void ZoomToFitLayerItems(IEnumerable<LayerBase> layers, double paddingFactor) { }
        public event DrawMapItemEventHandler DrawMapItem;
    }
}

namespace DevExpress.Utils
{
    public class FlyoutPanelButtonOptions
    {
        public bool ShowButtonPanel { get; set; }
        public DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection Buttons { get; } = new DevExpress.XtraEditors.ButtonPanel.BaseButtonCollection();
    }
    public class FlyoutPanelOptions
    {
        public DevExpress.Utils.Win.PopupToolWindowAnchor AnchorType { get; set; }
        public DevExpress.Utils.Win.PopupToolWindowAnimation AnimationType { get; set; }
        public bool CloseOnOuterClick { get; set; }
        public int VertIndent { get; set; }
    }
    public class FlyoutPanelButtonClickEventArgs : EventArgs
    {
        /// <summary>
        /// Never set, so Button is always null, and ButtonClick is never raised either.
        /// </summary>
        public DevExpress.XtraEditors.ButtonPanel.BaseButton Button { get; }
    }
    public delegate void FlyoutPanelButtonClickEventHandler(object sender, FlyoutPanelButtonClickEventArgs e);
    public class FlyoutPanelEventArgs : EventArgs { }
    public class FlyoutObjectInfo { public Form Form { get; set; } }
    public class FlyoutPanelControl : DevExpress.XtraEditors.PanelControl
    {
        public FlyoutPanel FlyoutPanel { get; set; }
    }
    public class FlyoutPanel : DevExpress.XtraEditors.PanelControl
    {
        public Control OwnerControl { get; set; }
        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public FlyoutPanelButtonOptions OptionsButtonPanel { get; } = new FlyoutPanelButtonOptions();
        /// <summary>
        /// Always null here, because no popup form is ever created.
        /// </summary>
        public FlyoutObjectInfo GetCurrentObjectInfo() => null;
        public bool IsPopupOpen { get; private set; }
        /// <summary>
        /// Only sets IsPopupOpen and raises Shown synchronously; nothing is displayed. The
        /// ShowBeakForm overloads below ignore their location and flag and do the same.
        /// </summary>
        public void ShowPopup() { IsPopupOpen = true; Shown?.Invoke(this, new FlyoutPanelEventArgs()); }
        public void ShowPopup(bool immediate) => ShowPopup();
        public void HidePopup() { IsPopupOpen = false; Hidden?.Invoke(this, new FlyoutPanelEventArgs()); }
        public void HidePopup(bool immediate) => HidePopup();
        public void ShowBeakForm() => ShowPopup();
        public void ShowBeakForm(Point location) => ShowPopup();
        public void ShowBeakForm(bool immediate) => ShowPopup();
        public event EventHandler<FlyoutPanelEventArgs> Shown;
        public event EventHandler<FlyoutPanelEventArgs> Hidden;
        public event FlyoutPanelButtonClickEventHandler ButtonClick;
    }
}

namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnchor { Manual, Top, Bottom, Left, Right, Center, TopLeft, TopRight, BottomLeft, BottomRight }
    public enum PopupToolWindowAnimation { Slide, Fade }
}

namespace DevExpress.XtraGrid.Views.Items
{
    public class ItemsViewHtmlElementMouseEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public string ElementId { get; set; }
    }
    public delegate void ItemsViewHtmlElementMouseEventHandler(object sender, ItemsViewHtmlElementMouseEventArgs e);
    public class QueryItemTemplateEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public object Row { get; set; }
        public DevExpress.Utils.Html.HtmlTemplate Template { get; } = new DevExpress.Utils.Html.HtmlTemplate();
    }
    public delegate void QueryItemTemplateEventHandler(object sender, QueryItemTemplateEventArgs e);
    public class HtmlElement { public string Id { get; set; } public string Tag { get; set; } }
    public class HtmlHitInfo { public HtmlElement Element { get; set; } }
    public class ItemsViewHitInfo
    {
        public int RowHandle { get; set; } = DevExpress.XtraGrid.GridControl.InvalidRowHandle;
        public HtmlHitInfo HtmlHitInfo { get; } = new HtmlHitInfo();
    }
    public class ItemsView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        public DevExpress.Utils.Html.HtmlTemplate HtmlTemplate { get; } = new DevExpress.Utils.Html.HtmlTemplate();
        public DevExpress.Utils.Html.HtmlTemplateCollection HtmlTemplates { get; } = new DevExpress.Utils.Html.HtmlTemplateCollection();
        public void MakeRowVisible(int rowHandle) { }
        public void ScrollToEnd() { }
        /// <summary>
        /// Always returns a hit with InvalidRowHandle and no element, whatever the point, where
        /// DevExpress resolves the item under it.
        /// </summary>
        public ItemsViewHitInfo CalcHitInfo(Point point) => new ItemsViewHitInfo();
        /// <summary>
        /// ElementMouseClick and QueryItemTemplate are never raised here.
        /// </summary>
        public event ItemsViewHtmlElementMouseEventHandler ElementMouseClick;
        public event QueryItemTemplateEventHandler QueryItemTemplate;
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintDialogRunner
    {
        public static PrintDialogRunner Instance { get; set; } = new PrintDialogRunner();
    }
    public class SystemPrintDialogRunner : PrintDialogRunner { }
}

namespace DevExpress.XtraReports.UserDesigner
{
    [Flags] public enum DesignDockPanelType { None = 0, FieldList = 1, PropertyGrid = 2, ReportExplorer = 4, ToolBox = 8, GroupAndSort = 16, ErrorList = 32, ReportGallery = 64, All = 127 }
    public enum ReportCommand { None, NewReport, OpenFile, SaveFile, SaveFileAs, Close, Exit, ShowPreviewTab, ShowDesignerTab }
    public enum ReportState { None, Opening, Opened, Changed, Saved, Closing }
    public interface ICommandHandler
    {
        void HandleCommand(ReportCommand command, object[] args);
        bool CanHandleCommand(ReportCommand command, ref bool useNextHandler);
    }
    public class SqlWizardSettings { public bool EnableCustomSql { get; set; } }
    public class DesignerLoadedEventArgs : EventArgs { }
    public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);
    public interface IDesignForm
    {
        XRDesignMdiController DesignMdiController { get; }
        void SetWindowVisibility(DesignDockPanelType panels, bool visible);
    }
    public class XRDesignForm : DevExpress.XtraEditors.XtraForm, IDesignForm
    {
        public XRDesignMdiController DesignMdiController { get; } = new XRDesignMdiController();
        /// <summary>
        /// Does nothing here, so dock panels keep no visibility state.
        /// </summary>
        public void SetWindowVisibility(DesignDockPanelType panels, bool visible) { }
    }
    public class XRDesignPanel : Control
    {
        private readonly List<ICommandHandler> _handlers = new();
        public ReportState ReportState { get; set; }
        /// <summary>
        /// Handlers are only collected and no command is ever sent to them, whereas DevExpress's
        /// designer routes its commands through them.
        /// </summary>
        public void AddCommandHandler(ICommandHandler handler) => _handlers.Add(handler);
        /// <summary>
        /// Never assigned, so Report is always null here.
        /// </summary>
        public DevExpress.XtraReports.UI.XtraReport Report { get; private set; }
    }
    public class XRDesignMdiController : Component
    {
        public SqlWizardSettings SqlWizardSettings { get; } = new SqlWizardSettings();
        /// <summary>
        /// Never raised here, because no designer is ever shown.
        /// </summary>
        public event DesignerLoadedEventHandler DesignPanelLoaded;
    }
}

namespace DevExpress.XtraReports.UI
{
    public class ReportPrintTool : IDisposable
    {
        /// <summary>
        /// createDocument is ignored and ShowPreviewDialog does nothing, where DevExpress builds
        /// the document and opens a modal preview.
        /// </summary>
        public ReportPrintTool(XtraReport report, bool createDocument) { Report = report; }
        public bool AutoShowParametersPanel { get; set; } = true;
        public XtraReport Report { get; }
        public void ShowPreviewDialog() { }
        public void Dispose() { }
    }
    public class ReportDesignTool : IDisposable
    {
        public ReportDesignTool(XtraReport report) { Report = report; }
        public XtraReport Report { get; }
        public DevExpress.XtraReports.UserDesigner.IDesignForm DesignForm { get; } = new DevExpress.XtraReports.UserDesigner.XRDesignForm();
        /// <summary>
        /// Shows nothing here, while DevExpress opens the end-user report designer.
        /// </summary>
        public void ShowDesignerDialog() { }
        public void Dispose() { }
    }
    public static class ReportPrintToolExtensions
    {
        /// <summary>
        /// A no-op here; no preview window opens.
        /// </summary>
        public static void ShowPreview(this XtraReport report) { }
    }
}

namespace DevExpress.XtraPrinting
{
    public static class PrintableComponentLinkExtensions
    {
        /// <summary>
        /// Does nothing in this stub, while DevExpress shows the link's print preview.
        /// </summary>
        public static void ShowPreview(this PrintableComponentLinkBase link) { }
    }
}

namespace DevExpress.XtraPdfViewer { internal static class Placeholder { } }
