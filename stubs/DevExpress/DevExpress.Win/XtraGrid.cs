// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// DevExpress.XtraGrid: GridControl, views, columns and bands. Rows come straight from the data source list; no grid engine,
// no sorting/grouping/filtering engine, no drawing.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum ColumnFilterMode { Value, DisplayText }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
    public class GridLevelNodeCollection : List<GridLevelNode>
    {
        public GridLevelNode Add(string relationName, BaseView template) { var n = new GridLevelNode { RelationName = relationName, LevelTemplate = template }; Add(n); return n; }
        public void AddRange(GridLevelNode[] nodes) => base.AddRange(nodes);
    }
    public class GridLevelTree : GridLevelNode { }

    public class ViewRepositoryCollection : CollectionBase
    {
        public BaseView this[int index] => (BaseView)List[index];
        public int Add(BaseView view) => List.Contains(view) ? List.IndexOf(view) : List.Add(view);
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
        public void Remove(BaseView view) => List.Remove(view);
    }

    public class ControlNavigator : Control
    {
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public DevExpress.XtraEditors.NavigatorButtonsTextLocation TextLocation { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTipTitle { get; set; }
        public string ToolTip { get; set; }
        public object Buttons { get; } = new object();
    }

    public class ViewFocusEventArgs : EventArgs
    {
        public ViewFocusEventArgs(BaseView view, BaseView prevView) { View = view; PreviousView = prevView; }
        public BaseView View { get; }
        public BaseView PreviousView { get; }
    }
    public delegate void ViewFocusEventHandler(object sender, ViewFocusEventArgs e);

    public partial class GridControl : DevExpress.XtraEditors.BaseControl, DevExpress.XtraPrinting.IPrintable
    {
        private BaseView _mainView;
        private object _dataSource;
        private BaseView _focusedView;
        public GridControl() { }
        public object DataSource { get => _dataSource; set { _dataSource = value; DataSourceChanged?.Invoke(this, EventArgs.Empty); foreach (BaseView v in ViewCollection) v.OnDataSourceChanged(); } }
        public string DataMember { get; set; }
        public BaseView MainView
        {
            get => _mainView;
            set { _mainView = value; if (value != null) { value.GridControl = this; ViewCollection.Add(value); } }
        }
        public BaseView DefaultView => _mainView;
        public BaseView FocusedView
        {
            get => _focusedView ?? _mainView;
            set { var prev = FocusedView; _focusedView = value; FocusedViewChanged?.Invoke(this, new ViewFocusEventArgs(value, prev)); }
        }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public ViewRepositoryCollection Views => ViewCollection;
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public PersistentRepository ExternalRepository { get; set; }
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public bool UseEmbeddedNavigator { get; set; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public bool UseDisabledStatePainter { get; set; } = true;
        public bool IsPrintingAvailable => false;
        public bool IsFocused => Focused;
        public void ForceInitialize() { }
        public void RefreshDataSource() { foreach (BaseView v in ViewCollection) v.RefreshData(); }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void ShowPrintPreview() { }
        public void ShowRibbonPrintPreview() { }
        public void Print() { }
        public void ExportToXlsx(string filePath) => _mainView?.ExportToXlsx(filePath);
        public void ExportToXlsx(string filePath, DevExpress.XtraPrinting.XlsxExportOptions options) => _mainView?.ExportToXlsx(filePath);
        public void ExportToXls(string filePath) { }
        public void ExportToPdf(string filePath) { }
        public void ExportToCsv(string filePath) { }
        public BaseView GetViewAt(Point p) => _mainView;
        public event EventHandler DataSourceChanged;
        public event ViewFocusEventHandler FocusedViewChanged;
        public event KeyEventHandler ProcessGridKey;
        public event EventHandler Load;
        public event EventHandler<ViewOperationEventArgs> ViewRegistered;
        public event EventHandler<ViewOperationEventArgs> ViewRemoved;
    }

    public class ViewOperationEventArgs : EventArgs { public BaseView View { get; set; } }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag) : this(summaryType, fieldName, displayFormat) { Tag = tag; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
        public object SummaryValue { get; set; }
        public string Mode { get; set; }
        public string GetDisplayText(object value, bool isFooter) => string.IsNullOrEmpty(DisplayFormat) ? value?.ToString() : string.Format(DisplayFormat, value);
    }
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType) { SummaryType = summaryType; }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag) : base(summaryType, fieldName, displayFormat, tag) { }
    }
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat) : base(summaryType, fieldName, displayFormat) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }
    public class GridColumnSummaryItemCollection : List<GridColumnSummaryItem>
    {
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName, string displayFormat) { var i = new GridColumnSummaryItem(type, fieldName, displayFormat); Add(i); return i; }
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName) => Add(type, fieldName, null);
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add((GridColumnSummaryItem)i); }
        public bool ActiveCount => Count > 0;
    }
    public class GridGroupSummaryItemCollection : List<GridSummaryItem>
    {
        public GridSummaryItem Add(SummaryItemType type, string fieldName, GridColumn column, string displayFormat) { var i = new GridGroupSummaryItem(type, fieldName, column, displayFormat); Add(i); return i; }
        public GridSummaryItem Add(SummaryItemType type, string fieldName, GridColumn column) => Add(type, fieldName, column, null);
        public void AddRange(GridSummaryItem[] items) => base.AddRange(items);
    }

    public class GridFormatRule
    {
        public GridColumn Column { get; set; }
        public GridColumn ColumnApplyTo { get; set; }
        public string Name { get; set; }
        public bool ApplyToRow { get; set; }
        public DevExpress.XtraEditors.FormatConditionRuleBase Rule { get; set; }
        public bool Enabled { get; set; } = true;
    }
    public class GridFormatRuleCollection : List<GridFormatRule> { }

    public class StyleFormatCondition
    {
        public StyleFormatCondition() { }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object val1) { Condition = condition; Column = column; Tag = tag; Value1 = val1; }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object val1, object val2, bool applyToRow) : this(condition, column, tag, val1) { Value2 = val2; ApplyToRow = applyToRow; }
        public FormatConditionEnum Condition { get; set; }
        public GridColumn Column { get; set; }
        public object Tag { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public string Expression { get; set; }
        public bool ApplyToRow { get; set; }
        public bool Enabled { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public class StyleFormatConditionCollection : List<StyleFormatCondition> { }
}

namespace DevExpress.XtraEditors
{
    public class FormatConditionRuleBase { }
    public class FormatConditionRuleExpression : FormatConditionRuleBase
    {
        public string Expression { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string PredefinedName { get; set; }
    }
    public class FormatConditionRuleValue : FormatConditionRuleBase
    {
        public DevExpress.XtraGrid.FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public string Expression { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool Printable { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; }
        public bool TabStop { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; }
    }
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
        public DevExpress.XtraGrid.Columns.AutoFilterCondition AutoFilterCondition { get; set; }
        public DevExpress.XtraGrid.Columns.FilterPopupMode FilterPopupMode { get; set; }
        public bool ShowEmptyDateFilter { get; set; } = true;
        public bool AllowFilterModeChanging { get; set; }
    }
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }
    public enum FilterPopupMode { Default, List, CheckedList, DateSmart, Date, DateAlt, Excel }

    public class GridColumn
    {
        private bool _visible;
        private int _visibleIndex = -1;
        public GridColumn() { }
        public string Name { get; set; }
        public string FieldName { get; set; } = string.Empty;
        public string Caption { get; set; } = string.Empty;
        public string CustomizationCaption { get; set; }
        public string ToolTip { get; set; }
        public bool Visible { get => _visible; set { _visible = value; if (value && _visibleIndex < 0) _visibleIndex = View?.VisibleColumns.Count ?? 0; if (!value) _visibleIndex = -1; } }
        public int VisibleIndex { get => _visibleIndex; set { _visibleIndex = value; _visible = value >= 0; } }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public object Tag { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public RepositoryItem RealColumnEdit => ColumnEdit ?? new RepositoryItemTextEdit();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public UnboundColumnType UnboundType { get; set; }
        public Type UnboundDataType { get; set; }
        public string UnboundExpression { get; set; }
        public string FieldNameSortGroup { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public int GroupIndex { get; set; } = -1;
        public ColumnGroupInterval GroupInterval { get; set; }
        public FixedStyle Fixed { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public GridColumnSummaryItem SummaryItem { get { if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem { FieldName = FieldName }); return Summary[0]; } }
        public DevExpress.XtraGrid.Columns.ColumnFilterInfo FilterInfo { get; set; } = new ColumnFilterInfo();
        public Type ColumnType { get; set; } = typeof(object);
        public int AbsoluteIndex { get; internal set; }
        public int ColumnHandle => AbsoluteIndex;
        public ColumnView View { get; internal set; }
        public bool ReadOnly => OptionsColumn.ReadOnly;
        public Image Image { get; set; }
        public GridColumnImageOptions ImageOptions { get; } = new GridColumnImageOptions();
        public bool IsDisposed { get; private set; }
        public void BestFit() { }
        public void Group() => GroupIndex = 0;
        public void UnGroup() => GroupIndex = -1;
        public void ClearFilter() => FilterInfo = new ColumnFilterInfo();
        public string GetTextCaption() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;
        public string GetCaption() => GetTextCaption();
        public void Dispose() => IsDisposed = true;
        public override string ToString() => GetTextCaption();
    }
    public class GridColumnImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public StringAlignment Alignment { get; set; }
    }
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, Alphabetical, DisplayText, DateRange }

    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() { }
        public ColumnFilterInfo(string filterString) { FilterString = filterString; }
        public ColumnFilterInfo(DevExpress.Data.Filtering.CriteriaOperator filterCriteria) { FilterCriteria = filterCriteria; }
        public ColumnFilterInfo(GridColumn column, object value) { Value = value; }
        public string FilterString { get; set; }
        public object Value { get; set; }
        public DevExpress.Data.Filtering.CriteriaOperator FilterCriteria { get; set; }
    }

    public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        internal ColumnView View { get; set; }
        public GridColumn this[int index] => (GridColumn)List[index];
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => List.Cast<GridColumn>().FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => List.Cast<GridColumn>().FirstOrDefault(c => c.Name == name);
        public virtual int Add(GridColumn column) { column.View = View; column.AbsoluteIndex = Count; return List.Add(column); }
        public GridColumn AddField(string fieldName) { var c = CreateColumn(); c.FieldName = fieldName; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        protected virtual GridColumn CreateColumn() => new GridColumn();
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Insert(int index, GridColumn column) { column.View = View; List.Insert(index, column); }
        public void Remove(GridColumn column) => List.Remove(column);
        public bool Contains(GridColumn column) => List.Contains(column);
        public int IndexOf(GridColumn column) => List.IndexOf(column);
        public new IEnumerator<GridColumn> GetEnumerator() => List.Cast<GridColumn>().GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo() { }
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }
    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        public GridColumnSortInfo Add(GridColumn column, ColumnSortOrder sortOrder) { var i = new GridColumnSortInfo(column, sortOrder); Add(i); column.SortOrder = sortOrder; return i; }
        public void ClearAndAddRange(GridColumnSortInfo[] items) { Clear(); AddRange(items); }
        public void ClearAndAddRange(GridColumnSortInfo[] items, int groupCount) { Clear(); AddRange(items); }
        public int GroupCount { get; set; }
    }

}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Never, Always }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public class OptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool CacheValuesOnRowUpdating { get; set; }
        public bool AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AllowFixedGroups { get; set; }
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
        public bool AllowPartialRedrawOnScrolling { get; set; } = true;
        public bool SmartVertScrollBar { get; set; } = true;
        public bool AutoUpdateTotalSummary { get; set; } = true;
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public DefaultBoolean AllowPixelScrolling { get; set; }
        public bool AllowValidationErrors { get; set; }
        public DefaultBoolean AlignGroupSummaryInGroupRow { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
        public DefaultBoolean AllowSortAnimation { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GridEditingMode EditingMode { get; set; }
    }
    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool EnableAppearanceHotTrackedRow { get; set; }
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
        public int CheckBoxSelectorColumnWidth { get; set; }
        public string CheckBoxSelectorField { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
        public DefaultBoolean ResetSelectionClickOutsideCheckboxSelector { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode MultiSelectMode { get; set; }
    }
    public class ColumnViewOptionsView
    {
        public bool ShowViewCaption { get; set; }
        public bool ShowButtons { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool ShowFilterPanel { get; set; }
        public DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool ShowAllTableValuesInFilterPopup { get; set; }
        public bool UseNewCustomFilterDialog { get; set; }
        public DefaultBoolean ShowAllTableValuesInCheckedFilterPopup { get; set; }
        public DevExpress.XtraGrid.Columns.FilterPopupMode ColumnFilterPopupMode { get; set; }
        public bool AllowFilterIncrementalSearch { get; set; } = true;
    }
    public class ColumnViewOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public bool AllowFindPanel { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public int FindDelay { get; set; } = 1000;
        public string FindFilterColumns { get; set; } = "*";
        public string FindNullPrompt { get; set; }
        public bool HighlightFindResults { get; set; } = true;
        public FindMode FindMode { get; set; }
        public bool ClearFindOnClose { get; set; } = true;
        public DefaultBoolean ShowSearchNavButtons { get; set; }
    }
    public enum FindMode { Default, Always, FindClick }
    public class ColumnViewOptionsLayout
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; } = true;
        public bool StoreVisualOptions { get; set; } = true;
        public bool StoreFormatRules { get; set; }
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
    }
    public class OptionsColumnLayout
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreLayout { get; set; } = true;
        public bool AddNewColumns { get; set; } = true;
        public bool RemoveOldColumns { get; set; } = true;
    }
    public class ViewPrintOptionsBase
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
        public bool PrintDetails { get; set; }
        public bool ExpandAllDetails { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool PrintHorzLines { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
        public bool PrintFilterInfo { get; set; }
        public bool PrintSelectedRowsOnly { get; set; }
        public bool UsePrintStyles { get; set; }
        public bool AllowMultilineHeaders { get; set; }
        public bool PrintPreview { get; set; }
        public bool ShowPrintExportProgress { get; set; } = true;
        public bool AllowCancelPrintExport { get; set; } = true;
        public bool ExpandAllGroups { get; set; } = true;
        public bool PrintBandHeader { get; set; } = true;
    }
    public class ColumnViewOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool EnableGroupRowMenu { get; set; }
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool ShowConditionalFormattingItem { get; set; }
        public DefaultBoolean ShowAddNewSummaryItem { get; set; }
        public bool ShowSplitItem { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
    }

    // A view reads its rows from the grid's data source (a list, a BindingSource or an IListSource).
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;
        public string Name { get; set; }
        public GridControl GridControl { get => _gridControl; set { _gridControl = value; value?.ViewCollection.Add(this); } }
        public virtual object DataSource => GridControl?.DataSource;
        public object Tag { get; set; }
        public string ViewCaption { get; set; }
        public bool IsDetailView { get; set; }
        public BaseView ParentView { get; set; }
        public BaseView SourceView { get; set; }
        public int SourceRowHandle { get; set; } = GridControl.InvalidRowHandle;
        public bool IsFocusedView => GridControl?.FocusedView == this;
        public bool IsLoading => false;
        public bool IsDisposing => false;
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public DevExpress.XtraGrid.Views.Base.ViewAppearances Appearance { get; } = new ViewAppearances();
        public DevExpress.XtraGrid.Views.Base.ViewAppearances AppearancePrint { get; } = new ViewAppearances();
        public virtual int RowCount => 0;
        public virtual int DataRowCount => RowCount;
        public virtual object GetRow(int rowHandle) => null;
        public virtual bool PostEditor() => true;
        public virtual void CloseEditor() { }
        public object SourceRow { get; set; }
        public virtual void RefreshData() { }
        public virtual void LayoutChanged() { }
        public virtual void Invalidate() { }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }
        public virtual void BeginDataUpdate() { }
        public virtual void EndDataUpdate() { }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public virtual void Focus() { if (GridControl != null) GridControl.FocusedView = this; }
        public virtual void ShowPrintPreview() { }
        public virtual void ShowRibbonPrintPreview() { }
        public virtual void Print() { }
        public virtual void PrintDialog() { }
        public virtual void ExportToXlsx(string filePath) { }
        public virtual void ExportToXlsx(string filePath, DevExpress.XtraPrinting.XlsxExportOptions options) { }
        public virtual void ExportToXlsx(Stream stream, DevExpress.XtraPrinting.XlsxExportOptions options) { }
        public virtual void ExportToXls(string filePath) { }
        public virtual void ExportToPdf(string filePath) { }
        public virtual void ExportToCsv(string filePath) { }
        public virtual void ExportToHtml(string filePath) { }
        public virtual void ExportToRtf(string filePath) { }
        public virtual void ExportToText(string filePath) { }
        public virtual void SaveLayoutToXml(string path) { }
        public virtual void SaveLayoutToXml(string path, DevExpress.Utils.OptionsLayoutBase options) { }
        public virtual void RestoreLayoutFromXml(string path) { }
        public virtual void RestoreLayoutFromXml(string path, DevExpress.Utils.OptionsLayoutBase options) { }
        public virtual void SaveLayoutToStream(Stream stream) { }
        public virtual void SaveLayoutToStream(Stream stream, DevExpress.Utils.OptionsLayoutBase options) { }
        public virtual void RestoreLayoutFromStream(Stream stream) { }
        public virtual void RestoreLayoutFromStream(Stream stream, DevExpress.Utils.OptionsLayoutBase options) { }
        public virtual void SaveLayoutToRegistry(string path) { }
        public virtual void RestoreLayoutFromRegistry(string path) { }
        internal virtual void OnDataSourceChanged() { }
        public event EventHandler DataSourceChanged;
        public event EventHandler Layout;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        protected void RaiseDataSourceChanged() => DataSourceChanged?.Invoke(this, EventArgs.Empty);
        protected void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
    }

    public class ViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanelBackground { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject HotTrackedRow { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject ItemNormal { get; } = new AppearanceObject();
        public AppearanceObject ItemHovered { get; } = new AppearanceObject();
        public AppearanceObject ItemPressed { get; } = new AppearanceObject();
    }

    public class ColumnView : BaseView
    {
        private int _focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn _focusedColumn;
        private readonly List<int> _selected = new List<int>();
        private object _editingValue;
        public ColumnView() { Columns = CreateColumnCollection(); Columns.View = this; }
        protected virtual GridColumnCollection CreateColumnCollection() => new GridColumnCollection();
        public GridColumnCollection Columns { get; }
        public List<GridColumn> VisibleColumns => Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public ColumnViewOptionsLayout OptionsLayout { get; } = new ColumnViewOptionsLayout();
        public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public DevExpress.XtraGrid.Views.Base.ViewFilter ActiveFilter { get; } = new ViewFilter();
        public string ActiveFilterString { get; set; } = string.Empty;
        public DevExpress.Data.Filtering.CriteriaOperator ActiveFilterCriteria { get; set; }
        public bool ActiveFilterEnabled { get; set; } = true;
        public string FindFilterText { get; private set; } = string.Empty;
        public DevExpress.XtraEditors.BaseEdit ActiveEditor { get; private set; }
        public bool IsEditing => ActiveEditor != null;
        public object EditingValue { get => _editingValue; set => _editingValue = value; }
        public bool EditingValueModified { get; set; }

        public IList List
        {
            get
            {
                var ds = DataSource;
                if (ds is IListSource source) ds = source.GetList();
                if (ds is IList list) return list;
                if (ds is IEnumerable e) return e.Cast<object>().ToList();
                return Array.Empty<object>();
            }
        }
        public override int RowCount => List.Count;
        public override int DataRowCount => List.Count;
        public bool IsEmpty => RowCount == 0;
        public int FocusedRowHandle
        {
            get => _focusedRowHandle < 0 && RowCount > 0 && _focusedRowHandle == GridControl.InvalidRowHandle ? 0 : _focusedRowHandle;
            set
            {
                int prev = FocusedRowHandle;
                if (prev == value) return;
                _focusedRowHandle = value;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
                FocusedRowObjectChanged?.Invoke(this, new FocusedRowObjectChangedEventArgs(value, GetRow(value)));
            }
        }
        public GridColumn FocusedColumn
        {
            get => _focusedColumn;
            set { var prev = _focusedColumn; if (prev == value) return; _focusedColumn = value; FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value)); }
        }
        public object FocusedValue => GetRowCellValue(FocusedRowHandle, FocusedColumn);

        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount || IsNewItemRow(rowHandle);
        public bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;
        public bool IsGroupRow(int rowHandle) => rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle && !IsNewItemRow(rowHandle) && rowHandle != GridControl.AutoFilterRowHandle;
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;
        public bool IsFilterRow(int rowHandle) => rowHandle == GridControl.AutoFilterRowHandle;
        public bool IsLastRow => FocusedRowHandle == RowCount - 1;
        public bool IsFirstRow => FocusedRowHandle == 0;
        public override object GetRow(int rowHandle) { var l = List; return rowHandle >= 0 && rowHandle < l.Count ? l[rowHandle] : null; }
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public System.Data.DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as System.Data.DataRowView)?.Row;
        public System.Data.DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
        public int GetDataSourceRowIndex(int rowHandle) => rowHandle;
        public int GetRowHandle(int dataSourceIndex) => dataSourceIndex;
        public int GetVisibleIndex(int rowHandle) => rowHandle;
        public int GetVisibleRowHandle(int visibleIndex) => visibleIndex;
        public int GetRowLevel(int rowHandle) => 0;
        public int GetDataRowHandleByGroupRowHandle(int rowHandle) => rowHandle;
        public int LocateByValue(string fieldName, object value, params OperationCompleted[] completed)
        {
            for (int i = 0; i < RowCount; i++) if (Equals(GetRowCellValue(i, fieldName), value)) return i;
            return GridControl.InvalidRowHandle;
        }
        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int i = Math.Max(0, startRowHandle); i < RowCount; i++) if (Equals(GetRowCellValue(i, column), value)) return i;
            return GridControl.InvalidRowHandle;
        }
        public int LocateByDisplayText(int startRowHandle, GridColumn column, string text)
        {
            for (int i = Math.Max(0, startRowHandle); i < RowCount; i++) if (GetRowCellDisplayText(i, column) == text) return i;
            return GridControl.InvalidRowHandle;
        }
        public int FindRow(object row) => List.IndexOf(row);

        public object GetRowCellValue(int rowHandle, string fieldName) => GetValue(GetRow(rowHandle), fieldName);
        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) => GetRowCellValue(listSourceRowIndex, fieldName);
        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) => GetRowCellValue(listSourceRowIndex, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellValue(rowHandle, fieldName)?.ToString() ?? string.Empty;
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column)?.ToString() ?? string.Empty;
        public string GetFocusedRowCellDisplayText(string fieldName) => GetRowCellDisplayText(FocusedRowHandle, fieldName);
        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(FocusedRowHandle, column);
        public string GetFocusedDisplayText() => GetRowCellDisplayText(FocusedRowHandle, FocusedColumn);
        public bool SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }, value);
        public bool SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null) return false;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            if (!SetValue(row, column.FieldName, value)) return false;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            return true;
        }
        public bool SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        public bool SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);
        public void SetFocusedValue(object value) => SetFocusedRowCellValue(FocusedColumn, value);
        public Type GetColumnType(string fieldName) => typeof(object);

        internal static object GetValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            if (row is System.Data.DataRowView drv) return drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            object current = row;
            foreach (var part in fieldName.Split('.'))
            {
                if (current == null) return null;
                var p = TypeDescriptor.GetProperties(current)[part];
                if (p == null) return null;
                current = p.GetValue(current);
            }
            return current;
        }
        internal static bool SetValue(object row, string fieldName, object value)
        {
            if (row is System.Data.DataRowView drv) { drv[fieldName] = value ?? DBNull.Value; return true; }
            var p = TypeDescriptor.GetProperties(row)[fieldName];
            if (p == null || p.IsReadOnly) return false;
            p.SetValue(row, value);
            return true;
        }

        public int[] GetSelectedRows() => _selected.Count > 0 ? _selected.ToArray() : IsValidRowHandle(FocusedRowHandle) ? [FocusedRowHandle] : [];
        public int SelectedRowsCount => GetSelectedRows().Length;
        public bool IsRowSelected(int rowHandle) => _selected.Contains(rowHandle) || _selected.Count == 0 && rowHandle == FocusedRowHandle;
        public void SelectRow(int rowHandle) { if (!_selected.Contains(rowHandle)) { _selected.Add(rowHandle); RaiseSelectionChanged(rowHandle, CollectionChangeAction.Add); } }
        public void UnselectRow(int rowHandle) { if (_selected.Remove(rowHandle)) RaiseSelectionChanged(rowHandle, CollectionChangeAction.Remove); }
        public void SelectRows(int startRowHandle, int endRowHandle) { for (int i = startRowHandle; i <= endRowHandle; i++) SelectRow(i); }
        public void SelectRange(int startRowHandle, int endRowHandle) => SelectRows(startRowHandle, endRowHandle);
        public void ClearSelection() { _selected.Clear(); RaiseSelectionChanged(GridControl.InvalidRowHandle, CollectionChangeAction.Refresh); }
        public virtual void SelectAll() { _selected.Clear(); for (int i = 0; i < RowCount; i++) _selected.Add(i); RaiseSelectionChanged(GridControl.InvalidRowHandle, CollectionChangeAction.Refresh); }
        private void RaiseSelectionChanged(int rowHandle, CollectionChangeAction action) => SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs(action, rowHandle));

        public void MoveFirst() => FocusedRowHandle = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
        public void MoveLast() => FocusedRowHandle = RowCount - 1;
        public void MoveNext() { if (FocusedRowHandle < RowCount - 1) FocusedRowHandle++; }
        public void MovePrev() { if (FocusedRowHandle > 0) FocusedRowHandle--; }
        public void MoveBy(int delta) => FocusedRowHandle = Math.Clamp(FocusedRowHandle + delta, 0, Math.Max(0, RowCount - 1));

        public virtual void ShowEditor() { }
        public virtual void HideEditor() { ActiveEditor = null; }
        public override void CloseEditor() { ActiveEditor = null; }
        public override bool PostEditor() => true;
        public virtual bool UpdateCurrentRow() => true;
        public virtual void CancelUpdateCurrentRow() { }
        public virtual void ShowEditorByKey(KeyEventArgs e) { }
        public virtual void ShowEditorByMouse() { }
        public void ValidateEditor() { }
        public void AddNewRow()
        {
            var ds = DataSource;
            if (ds is BindingSource bs) { bs.AddNew(); FocusedRowHandle = bs.Count - 1; }
            else if (List is IList l && !l.IsFixedSize && !l.IsReadOnly) { InitNewRow?.Invoke(this, new InitNewRowEventArgs(GridControl.NewItemRowHandle)); }
        }
        public void DeleteRow(int rowHandle) { var l = List; if (rowHandle >= 0 && rowHandle < l.Count && !l.IsFixedSize && !l.IsReadOnly) { l.RemoveAt(rowHandle); RefreshData(); } }
        public void DeleteSelectedRows() { foreach (var h in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(h); _selected.Clear(); }
        public override void RefreshData() { RowCountChanged?.Invoke(this, EventArgs.Empty); }
        public void RefreshRow(int rowHandle) { }
        public void RefreshRowCell(int rowHandle, GridColumn column) { }
        public void InvalidateRow(int rowHandle) { }
        public void InvalidateRowCell(int rowHandle, GridColumn column) { }
        public void InvalidateRows() { }
        public void BeginSort() { }
        public void EndSort() { EndSorting?.Invoke(this, EventArgs.Empty); }
        public void BeginSelection() { }
        public void EndSelection() { }
        public void ClearSorting() { SortInfo.Clear(); foreach (GridColumn c in Columns) c.SortOrder = ColumnSortOrder.None; }
        public void ClearColumnsFilter() { ActiveFilterString = string.Empty; ActiveFilterCriteria = null; ColumnFilterChanged?.Invoke(this, EventArgs.Empty); }
        public void ClearFindFilter() => FindFilterText = string.Empty;
        public void ApplyFindFilter(string text) => FindFilterText = text ?? string.Empty;
        public bool IsFindPanelVisible { get; private set; }
        public void ShowFindPanel() => IsFindPanelVisible = true;
        public void HideFindPanel() => IsFindPanelVisible = false;
        public virtual void PopulateColumns()
        {
            var row = List.Count > 0 ? List[0] : null;
            if (row == null) return;
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(row)) if (Columns.ColumnByFieldName(p.Name) == null) Columns.AddVisible(p.Name);
        }
        public void PopulateColumns(object dataSource) => PopulateColumns();
        public virtual void BestFitColumns() { }
        public void BestFitColumns(bool fitOnlyVisibleRows) { }
        public virtual void ExpandAllGroups() { }
        public virtual void CollapseAllGroups() { }
        public void CopyToClipboard() { }
        public void FocusInvalidRow() { }
        public void ShowFilterEditor(GridColumn column) { }
        public void ShowCustomization() { }
        public void HideCustomization() { }
        public void UpdateTotalSummary() { }
        public void UpdateGroupSummary() { }
        public void UpdateSummary() { }
        internal override void OnDataSourceChanged() { _selected.Clear(); RaiseDataSourceChanged(); }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event RowFilterEventHandler CustomRowFilter;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event EventHandler ColumnFilterChanged;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        public event EventHandler RowCountChanged;
        public event EventHandler StartSorting;
        public event EventHandler EndSorting;
        public event EventHandler StartGrouping;
        public event EventHandler EndGrouping;
        public event InitNewRowEventHandler InitNewRow;
        public event RowObjectEventHandler RowUpdated;
        public event RowObjectEventHandler RowDeleted;
        public event EventHandler ColumnPositionChanged;
        public event EventHandler<ColumnEventArgs> ColumnWidthChanged;
        public event EventHandler<ColumnEventArgs> ColumnChanged;
        public event EventHandler<RowCellAlignmentEventArgs> RowCellDefaultAlignment;
        public event EventHandler<DevExpress.XtraGrid.Views.Base.SubstituteFilterEventArgs> SubstituteFilter;
        public event EventHandler<CustomDrawEventArgs> CustomDrawEmptyForeground;
    }
    public class SubstituteFilterEventArgs : EventArgs { public DevExpress.Data.Filtering.CriteriaOperator Filter { get; set; } }
    public class RowCellAlignmentEventArgs : EventArgs { public int RowHandle { get; set; } public GridColumn Column { get; set; } public HorzAlignment HorzAlignment { get; set; } }
    public class CustomDrawEventArgs : EventArgs
    {
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; }
        public Graphics Graphics => Cache?.Graphics;
        public Rectangle Bounds { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
        public void DefaultDraw() { }
    }

    public class ViewFilter : List<object>
    {
        public string Expression { get; set; }
        public DevExpress.Data.Filtering.CriteriaOperator Criteria { get; set; }
    }

    public enum OperationCompleted { }

    // Event arguments and handlers.
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public class RowObjectEventArgs : RowEventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) : base(rowHandle) { Row = row; }
        public object Row { get; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);
    public class InitNewRowEventArgs : RowEventArgs { public InitNewRowEventArgs(int rowHandle) : base(rowHandle) { } }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);
    public class ColumnEventArgs : EventArgs { public ColumnEventArgs(GridColumn column) { Column = column; } public GridColumn Column { get; } }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class FocusedRowObjectChangedEventArgs : EventArgs
    {
        public FocusedRowObjectChangedEventArgs(int focusedRowHandle, object row) { RowHandle = focusedRowHandle; Row = row; }
        public int RowHandle { get; }
        public int FocusedRowHandle => RowHandle;
        public object Row { get; }
    }
    public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);
    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(int rowHandle, object row, string errorText, Exception exception) { RowHandle = rowHandle; Row = row; ErrorText = errorText; Exception = exception; }
        public int RowHandle { get; }
        public object Row { get; }
        public string ErrorText { get; set; }
        public string WindowCaption { get; set; }
        public Exception Exception { get; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs() { }
        public CustomColumnDisplayTextEventArgs(int groupRowHandle, GridColumn column, object value, string displayText, int listSourceRowIndex)
        { GroupRowHandle = groupRowHandle; Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
        public int GroupRowHandle { get; }
        public bool IsForGroupRow => GroupRowHandle < 0;
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGet) { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; IsGetData = isGet; IsSetData = !isGet; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData { get; }
        public object Row { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow, bool visible) { ListSourceRow = listSourceRow; Visible = visible; }
        public int ListSourceRow { get; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);
    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, ColumnSortOrder sortOrder, int listSourceRowIndex1, int listSourceRowIndex2)
        { Column = column; Value1 = value1; Value2 = value2; SortOrder = sortOrder; ListSourceRowIndex1 = listSourceRowIndex1; ListSourceRowIndex2 = listSourceRowIndex2; }
        public GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public object RowObject1 { get; set; }
        public object RowObject2 { get; set; }
        public ColumnSortOrder SortOrder { get; }
        public int ListSourceRowIndex1 { get; }
        public int ListSourceRowIndex2 { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class CustomDrawObjectEventArgs : EventArgs
    {
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; }
        public Graphics Graphics => Cache?.Graphics;
        public Rectangle Bounds { get; set; }
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
        public bool Handled { get; set; }
        public void DefaultDraw() { }
    }
    public class RowCellCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, string displayText) { RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public object Cell { get; set; }
        public Rectangle EditorBounds { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public class RowObjectCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        public RowObjectCustomDrawEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public object Info { get; set; }
        public object Painter { get; set; }
    }
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
    public class ColumnHeaderCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; }
        public object Info { get; set; }
        public object Painter { get; set; }
    }
    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid
{
    partial class GridControl
    {
        public const int InvalidRowHandle = int.MinValue + 1;
        public const int NewItemRowHandle = int.MinValue + 2;
        public const int AutoFilterRowHandle = int.MinValue + 3;
    }
}
