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
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum DetailExpandButtonMode { Default, AlwaysEnabled, CheckDefaultDetail, CheckAllDetails }
    public enum GridEditingMode { Default, Inplace, EditForm, EditFormInplace, EditFormInplaceHideCurrentRow }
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
        public bool ShowPreview { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool AllowHtmlDrawGroups { get; set; }
        public bool ShowChildrenInGroupPanel { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode GroupFooterShowMode { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public int GroupDrawMode { get; set; }
        public int PreviewIndent { get; set; }
        public int RowAutoHeightMaxLines { get; set; }
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public int BestFitMaxRowCount { get; set; } = -1;
        public DefaultBoolean EnableAppearanceHotTrackedRow { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GridGroupRowStyle GroupRowStyle { get; set; }
        public bool ShowBands { get; set; } = true;
        public DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool ShowGroupPanelColumnsAsSingleRow { get; set; }
    }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum GridGroupRowStyle { Default, Standard, Compact }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowChangeColumnParent { get; set; }
        public bool AllowChangeBandParent { get; set; }
        public bool AllowBandMoving { get; set; } = true;
        public bool AllowBandResizing { get; set; } = true;
        public bool ShowBandsInCustomizationForm { get; set; } = true;
    }
    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool AllowExpandEmptyDetails { get; set; }
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public bool ShowDetailTabs { get; set; } = true;
        public bool AllowZoomDetail { get; set; } = true;
        public DefaultBoolean ShowEmbeddedDetailIndent { get; set; }
        public DetailExpandButtonMode SmartDetailExpandButtonMode { get; set; }
        public bool SmartDetailExpand { get; set; } = true;
        public bool AutoZoomDetail { get; set; }
        public DetailMode DetailMode { get; set; }
    }
    public enum DetailMode { Default, Classic, Embedded }
    public class GridOptionsSelection : ColumnViewOptionsSelection { }
    public class GridOptionsBehavior : OptionsBehavior { }
    public class GridOptionsMenu : ColumnViewOptionsMenu { }
    public class GridOptionsPrint : ViewPrintOptionsBase { }
    public class GridOptionsFilter : ColumnViewOptionsFilter { }
    public class GridOptionsNavigation
    {
        public bool EnterMoveNextColumn { get; set; }
        public bool AutoMoveRowFocus { get; set; }
        public bool AutoFocusNewRow { get; set; }
        public bool UseTabKey { get; set; } = true;
        public bool UseOfficePageNavigation { get; set; } = true;
    }
    public class GridOptionsHint
    {
        public bool ShowCellHints { get; set; } = true;
        public bool ShowColumnHeaderHints { get; set; } = true;
        public bool ShowFooterHints { get; set; } = true;
    }
    public class GridOptionsEditForm
    {
        public int ColumnCount { get; set; } = 3;
        public DefaultBoolean ShowOnEnterKey { get; set; }
        public DefaultBoolean ShowOnDoubleClick { get; set; }
        public DefaultBoolean ShowOnF2Key { get; set; }
    }

    public class GridView : ColumnView
    {
        private readonly HashSet<int> _expandedMasterRows = new HashSet<int>();
        public GridView() { }
        public GridView(GridControl ownerGrid) { GridControl = ownerGrid; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public new GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public new GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public int DetailHeight { get; set; } = 350;
        public int DetailVerticalIndent { get; set; }
        public int GroupCount { get; set; }
        public int IndicatorWidth { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        public int GroupRowHeight { get; set; } = -1;
        public int LevelIndent { get; set; } = -1;
        public int PreviewLineCount { get; set; } = -1;
        public int HorzScrollStep { get; set; }
        public int TopRowIndex { get; set; }
        public int LeftCoord { get; set; }
        public bool SynchronizeClones { get; set; } = true;
        public string PreviewFieldName { get; set; }
        public string GroupFormat { get; set; }
        public string GroupPanelText { get; set; }
        public string NewItemRowText { get; set; }
        public GridColumn PressedColumn { get; set; }
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public GridColumnReadOnlyCollection GroupedColumns => new GridColumnReadOnlyCollection(Columns.Cast<GridColumn>().Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex));
        public GridColumnReadOnlyCollection SortedColumns => new GridColumnReadOnlyCollection(Columns.Cast<GridColumn>().Where(c => c.SortOrder != DevExpress.Data.ColumnSortOrder.None));
        public GridColumn GetVisibleColumn(int visibleIndex) => VisibleColumns.ElementAtOrDefault(visibleIndex);
        public bool IsDetailRowExpanded(int rowHandle) => false;
        public bool IsShowDetailButtons => OptionsView.ShowDetailButtons;
        public bool IsGroupRowExpanded(int rowHandle) => true;
        public RowVisibleState IsRowVisible(int rowHandle) => IsValidRowHandle(rowHandle) ? RowVisibleState.Visible : RowVisibleState.Hidden;
        public bool IsCellSelected(int rowHandle, GridColumn column) => IsRowSelected(rowHandle);
        public bool GetMasterRowExpanded(int rowHandle) => _expandedMasterRows.Contains(rowHandle);
        public void SetMasterRowExpanded(int rowHandle, bool expand) { if (expand) _expandedMasterRows.Add(rowHandle); else _expandedMasterRows.Remove(rowHandle); }
        public void SetMasterRowExpandedEx(int rowHandle, int relationIndex, bool expand) => SetMasterRowExpanded(rowHandle, expand);
        public void CollapseAllDetails() => _expandedMasterRows.Clear();
        public void ExpandMasterRow(int rowHandle) => SetMasterRowExpanded(rowHandle, true);
        public void CollapseMasterRow(int rowHandle) => SetMasterRowExpanded(rowHandle, false);
        public BaseView GetDetailView(int rowHandle, int relationIndex) => null;
        public BaseView GetVisibleDetailView(int rowHandle) => null;
        public int GetRelationIndex(int rowHandle, string relationName) => 0;
        public void ExpandGroupRow(int rowHandle) { }
        public void ExpandGroupRow(int rowHandle, bool recursive) { }
        public void CollapseGroupRow(int rowHandle) { }
        public void SetRowExpanded(int rowHandle, bool expanded) { }
        public void SetRowExpanded(int rowHandle, bool expanded, bool recursive) { }
        public bool GetRowExpanded(int rowHandle) => true;
        public int GetChildRowCount(int rowHandle) => 0;
        public int GetChildRowHandle(int rowHandle, int childIndex) => GridControl.InvalidRowHandle;
        public int GetParentRowHandle(int rowHandle) => GridControl.InvalidRowHandle;
        public string GetGroupRowDisplayText(int rowHandle) => string.Empty;
        public object GetGroupRowValue(int rowHandle) => null;
        public object GetGroupRowValue(int rowHandle, GridColumn column) => null;
        public object GetGroupSummaryValue(int rowHandle, GridGroupSummaryItem item) => null;
        public string GetGroupSummaryText(int rowHandle) => string.Empty;
        public string GetRowFooterCellText(int rowHandle, GridColumn column) => string.Empty;
        public GridHitInfo CalcHitInfo(Point point) => new GridHitInfo { HitPoint = point };
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));
        public GridViewInfo GetViewInfo() => new GridViewInfo(this);
        public void SelectCell(int rowHandle, GridColumn column) => SelectRow(rowHandle);
        public void UnselectCell(int rowHandle, GridColumn column) => UnselectRow(rowHandle);
        public void SelectCells(int startRowHandle, GridColumn startColumn, int endRowHandle, GridColumn endColumn) => SelectRows(startRowHandle, endRowHandle);
        public GridCell[] GetSelectedCells() => GetSelectedRows().Select(r => new GridCell(r, FocusedColumn)).ToArray();
        public GridColumn[] GetSelectedCells(int rowHandle) => FocusedColumn == null ? [] : [FocusedColumn];
        public void MakeRowVisible(int rowHandle) { }
        public void MakeRowVisible(int rowHandle, bool invalidate) { }
        public void MakeColumnVisible(GridColumn column) { }
        public void ShowColumnChooser() { }
        public void HideColumnChooser() { }
        public void OptionsViewChanged() { }
        public void ClearGrouping() { foreach (GridColumn c in Columns) c.GroupIndex = -1; }
        public override void ExpandAllGroups() { }
        public override void CollapseAllGroups() { }
        public void ShowEditForm() { }
        public void CloseEditForm() { }
        public void SetAutoFilterValue(GridColumn column, object value, DevExpress.XtraGrid.Columns.AutoFilterCondition condition) { }
        public void ShowFilterPopup(GridColumn column) { }
        public int CalcRowHeight(int rowHandle) => 20;
        public void ResetAutoFilterConditions() { }
        protected virtual void DoMouseSortColumn(GridColumn column, Keys key) { }
        public new GridViewAppearances Appearance { get; } = new GridViewAppearances();
        private readonly Dictionary<(int, GridColumn), string> _columnErrors = new();
        public bool HasColumnErrors => _columnErrors.Count > 0;
        public void SetColumnError(GridColumn column, string errorText) => SetColumnError(column, errorText, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default);
        public void SetColumnError(GridColumn column, string errorText, DevExpress.XtraEditors.DXErrorProvider.ErrorType errorType)
        {
            if (string.IsNullOrEmpty(errorText)) _columnErrors.Remove((FocusedRowHandle, column)); else _columnErrors[(FocusedRowHandle, column)] = errorText;
        }
        public string GetColumnError(GridColumn column) => _columnErrors.TryGetValue((FocusedRowHandle, column), out var e) ? e : string.Empty;
        public void ClearColumnErrors() => _columnErrors.Clear();
        public object GetListSourceRow(int listSourceRowIndex) => GetRow(listSourceRowIndex);
        public bool IsMasterRowEmpty(int rowHandle) => true;
        public void RefreshEditor(bool updateEditorValue) { }
        public void SetFocusedRowModified() { }
        public DevExpress.Data.CurrencyDataController DataController { get; } = new DevExpress.Data.CurrencyDataController();
        public virtual void Assign(BaseView view, bool copyEvents) { }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event FooterCellCustomDrawEventHandler CustomDrawRowFooterCell;
        public event RowObjectCustomDrawEventHandler CustomDrawRowFooter;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event CustomDrawEventHandler CustomDrawFooter;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event DevExpress.Data.CustomSummaryEventHandler CustomSummaryCalculate;
        public event DevExpress.Data.CustomSummaryExistEventHandler CustomSummaryExists;
        public event MasterRowEmptyEventHandler MasterRowEmpty;
        public event MasterRowCanExpandEventHandler MasterRowExpanding;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public event CustomMasterRowEventHandler MasterRowCollapsed;
        public event MasterRowCanExpandEventHandler MasterRowCollapsing;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowGetLevelDefaultViewEventHandler MasterRowGetLevelDefaultView;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationDisplayCaption;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event EventHandler TopRowChanged;
        public event EventHandler LeftCoordChanged;
        public event RowObjectEventHandler GroupRowExpanded;
        public event RowObjectEventHandler GroupRowCollapsed;
        public event RowAllowEventHandler GroupRowExpanding;
        public event RowAllowEventHandler GroupRowCollapsing;
        public event CustomColumnSortEventHandler CustomColumnGroup;
        public event DragObjectDropEventHandler DragObjectDrop;
        public event EventHandler<DevExpress.XtraGrid.Views.Grid.FilterPopupCheckedListBoxEventArgs> ShowFilterPopupCheckedListBox;
        public event EventHandler<SelectionChangingEventArgs> SelectionChanging;
        public event EventHandler<EditFormShowingEventArgs> EditFormShowing;
        public event CustomColumnDisplayTextEventHandler CustomGroupDisplayText;
    }
    public enum RowVisibleState { Hidden, Visible, Partially }
    public class GridColumnReadOnlyCollection : List<GridColumn>
    {
        public GridColumnReadOnlyCollection(IEnumerable<GridColumn> columns) : base(columns) { }
    }
    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }
    public class GridViewAppearances : ViewAppearances { }

    public class RowAllowEventArgs : RowEventArgs { public RowAllowEventArgs(int rowHandle, bool allow) : base(rowHandle) { Allow = allow; } public bool Allow { get; set; } }
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);
    public class SelectionChangingEventArgs : CancelEventArgs { public int ControllerRow { get; set; } public CollectionChangeAction Action { get; set; } }
    public class EditFormShowingEventArgs : EventArgs { public int RowHandle { get; set; } public bool Allow { get; set; } = true; }
    public class FilterPopupCheckedListBoxEventArgs : EventArgs { public GridColumn Column { get; set; } public DevExpress.XtraEditors.Controls.CheckedListBoxItemCollection CheckedComboBox { get; set; } }
    public class CalcRowHeightEventArgs : RowEventArgs { public CalcRowHeightEventArgs(int rowHandle) : base(rowHandle) { } public int RowHeight { get; set; } }
    public delegate void CalcRowHeightEventHandler(object sender, CalcRowHeightEventArgs e);
    public class DragObjectDropEventArgs : EventArgs { public object DragObject { get; set; } public int DropInfo { get; set; } }
    public delegate void DragObjectDropEventHandler(object sender, DragObjectDropEventArgs e);

    public class FooterCellCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        public FooterCellCustomDrawEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Info { get; set; }
        public object Painter { get; set; }
    }
    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);
    public class RowIndicatorCustomDrawEventArgs : CustomDrawObjectEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle) { RowHandle = rowHandle; Info = new IndicatorObjectInfoArgs(); }
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; }
        public object Painter { get; set; }
    }
    public class IndicatorObjectInfoArgs : DevExpress.Utils.Drawing.ObjectInfoArgs
    {
        public string DisplayText { get; set; }
        public int ImageIndex { get; set; }
        public bool IsRowIndicator { get; set; }
        public int RowHandle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, GridRowCellState state, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; State = state; Appearance = appearance ?? new AppearanceObject(); }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public GridRowCellState State { get; }
        public AppearanceObject Appearance { get; }
        public object CellValue { get; set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    [Flags] public enum GridRowCellState { Default = 0, Focused = 1, Selected = 2, FocusedCell = 4, GridFocused = 8, Dirty = 16, FocusedAndGridFocused = 9, Even = 32, Odd = 64, Hot = 128 }
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance, GridRowCellState state) { RowHandle = rowHandle; Appearance = appearance ?? new AppearanceObject(); State = state; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public GridRowCellState State { get; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, DevExpress.XtraEditors.Repository.RepositoryItem repositoryItem) { RowHandle = rowHandle; Column = column; RepositoryItem = repositoryItem; }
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
    public class CustomMasterRowEventArgs : RowEventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex) : base(rowHandle) { RelationIndex = relationIndex; }
        public int RelationIndex { get; }
    }
    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);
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
        public PopupMenuShowingEventArgs(GridMenuType menuType, DevExpress.XtraGrid.Menu.GridViewMenu menu, GridHitInfo hitInfo) { MenuType = menuType; Menu = menu; HitInfo = hitInfo; }
        public GridMenuType MenuType { get; }
        public DevExpress.XtraGrid.Menu.GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        public Point Point => HitInfo?.HitPoint ?? Point.Empty;
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class RowClickEventArgs : DXMouseEventArgs
    {
        public RowClickEventArgs(DXMouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public MouseEventArgs MouseArgs => this;
        public GridHitInfo HitInfo { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public class RowCellClickEventArgs : RowClickEventArgs
    {
        public RowCellClickEventArgs(DXMouseEventArgs e, int rowHandle, GridColumn column) : base(e, rowHandle) { Column = column; }
        public GridColumn Column { get; }
        public object CellValue { get; set; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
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
        public bool InColumnPanel => HitTest is GridHitTest.Column or GridHitTest.ColumnButton or GridHitTest.ColumnEdge or GridHitTest.ColumnFilterButton;
        public bool InGroupRow => InRow && RowHandle < 0;
        public bool InDataRow => InRow && RowHandle >= 0;
        public bool InFooter => HitTest == GridHitTest.Footer;
        public bool InGroupPanel => HitTest is GridHitTest.GroupPanel or GridHitTest.GroupPanelColumn;
        public bool InFilterPanel => HitTest == GridHitTest.FilterPanel;
        public bool IsValid => HitTest != GridHitTest.None;
        public bool InBandPanel => HitTest == GridHitTest.Band;
    }

    public class GridCellInfo
    {
        public Rectangle CellButtonRect;
        public Rectangle CellValueRect;
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public Rectangle Bounds { get; set; }
        public object CellValue { get; set; }
        public DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo ViewInfo { get; set; }
        public GridDataRowInfo RowInfo { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public class GridRowInfo
    {
        public int RowHandle { get; set; }
        public Rectangle Bounds { get; set; }
        public Rectangle DataBounds { get; set; }
        public int Level { get; set; }
        public bool IsGroupRow => RowHandle < 0;
        public bool IsNewItemRow => RowHandle == GridControl.NewItemRowHandle;
        public object RowKey { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public class GridDataRowInfo : GridRowInfo { public List<GridCellInfo> Cells { get; } = new List<GridCellInfo>(); }
    public class GridGroupRowInfo : GridRowInfo
    {
        public string GroupText { get; set; }
        public object EditValue { get; set; }
        public GridColumn Column { get; set; }
        public Rectangle ButtonBounds { get; set; }
        public bool GroupExpanded { get; set; } = true;
        public int GroupValueContentBounds { get; set; }
    }
    public class GridColumnInfoArgs : DevExpress.Utils.Drawing.ObjectInfoArgs
    {
        public GridColumn Column { get; set; }
        public string Caption { get; set; }
        public Rectangle CaptionRect { get; set; }
        public List<object> InnerElements { get; } = new List<object>();
    }
    public class GridFooterCellInfoArgs : DevExpress.Utils.Drawing.ObjectInfoArgs
    {
        public GridColumn Column { get; set; }
        public string DisplayText { get; set; }
        public object Value { get; set; }
        public GridSummaryItem SummaryItem { get; set; }
    }
    public class GridRowCollection : List<GridRowInfo>
    {
        public GridRowInfo GetInfoByHandle(int rowHandle) => Find(r => r.RowHandle == rowHandle);
        public GridRowInfo FindRow(int rowHandle) => GetInfoByHandle(rowHandle);
    }
    public class GridColumnsInfo : List<GridColumnInfoArgs>
    {
        public GridColumnInfoArgs this[GridColumn column] => Find(c => c.Column == column);
    }
    public class GridViewRects
    {
        public Rectangle Rows { get; set; }
        public Rectangle ColumnPanel { get; set; }
        public Rectangle Footer { get; set; }
        public Rectangle Client { get; set; }
        public Rectangle Bounds { get; set; }
        public Rectangle GroupPanel { get; set; }
        public Rectangle IndicatorBounds { get; set; }
    }
    public class GridViewInfo
    {
        public GridViewInfo(GridView view) { View = view; }
        public GridView View { get; }
        public GridRowCollection RowsInfo { get; } = new GridRowCollection();
        public GridColumnsInfo ColumnsInfo { get; } = new GridColumnsInfo();
        public GridViewRects ViewRects { get; } = new GridViewRects();
        public Rectangle Bounds { get; set; }
        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column) => null;
        public GridCellInfo GetGridCellInfo(GridHitInfo hitInfo) => null;
        public GridRowInfo GetGridRowInfo(int rowHandle) => RowsInfo.GetInfoByHandle(rowHandle);
        public GridHitInfo CalcHitInfo(Point point) => new GridHitInfo { HitPoint = point };
        public int CalcRowHeight(Graphics g, int rowHandle, int level) => 20;
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBandAppearances
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }
    public class OptionsBand
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
        public bool AllowPress { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class GridBand
    {
        public GridBand() { Columns = new GridBandColumnCollection(this); }
        public string Name { get; set; }
        public string Caption { get; set; } = string.Empty;
        public string CustomizationCaption { get; set; }
        public string ToolTip { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int RowCount { get; set; } = 1;
        public object Tag { get; set; }
        public FixedStyle Fixed { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public GridBandColumnCollection Columns { get; }
        public GridBandCollection Children { get; } = new GridBandCollection();
        public GridBand ParentBand { get; internal set; }
        public BandedGridView View { get; internal set; }
        public GridBandImageOptions ImageOptions { get; } = new GridBandImageOptions();
        public bool HasChildren => Children.Count > 0;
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
        public GridBand AddBand(string caption) { var b = new GridBand { Caption = caption }; Add(b); return b; }
        public void AddRange(GridBand[] bands) { foreach (var b in bands) Add(b); }
        public void Insert(int index, GridBand band) { band.View = View; List.Insert(index, band); }
        public void Remove(GridBand band) => List.Remove(band);
        public bool Contains(GridBand band) => List.Contains(band);
        public int IndexOf(GridBand band) => List.IndexOf(band);
        public int VisibleBandCount => List.Cast<GridBand>().Count(b => b.Visible);
        public new IEnumerator<GridBand> GetEnumerator() => List.Cast<GridBand>().GetEnumerator();
        public GridBand FirstVisibleBand => List.Cast<GridBand>().FirstOrDefault(b => b.Visible);
    }

    public class GridBandColumnCollection : CollectionBase, IEnumerable<BandedGridColumn>
    {
        private readonly GridBand _band;
        public GridBandColumnCollection(GridBand band) { _band = band; }
        public BandedGridColumn this[int index] => (BandedGridColumn)List[index];
        public int Add(BandedGridColumn column) { column.OwnerBand = _band; return List.Add(column); }
        public void AddRange(BandedGridColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Insert(int index, BandedGridColumn column) { column.OwnerBand = _band; List.Insert(index, column); }
        public void Remove(BandedGridColumn column) => List.Remove(column);
        public bool Contains(BandedGridColumn column) => List.Contains(column);
        public int IndexOf(BandedGridColumn column) => List.IndexOf(column);
        public int VisibleColumnCount => List.Cast<BandedGridColumn>().Count(c => c.Visible);
        public new IEnumerator<BandedGridColumn> GetEnumerator() => List.Cast<BandedGridColumn>().GetEnumerator();
    }

    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
        public int RowCount { get; set; } = 1;
        public int ColVIndex { get; set; }
        public bool AutoFillDown { get; set; }
    }

    public class BandedGridColumnCollection : GridColumnCollection
    {
        public new BandedGridColumn this[int index] => (BandedGridColumn)base[index];
        public new BandedGridColumn this[string fieldName] => (BandedGridColumn)base[fieldName];
        public new BandedGridColumn ColumnByFieldName(string fieldName) => (BandedGridColumn)base.ColumnByFieldName(fieldName);
        public new BandedGridColumn ColumnByName(string name) => (BandedGridColumn)base.ColumnByName(name);
        protected override GridColumn CreateColumn() => new BandedGridColumn();
        public new BandedGridColumn AddField(string fieldName) => (BandedGridColumn)base.AddField(fieldName);
        public new BandedGridColumn AddVisible(string fieldName) => (BandedGridColumn)base.AddVisible(fieldName);
        public new BandedGridColumn AddVisible(string fieldName, string caption) => (BandedGridColumn)base.AddVisible(fieldName, caption);
        public void AddRange(BandedGridColumn[] columns) { foreach (var c in columns) Add(c); }
    }

    public class BandedGridOptionsView : GridOptionsView { }

    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands.View = this; }
        public BandedGridView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }
        protected override GridColumnCollection CreateColumnCollection() => new BandedGridColumnCollection();
        public new BandedGridColumnCollection Columns => (BandedGridColumnCollection)base.Columns;
        public GridBandCollection Bands { get; } = new GridBandCollection();
        public int BandPanelRowHeight { get; set; } = -1;
        public int MinBandPanelRowCount { get; set; } = 1;
        public new BandedGridOptionsView OptionsView { get; } = new BandedGridOptionsView();
        public GridBandAppearances AppearanceBand { get; } = new GridBandAppearances();
        public new DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo CalcHitInfo(Point point) => new DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo { HitPoint = point };
        public event EventHandler<BandEventArgs> BandWidthChanged;
        public event EventHandler<BandHeaderCustomDrawEventArgs> CustomDrawBandHeader;
    }
    public class BandEventArgs : EventArgs { public GridBand Band { get; set; } }
    public class BandHeaderCustomDrawEventArgs : CustomDrawObjectEventArgs { public GridBand Band { get; set; } public object Info { get; set; } }
    public class AdvBandedGridView : BandedGridView { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public class BandedGridHitInfo : GridHitInfo
    {
        public DevExpress.XtraGrid.Views.BandedGrid.GridBand Band { get; set; }
        public new BandedGridHitTest HitTest { get; set; }
    }
    public enum BandedGridHitTest { None, Row, RowCell, RowIndicator, Column, ColumnButton, ColumnFilterButton, ColumnEdge, GroupPanel, GroupPanelColumn, Footer, RowFooter, EmptyRow, VScrollBar, HScrollBar, MasterTabPageHeader, RowDetail, RowEdge, FilterPanel, RowPreview, Band, BandEdge, BandButton, BandPanel }
    public class BandedGridViewInfo : GridViewInfo
    {
        public BandedGridViewInfo(DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view) : base(view) { }
    }
    public class GridBandInfoArgs : DevExpress.Utils.Drawing.ObjectInfoArgs
    {
        public DevExpress.XtraGrid.Views.BandedGrid.GridBand Band { get; set; }
        public string Caption { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardView : ColumnView
    {
        public string CardCaptionFormat { get; set; }
        public int CardWidth { get; set; } = 200;
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView : ColumnView
    {
        public string CardCaptionFormat { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo { internal static class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Base.Handler { internal static class Placeholder { } }
namespace DevExpress.XtraGrid.Controls { internal static class Placeholder { } }
namespace DevExpress.XtraGrid.Blending { internal static class Placeholder { } }

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu() { }
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; }
        public void Init(GridHitInfo hitInfo) { }
        public void Show(Point pos) { }
    }
    public class GridViewColumnMenu : GridViewMenu
    {
        public GridViewColumnMenu(GridView view) : base(view) { }
        public GridColumn Column { get; set; }
    }
    public class GridViewFooterMenu : GridViewMenu { public GridViewFooterMenu(GridView view) : base(view) { } }
    public class GridViewGroupPanelMenu : GridViewMenu { public GridViewGroupPanelMenu(GridView view) : base(view) { } }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { None, MenuColumnChooser, MenuColumnColumnCustomization, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, MenuColumnGroup, MenuColumnUnGroup, MenuColumnBestFit, FindControlFindButton, FindControlClearButton, FindNullPrompt }
    public class GridLocalizer : DevExpress.Utils.Localization.XtraLocalizer<GridStringId>
    {
        public static GridLocalizer Active { get; set; } = new GridLocalizer();
    }
    public class GridResLocalizer : GridLocalizer { }
}
