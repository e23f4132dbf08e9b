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

    public class ViewRepositoryCollection : CollectionBase, IEnumerable<BaseView>
    {
        IEnumerator<BaseView> IEnumerable<BaseView>.GetEnumerator() => InnerList.Cast<BaseView>().GetEnumerator();
        public int Add(BaseView view) => List.Contains(view) ? List.IndexOf(view) : List.Add(view);
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }

    public class ControlNavigator : Control
    {
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public DevExpress.XtraEditors.NavigatorButtonsTextLocation TextLocation { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTip { get; set; }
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
        public BaseView MainView
        {
            get => _mainView;
            set { _mainView = value; if (value != null) { value.GridControl = this; ViewCollection.Add(value); } }
        }
        public BaseView FocusedView
        {
            get => _focusedView ?? _mainView;
            set { var prev = FocusedView; _focusedView = value; FocusedViewChanged?.Invoke(this, new ViewFocusEventArgs(value, prev)); }
        }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public ViewRepositoryCollection Views => ViewCollection;
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public bool ShowOnlyPredefinedDetails { get; set; }
        public bool IsFocused => Focused;
        public void ForceInitialize() { }
        /// <summary>
        /// RefreshDataSource only makes each view raise RowCountChanged; nothing is re-read,
        /// because every view reads the data source directly on each access.
        /// </summary>
        public void RefreshDataSource() { foreach (BaseView v in ViewCollection) v.RefreshData(); }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, unlike DevExpress, which holds back
        /// repainting until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        /// <summary>
        /// GetViewAt always returns the main view in this stub and ignores the point, unlike
        /// DevExpress, which hit-tests the point and can return a detail view or null.
        /// </summary>
        public BaseView GetViewAt(Point p) => _mainView;
        public void CreateArea(string areaName, DevExpress.XtraPrinting.BrickGraphics graph) => MainView?.CreateArea(areaName, graph);
        public event EventHandler DataSourceChanged;
        public event ViewFocusEventHandler FocusedViewChanged;
        public event KeyEventHandler ProcessGridKey;
    }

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
    }
    public class GridGroupSummaryItemCollection : List<GridSummaryItem>
    {
        public GridSummaryItem Add(SummaryItemType type, string fieldName, GridColumn column, string displayFormat) { var i = new GridGroupSummaryItem(type, fieldName, column, displayFormat); Add(i); return i; }
        public GridSummaryItem Add(SummaryItemType type, string fieldName, GridColumn column) => Add(type, fieldName, column, null);
        public void AddRange(GridSummaryItem[] items) => base.AddRange(items);
    }
}

