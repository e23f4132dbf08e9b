// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// DevExpress.XtraGrid.Views.Grid / BandedGrid / Card / Layout / Items / ViewInfo and the grid's menus and localizer.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Imitates the DevExpress grid views, hit info, view info, banded grid, menus and localizer,
    /// so callers compile and run without the library. Most members only hold values or do nothing,
    /// and no event declared here is ever raised.
    /// </summary>
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum DetailExpandButtonMode { Default, AlwaysEnabled, CheckDefaultDetail, CheckAllDetails }
    public enum GridMenuType { User, Summary, Column, Group, Row, AutoFilter }

    public class GridOptionsView : ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool ShowGroupPanelColumnsAsSingleRow { get; set; }
        public bool AllowCellMerge { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; } = GroupFooterShowMode.VisibleIfExpanded;
    }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
    }
    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool AllowExpandEmptyDetails { get; set; }
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public bool ShowDetailTabs { get; set; } = true;
        public DetailExpandButtonMode SmartDetailExpandButtonMode { get; set; }
    }
    public class GridOptionsSelection : ColumnViewOptionsSelection { }
    public class GridOptionsBehavior : OptionsBehavior { }
    public class GridOptionsMenu : ColumnViewOptionsMenu { }
    public class GridOptionsNavigation
    {
        public bool EnterMoveNextColumn { get; set; }
    }

    public class GridView : ColumnView
    {
        private readonly HashSet<int> _expandedMasterRows = new HashSet<int>();
        public GridView() { }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public new GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public ScrollStyleFlags ScrollStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public int DetailHeight { get; set; } = 350;
        public int DetailVerticalIndent { get; set; }
        public int GroupCount { get; set; }
        public int IndicatorWidth { get; set; } = -1;
        public bool SynchronizeClones { get; set; } = true;
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public GridColumnReadOnlyCollection SortedColumns => new GridColumnReadOnlyCollection(Columns.Cast<GridColumn>().Where(c => c.SortOrder != DevExpress.Data.ColumnSortOrder.None));
        /// <summary>
        /// Expanded state is a set of row handles. The stub does not check that the row is a master
        /// row and raises no MasterRow events, whereas DevExpress raises MasterRowExpanding and
        /// related events when rows are expanded.
        /// </summary>
        public bool GetMasterRowExpanded(int rowHandle) => _expandedMasterRows.Contains(rowHandle);
        public void SetMasterRowExpanded(int rowHandle, bool expand) { if (expand) _expandedMasterRows.Add(rowHandle); else _expandedMasterRows.Remove(rowHandle); }
        public void CollapseMasterRow(int rowHandle) => SetMasterRowExpanded(rowHandle, false);
        /// <summary>
        /// Empty body: group rows never expand in this stub, unlike DevExpress, where
        /// ExpandGroupRow expands the given group row.
        /// </summary>
        public void ExpandGroupRow(int rowHandle) { }
        public void ExpandGroupRow(int rowHandle, bool recursive) { }
        /// <summary>
        /// Only HitPoint is filled. HitTest stays None and RowHandle stays invalid, whereas
        /// DevExpress works out the element, row and column under the point.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point point) => new GridHitInfo { HitPoint = point };
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));
        public GridViewInfo GetViewInfo() => new GridViewInfo(this);
        /// <summary>
        /// Empty body: nothing scrolls, unlike DevExpress, which scrolls the view so the row
        /// becomes visible.
        /// </summary>
        public void MakeRowVisible(int rowHandle) { }
        public void MakeRowVisible(int rowHandle, bool invalidate) { }
        public void ClearGrouping() { foreach (GridColumn c in Columns) c.GroupIndex = -1; }
        /// <summary>
        /// Empty bodies: grouping state never changes here, unlike DevExpress, which expands or
        /// collapses every group row.
        /// </summary>
        public override void ExpandAllGroups() { }
        public override void CollapseAllGroups() { }
        protected virtual void DoMouseSortColumn(GridColumn column, Keys key) { }
        public new GridViewAppearances Appearance { get; } = new GridViewAppearances();
        private readonly Dictionary<(int, GridColumn), string> _columnErrors = new();
        public void SetColumnError(GridColumn column, string errorText) => SetColumnError(column, errorText, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default);
        public void SetColumnError(GridColumn column, string errorText, DevExpress.XtraEditors.DXErrorProvider.ErrorType errorType)
        {
            // Errors are stored under the row that has focus when this is called, and are never
            // displayed. An empty text removes the entry.
            if (string.IsNullOrEmpty(errorText)) _columnErrors.Remove((FocusedRowHandle, column)); else _columnErrors[(FocusedRowHandle, column)] = errorText;
        }
        public void ClearColumnErrors() => _columnErrors.Clear();
        public object GetListSourceRow(int listSourceRowIndex) => GetRow(listSourceRowIndex);
        // Group rows have negative handles, -1 for the first group; a group's data row is its first row.
        public int GetDataRowHandleByGroupRowHandle(int groupRowHandle)
        {
            var groupColumns = Columns.Cast<GridColumn>().Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
            // Groups come from the data rows in their stored order, keyed by the joined values of
            // all grouped columns. Only innermost-level groups are numbered, by first appearance,
            // so with values A, B, A a handle of -2 gives data row 1. DevExpress numbers group
            // rows at every level in sorted display order.
            var firstRows = Enumerable.Range(0, DataRowCount).GroupBy(i => string.Join("\u001f", groupColumns.Select(c => GetRowCellValue(i, c)))).Select(g => g.First()).ToList();
            var index = -groupRowHandle - 1;
            return index >= 0 && index < firstRows.Count ? firstRows[index] : GridControl.InvalidRowHandle;
        }
        /// <summary>
        /// Always true, unlike DevExpress, which reports whether the master row has child data.
        /// </summary>
        public bool IsMasterRowEmpty(int rowHandle) => true;
        public void RefreshEditor(bool updateEditorValue) { }
        public void SetFocusedRowModified() { }
        public DevExpress.Data.CurrencyDataController DataController { get; } = new DevExpress.Data.CurrencyDataController();
        /// <summary>
        /// Empty body: nothing is copied, unlike DevExpress, which copies the other view's settings
        /// and, if asked, its event handlers.
        /// </summary>
        public virtual void Assign(BaseView view, bool copyEvents) { }

        /// <summary>
        /// None of these events is raised anywhere in this stub. DevExpress raises them while it
        /// paints, edits and handles input.
        /// </summary>
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event DevExpress.Data.CustomSummaryEventHandler CustomSummaryCalculate;
        public event MasterRowEmptyEventHandler MasterRowEmpty;
        public event MasterRowCanExpandEventHandler MasterRowExpanding;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowGetLevelDefaultViewEventHandler MasterRowGetLevelDefaultView;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowClickEventHandler RowClick;
        public event CustomColumnSortEventHandler CustomColumnGroup;
    }
    public class GridColumnReadOnlyCollection : List<GridColumn>
    {
        public GridColumnReadOnlyCollection(IEnumerable<GridColumn> columns) : base(columns) { }
    }
    public class GridViewAppearances : ViewAppearances { }

    public class FooterCellCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public DevExpress.XtraGrid.Drawing.FooterCellInfoArgs Info { get; set; } = new DevExpress.XtraGrid.Drawing.FooterCellInfoArgs();
    }
    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);
    public class RowIndicatorCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; }
        public DevExpress.Utils.Drawing.ObjectPainter Painter { get; set; } = new DevExpress.Utils.Drawing.ObjectPainter();
    }
    public class IndicatorObjectInfoArgs : DevExpress.Utils.Drawing.ObjectInfoArgs
    {
        public int ImageIndex { get; set; }
        public bool IsRowIndicator { get; set; }
        public int RowHandle { get; set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public GridRowCellState State { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    [Flags] public enum GridRowCellState { Default = 0, Focused = 1, Selected = 2, FocusedCell = 4, GridFocused = 8, Dirty = 16, FocusedAndGridFocused = 9, Even = 32, Odd = 64, Hot = 128 }
    public class RowStyleEventArgs : EventArgs
    {
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public GridRowCellState State { get; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public DevExpress.XtraEditors.Repository.RepositoryItem RepositoryItem { get; set; }
        public object CellValue { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class MasterRowEmptyEventArgs : RowEventArgs
    {
        public MasterRowEmptyEventArgs(int rowHandle, int relationIndex, bool isEmpty) : base(rowHandle) { RelationIndex = relationIndex; IsEmpty = isEmpty; }
        public int RelationIndex { get; }
        public bool IsEmpty { get; set; }
    }
    public delegate void MasterRowEmptyEventHandler(object sender, MasterRowEmptyEventArgs e);
    public class MasterRowCanExpandEventArgs : RowEventArgs
    {
        public MasterRowCanExpandEventArgs(int rowHandle, int relationIndex, bool allow) : base(rowHandle) { RelationIndex = relationIndex; Allow = allow; }
        public int RelationIndex { get; }
        public bool Allow { get; set; }
    }
    public delegate void MasterRowCanExpandEventHandler(object sender, MasterRowCanExpandEventArgs e);
    public class MasterRowGetChildListEventArgs : RowEventArgs
    {
        public MasterRowGetChildListEventArgs(int rowHandle, int relationIndex) : base(rowHandle) { RelationIndex = relationIndex; }
        public int RelationIndex { get; }
        public IList ChildList { get; set; }
    }
    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);
    public class MasterRowGetLevelDefaultViewEventArgs : RowEventArgs
    {
        public MasterRowGetLevelDefaultViewEventArgs(int rowHandle, int relationIndex) : base(rowHandle) { RelationIndex = relationIndex; }
        public int RelationIndex { get; }
        public BaseView DefaultView { get; set; }
    }
    public delegate void MasterRowGetLevelDefaultViewEventHandler(object sender, MasterRowGetLevelDefaultViewEventArgs e);
    public class MasterRowGetRelationCountEventArgs : RowEventArgs
    {
        public MasterRowGetRelationCountEventArgs(int rowHandle, int relationCount) : base(rowHandle) { RelationCount = relationCount; }
        public int RelationCount { get; set; }
    }
    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);
    public class MasterRowGetRelationNameEventArgs : RowEventArgs
    {
        public MasterRowGetRelationNameEventArgs(int rowHandle, int relationIndex, string relationName) : base(rowHandle) { RelationIndex = relationIndex; RelationName = relationName; }
        public int RelationIndex { get; }
        public string RelationName { get; set; }
    }
    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public GridMenuType MenuType { get; }
        public DevExpress.XtraGrid.Menu.GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class RowClickEventArgs : DXMouseEventArgs
    {
        public RowClickEventArgs(DXMouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, RowIndicator, Column, ColumnButton, ColumnFilterButton, ColumnEdge, GroupPanel, GroupPanelColumn, Footer, RowFooter, EmptyRow, VScrollBar, HScrollBar, MasterTabPageHeader, RowDetail, RowEdge, FilterPanel, RowPreview, RowGroupCheckSelector, Band, BandEdge, BandButton, CustomizationForm, ViewCaption }

    public class GridHitInfo
    {
        public Point HitPoint { get; set; }
        public GridHitTest HitTest { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public BaseView View { get; set; }
        public bool InRow => HitTest is GridHitTest.Row or GridHitTest.RowCell or GridHitTest.RowIndicator or GridHitTest.RowEdge or GridHitTest.RowDetail or GridHitTest.RowPreview;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InColumn => HitTest == GridHitTest.Column;
    }

    public class GridCellInfo
    {
        public Rectangle CellButtonRect;
        public Rectangle CellValueRect;
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public Rectangle Bounds { get; set; }
        public DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo ViewInfo { get; set; }
        public GridDataRowInfo RowInfo { get; set; }
    }
    public class GridRowInfo
    {
        public int RowHandle { get; set; }
        public Rectangle Bounds { get; set; }
        public bool IsNewItemRow => RowHandle == GridControl.NewItemRowHandle;
    }
    public class GridDataRowInfo : GridRowInfo { }
    public class GridGroupRowInfo : GridRowInfo
    {
        public string GroupText { get; set; }
        public object EditValue { get; set; }
        public GridColumn Column { get; set; }
    }
    public class GridViewInfo
    {
        public GridViewInfo(GridView view) { View = view; }
        public GridView View { get; }
        public Rectangle Bounds { get; set; }
        /// <summary>
        /// Always null, unlike DevExpress, which returns layout information for a visible cell.
        /// </summary>
        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column) => null;
        public GridCellInfo GetGridCellInfo(GridHitInfo hitInfo) => null;
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class OptionsBand
    {
        public bool FixedWidth { get; set; }
    }

    public class GridBand
    {
        public GridBand() { Columns = new GridBandColumnCollection(this); }
        public string Name { get; set; }
        public string Caption { get; set; } = string.Empty;
        public string ToolTip { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public object Tag { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public GridBandColumnCollection Columns { get; }
        public BandedGridView View { get; internal set; }
        public GridBandImageOptions ImageOptions { get; } = new GridBandImageOptions();
        public int Index => View?.Bands.IndexOf(this) ?? -1;
        public string GetTextCaption() => Caption;
    }
    public class GridBandImageOptions
    {
        public Image Image { get; set; }
        public StringAlignment Alignment { get; set; }
    }

    public class GridBandCollection : CollectionBase, IEnumerable<GridBand>
    {
        internal BandedGridView View { get; set; }
        public GridBand this[int index] => (GridBand)List[index];
        public GridBand this[string name] => List.Cast<GridBand>().FirstOrDefault(b => b.Name == name || b.Caption == name);
        public int Add(GridBand band) { band.View = View; return List.Add(band); }
        public void AddRange(GridBand[] bands) { foreach (var b in bands) Add(b); }
        public void Remove(GridBand band) => List.Remove(band);
        public int IndexOf(GridBand band) => List.IndexOf(band);
        public new IEnumerator<GridBand> GetEnumerator() => InnerList.Cast<GridBand>().GetEnumerator();
    }

    public class GridBandColumnCollection : CollectionBase, IEnumerable<BandedGridColumn>
    {
        private readonly GridBand _band;
        public GridBandColumnCollection(GridBand band) { _band = band; }
        public int Add(BandedGridColumn column) { column.OwnerBand = _band; return List.Add(column); }
        public new IEnumerator<BandedGridColumn> GetEnumerator() => InnerList.Cast<BandedGridColumn>().GetEnumerator();
    }

    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
    }

    public class BandedGridColumnCollection : GridColumnCollection
    {
        protected override GridColumn CreateColumn() => new BandedGridColumn();
        public void AddRange(BandedGridColumn[] columns) { foreach (var c in columns) Add(c); }
    }

    public class BandedGridOptionsView : GridOptionsView { }

    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands.View = this; }
        protected override GridColumnCollection CreateColumnCollection() => new BandedGridColumnCollection();
        public new BandedGridColumnCollection Columns => (BandedGridColumnCollection)base.Columns;
        public GridBandCollection Bands { get; } = new GridBandCollection();
        public new BandedGridOptionsView OptionsView { get; } = new BandedGridOptionsView();
        public DevExpress.XtraGrid.Views.Base.ScrollVisibility HorzScrollVisibility { get; set; }
        /// <summary>
        /// Only HitPoint is set, as in the GridView version. The banded HitTest stays None.
        /// </summary>
        public new DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo CalcHitInfo(Point point) => new DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo { HitPoint = point };
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public class BandedGridHitInfo : GridHitInfo
    {
        public new BandedGridHitTest HitTest { get; set; }
    }
    public enum BandedGridHitTest { None, Row, RowCell, RowIndicator, Column, ColumnButton, ColumnFilterButton, ColumnEdge, GroupPanel, GroupPanelColumn, Footer, RowFooter, EmptyRow, VScrollBar, HScrollBar, MasterTabPageHeader, RowDetail, RowEdge, FilterPanel, RowPreview, Band, BandEdge, BandButton, BandPanel }
}

namespace DevExpress.XtraGrid.Views.Card { internal static class Placeholder { } }

namespace DevExpress.XtraGrid.Views.Layout { internal static class Placeholder { } }

namespace DevExpress.XtraGrid.Views.Base.ViewInfo { internal static class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Base.Handler { internal static class Placeholder { } }
namespace DevExpress.XtraGrid.Controls { internal static class Placeholder { } }
namespace DevExpress.XtraGrid.Blending { internal static class Placeholder { } }

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu() { }
        /// <summary>
        /// Has no setter, so it is always null here, unlike DevExpress, where it gives the view the
        /// menu belongs to.
        /// </summary>
        public GridView View { get; }
    }
    public class GridViewColumnMenu : GridViewMenu
    {
        public GridColumn Column { get; set; }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { None, MenuColumnChooser, MenuColumnColumnCustomization, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, MenuColumnGroup, MenuColumnUnGroup, MenuColumnBestFit, FindControlFindButton, FindControlClearButton, FindNullPrompt }
    public class GridLocalizer : DevExpress.Utils.Localization.XtraLocalizer<GridStringId>
    {
        public static GridLocalizer Active { get; set; } = new GridLocalizer();
    }
}