namespace DevExpress.XtraGrid.Columns
{

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowShowHide { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; }
    }
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }

    public class GridColumn
    {
        private bool _visible;
        private int _visibleIndex = -1;
        public GridColumn() { }
        public string Name { get; set; }
        public string FieldName { get; set; } = string.Empty;
        public string Caption { get; set; } = string.Empty;
        public string ToolTip { get; set; }
        public bool Visible { get => _visible; set { _visible = value; if (value && _visibleIndex < 0) _visibleIndex = View?.VisibleColumns.Count ?? 0; if (!value) _visibleIndex = -1; } }
        /// <summary>
        /// Setting VisibleIndex here changes only this column, unlike DevExpress, which renumbers
        /// the other visible columns to make room; two columns can end up with the same index.
        /// </summary>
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
        public string FieldNameSortGroup { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public int GroupIndex { get; set; } = -1;
        public ColumnFilterMode FilterMode { get; set; }
        public DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public GridColumnSummaryItem SummaryItem { get { if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem { FieldName = FieldName }); return Summary[0]; } }
        public int AbsoluteIndex { get; internal set; }
        public ColumnView View { get; internal set; }
        public Image Image { get; set; }
        public GridColumnImageOptions ImageOptions { get; } = new GridColumnImageOptions();
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// BestFit does nothing in this stub, unlike DevExpress, which resizes the column to fit
        /// its content; Width keeps its value.
        /// </summary>
        public void BestFit() { }
        public void Group() => GroupIndex = 0;
        public string GetTextCaption() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;
        public void Dispose() => IsDisposed = true;
        public override string ToString() => GetTextCaption();
    }
    public class GridColumnImageOptions
    {
        public Image Image { get; set; }
        public StringAlignment Alignment { get; set; }
    }

    public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        internal ColumnView View { get; set; }
        public GridColumn ColumnByName(string name) => InnerList.Cast<GridColumn>().FirstOrDefault(c => c.Name == name);
        public virtual int Add(GridColumn column) { column.View = View; column.AbsoluteIndex = Count; return List.Add(column); }
        protected virtual GridColumn CreateColumn() => new GridColumn();
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Remove(GridColumn column) => List.Remove(column);
        public new IEnumerator<GridColumn> GetEnumerator() => InnerList.Cast<GridColumn>().GetEnumerator();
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
        public GridColumnSortInfo Insert(int index, GridColumn column, ColumnSortOrder sortOrder) { var i = new GridColumnSortInfo(column, sortOrder); Insert(index, i); column.SortOrder = sortOrder; return i; }
        public void ClearAndAddRange(params GridColumnSortInfo[] sortInfos) { Clear(); foreach (var i in sortInfos) Add(i.Column, i.SortOrder); }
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
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoExpandAllGroups { get; set; }
        public DefaultBoolean AlignGroupSummaryInGroupRow { get; set; }
    }
    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
        public int CheckBoxSelectorColumnWidth { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode MultiSelectMode { get; set; }
    }
    public class ColumnViewOptionsView
    {
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public class ColumnViewOptionsFind
    {
        public bool AlwaysVisible { get; set; }
    }
    public class ColumnViewOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }

    // A view reads its rows from the grid's data source (a list, a BindingSource or an IListSource).
    public class BaseView : Component, ISupportInitialize, DevExpress.XtraPrinting.IPrintable
    {
        private GridControl _gridControl;
        public string Name { get; set; }
        public GridControl GridControl { get => _gridControl; set { _gridControl = value; value?.ViewCollection.Add(this); } }
        public virtual object DataSource => GridControl?.DataSource;
        public object Tag { get; set; }
        public BaseView ParentView { get; set; }
        public int SourceRowHandle { get; set; } = GridControl.InvalidRowHandle;
        public bool IsFocusedView => GridControl?.FocusedView == this;
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public virtual int RowCount => 0;
        public virtual int DataRowCount => RowCount;
        public virtual object GetRow(int rowHandle) => null;
        public virtual bool PostEditor() => true;
        public virtual void CloseEditor() { }
        public object SourceRow { get; set; }
        public virtual void RefreshData() { }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public virtual void Focus() { if (GridControl != null) GridControl.FocusedView = this; }
        public virtual void ExportToXlsx(string filePath) => ExportToXlsx(filePath, null);
        /// <summary>
        /// Export here runs the view through a printable link, so the file holds only what
        /// CreateArea draws: a caption row and display-text rows, without the cell formatting,
        /// groups or summaries that DevExpress exports.
        /// </summary>
        public virtual void ExportToXlsx(string filePath, DevExpress.XtraPrinting.XlsxExportOptions options) { using var fs = File.Create(filePath); ExportToXlsx(fs, options); }
        public virtual void ExportToXlsx(Stream stream, DevExpress.XtraPrinting.XlsxExportOptions options)
        {
            using var link = new DevExpress.XtraPrinting.PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem()) { Component = this };
            link.CreateDocument();
            link.PrintingSystem.ExportToXlsx(stream, options);
        }
        public virtual void CreateArea(string areaName, DevExpress.XtraPrinting.BrickGraphics graph) { }
        internal virtual void OnDataSourceChanged() { }
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event EventHandler DataSourceChanged;
        public event EventHandler Layout;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        protected void RaiseDataSourceChanged() => DataSourceChanged?.Invoke(this, EventArgs.Empty);
        protected void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
    }

    public class ViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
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
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        /// <summary>
        /// The filter string is only stored: rows are never filtered in this stub, unlike
        /// DevExpress, which applies it to RowCount and row handles.
        /// </summary>
        public string ActiveFilterString { get; set; } = string.Empty;
        public DevExpress.XtraEditors.BaseEdit ActiveEditor { get; private set; }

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

        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount || IsNewItemRow(rowHandle);
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;
        public bool IsLastRow => FocusedRowHandle == RowCount - 1;
        public override object GetRow(int rowHandle) { var l = List; return rowHandle >= 0 && rowHandle < l.Count ? l[rowHandle] : null; }
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        /// <summary>
        /// Row handles equal list indexes in this stub because no sorting, grouping or filtering is
        /// applied; in DevExpress the handle is mapped through that data order.
        /// </summary>
        public int GetRowHandle(int dataSourceIndex) => dataSourceIndex;
        /// <summary>
        /// The completed callbacks are ignored, and the search always runs synchronously over the
        /// list in its source order.
        /// </summary>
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

        public object GetRowCellValue(int rowHandle, string fieldName) => GetValue(GetRow(rowHandle), fieldName);
        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);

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
        /// <summary>
        /// SelectRow adds the handle whatever MultiSelect is, unlike DevExpress, which does nothing
        /// here while multiple selection is off.
        /// </summary>
        public void SelectRow(int rowHandle) { if (!_selected.Contains(rowHandle)) { _selected.Add(rowHandle); RaiseSelectionChanged(rowHandle, CollectionChangeAction.Add); } }
        public void UnselectRow(int rowHandle) { if (_selected.Remove(rowHandle)) RaiseSelectionChanged(rowHandle, CollectionChangeAction.Remove); }
        public void ClearSelection() { _selected.Clear(); RaiseSelectionChanged(GridControl.InvalidRowHandle, CollectionChangeAction.Refresh); }
        public virtual void SelectAll() { _selected.Clear(); for (int i = 0; i < RowCount; i++) _selected.Add(i); RaiseSelectionChanged(GridControl.InvalidRowHandle, CollectionChangeAction.Refresh); }
        private void RaiseSelectionChanged(int rowHandle, CollectionChangeAction action) => SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs(action, rowHandle));

        public void MoveFirst() => FocusedRowHandle = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
        public void MoveLast() => FocusedRowHandle = RowCount - 1;
        public void MoveNext() { if (FocusedRowHandle < RowCount - 1) FocusedRowHandle++; }

        /// <summary>
        /// ShowEditor does nothing in this stub, so ActiveEditor stays null and ShowingEditor and
        /// ShownEditor are never raised, unlike DevExpress, which opens the editor for the focused
        /// cell.
        /// </summary>
        public virtual void ShowEditor() { }
        public virtual void HideEditor() { ActiveEditor = null; }
        public override void CloseEditor() { ActiveEditor = null; }
        public override bool PostEditor() => true;
        /// <summary>
        /// UpdateCurrentRow returns true without raising ValidateRow or InvalidRowException, unlike
        /// DevExpress, which validates the row and can reject it.
        /// </summary>
        public virtual bool UpdateCurrentRow() => true;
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
        public void BeginSort() { }
        /// <summary>
        /// EndSort raises EndSorting, but no rows are reordered: SortInfo and the column sort
        /// settings never change the row order in this stub.
        /// </summary>
        public void EndSort() { EndSorting?.Invoke(this, EventArgs.Empty); }
        public void BeginSelection() { }
        public void EndSelection() { }
        public void ClearSorting() { SortInfo.Clear(); foreach (GridColumn c in Columns) c.SortOrder = ColumnSortOrder.None; }
        public bool IsFindPanelVisible { get; private set; }
        public void ShowFindPanel() => IsFindPanelVisible = true;
        public void HideFindPanel() => IsFindPanelVisible = false;
        public virtual void BestFitColumns() { }
        public void BestFitColumns(bool fitOnlyVisibleRows) { }
        /// <summary>
        /// ExpandAllGroups and CollapseAllGroups do nothing because this stub builds no group rows;
        /// Group and GroupIndex have no effect on RowCount.
        /// </summary>
        public virtual void ExpandAllGroups() { }
        public virtual void CollapseAllGroups() { }
        public void ShowCustomization() { }
        /// <summary>
        /// UpdateTotalSummary does nothing in this stub, unlike DevExpress, which recalculates the
        /// totals; SummaryValue keeps whatever a caller set.
        /// </summary>
        public void UpdateTotalSummary() { }
        internal override void OnDataSourceChanged() { _selected.Clear(); RaiseDataSourceChanged(); }

        /// <summary>A row of the visible columns' captions, then a row of their display texts for each row.</summary>
        public override void CreateArea(string areaName, DevExpress.XtraPrinting.BrickGraphics graph)
        {
            var columns = VisibleColumns;
            DrawRow(graph, columns.Select(c => c.GetTextCaption()));
            for (var i = 0; i < RowCount; i++)
                DrawRow(graph, columns.Select(c =>
                {
                    var value = GetRowCellValue(i, c);
                    var e = new CustomColumnDisplayTextEventArgs { Column = c, Value = value, ListSourceRowIndex = i,
                        DisplayText = c.DisplayFormat.IsEmpty ? c.RealColumnEdit.GetDisplayText(value) : c.DisplayFormat.GetDisplayText(value) };
                    CustomColumnDisplayText?.Invoke(this, e);
                    return e.DisplayText;
                }));
        }

        /// <summary>One printed row: a brick whose inner bricks are its cells.</summary>
        internal static void DrawRow(DevExpress.XtraPrinting.BrickGraphics graph, IEnumerable<string> cells)
        {
            var row = new DevExpress.XtraPrinting.CompositeBrick();
            row.InnerBricks.AddRange(cells.Select(c => new DevExpress.XtraPrinting.TextBrick { Text = c }));
            graph.DrawBrick(row);
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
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
        public event EventHandler EndSorting;
        public event InitNewRowEventHandler InitNewRow;
    }

    public enum OperationCompleted { }

    // Event arguments and handlers.
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public class InitNewRowEventArgs : RowEventArgs { public InitNewRowEventArgs(int rowHandle) : base(rowHandle) { } }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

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
        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public int RowHandle { get; }
        public object Row { get; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs() { }
        public GridColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; internal set; }
        public int GroupRowHandle { get; }
        public bool IsForGroupRow => GroupRowHandle < 0;
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public class CustomColumnDataEventArgs : EventArgs
    {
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
        public int ListSourceRow { get; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);
    public class CustomColumnSortEventArgs : EventArgs
    {
        public GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public object RowObject1 { get; set; }
        public object RowObject2 { get; set; }
        public ColumnSortOrder SortOrder { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class CustomDrawObjectEventArgs : EventArgs
    {
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; }
        public Rectangle Bounds { get; set; }
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
        public bool Handled { get; set; }
    }
    public class RowCellCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public object Cell { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public class RowObjectCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        public int RowHandle { get; }
        public object Info { get; set; }
    }
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
    public class ColumnHeaderCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        public GridColumn Column { get; }
        public DevExpress.XtraGrid.Drawing.GridColumnInfoArgs Info { get; set; } = new DevExpress.XtraGrid.Drawing.GridColumnInfoArgs();
        public DevExpress.Utils.Drawing.ObjectPainter Painter { get; set; } = new DevExpress.Utils.Drawing.ObjectPainter();
    }
    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Drawing
{
    public class GridColumnInfoArgs : DevExpress.Utils.Drawing.ObjectInfoArgs
    {
        public string Caption { get; set; }
        public DevExpress.Utils.Drawing.DrawElementInfoCollection InnerElements { get; } = new DevExpress.Utils.Drawing.DrawElementInfoCollection();
    }
    public class FooterCellInfoArgs : DevExpress.Utils.Drawing.ObjectInfoArgs
    {
        public bool AllowDrawBackground { get; set; } = true;
    }
}

namespace DevExpress.XtraGrid
{
    partial class GridControl
    {
        public const int InvalidRowHandle = int.MinValue + 1;
        public const int NewItemRowHandle = int.MinValue + 2;
    }
}
