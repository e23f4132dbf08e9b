// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// DevExpress.XtraTreeList, XtraWizard, DXErrorProvider, XtraVerticalGrid, XtraNavBar. Nodes are built from the data source
// (KeyFieldName/ParentFieldName or ChildListFieldName); nothing is drawn.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Imitates the DevExpress TreeList, wizard, vertical grid and navigation bar controls as plain
    /// object models that take no input. Setting DataSource rebuilds the tree's TreeListNode
    /// objects at once, and the finders, the nodes iterator and ExpandAll then walk those nodes
    /// depth first. Focus and wizard page changes raise a cancellable before-event first and then a
    /// changed-event. Most option classes only store values.
    /// </summary>
    public enum FilterMode { Default, Standard, Smart, Extended, EntireBranch, ParentBranch, Matches, ParentsMatch }
    public enum DefaultNodeCheckBoxStyle { Default, Check, Radio }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool PopulateServiceColumns { get; set; }
        public bool AllowRecursiveNodeChecking { get; set; }
    }
    public class TreeListOptionsView
    {
        public DefaultNodeCheckBoxStyle CheckBoxStyle { get; set; }
        public bool ShowAutoFilterRow { get; set; }
    }
    public class TreeListOptionsFilter
    {
        public FilterMode FilterMode { get; set; }
    }
    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }
    public class TreeListOptionsCustomization
    {
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
    }
    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }

    public class TreeListSelection : List<TreeListNode>
    {
        public void Select(TreeListNode node) { if (!Contains(node)) Add(node); }
        public void Select(IEnumerable<TreeListNode> nodes) { foreach (var n in nodes) Select(n); }
        public void Unselect(TreeListNode node) => Remove(node);
    }

    public class TreeList : DevExpress.XtraEditors.BaseControl
    {
        private object _dataSource;
        private TreeListNode _focused;
        private TreeListColumn _focusedColumn;
        public TreeList() { Nodes = new TreeListNodes(this, null); Columns = new TreeListColumnCollection(this); }
        public object DataSource { get => _dataSource; set { _dataSource = value; RefreshDataSource(); } }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public string ChildListFieldName { get; set; }
        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListSelection Selection { get; } = new TreeListSelection();
        public TreeListNodesIterator NodesIterator => new TreeListNodesIterator(this);
        public int TreeLevelWidth { get; set; } = 18;
        public DevExpress.XtraEditors.BaseEdit ActiveEditor { get; private set; }
        public TreeListNode FocusedNode
        {
            get => _focused;
            set
            {
                if (_focused == value) return;
                var args = new BeforeFocusNodeEventArgs(_focused, value);
                BeforeFocusNode?.Invoke(this, args);
                if (!args.CanFocus) return;
                var old = _focused;
                _focused = value;
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
            }
        }
        public TreeListColumn FocusedColumn { get => _focusedColumn; set { var old = _focusedColumn; _focusedColumn = value; FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(old, value)); } }

        public void RefreshDataSource()
        {
            Nodes.ClearInternal();
            var list = GetList();
            if (!string.IsNullOrEmpty(ChildListFieldName) && list.Count > 0 && TreeListNode.GetValue(list[0], ChildListFieldName) is IEnumerable)
            {
                foreach (var row in list) AddHierarchy(Nodes, row);
            }
            else
            {
                var byKey = new Dictionary<object, TreeListNode>();
                var nodes = new List<(TreeListNode node, object parent)>();
                foreach (var row in list)
                {
                    var n = new TreeListNode(this, row);
                    var key = TreeListNode.GetValue(row, KeyFieldName);
                    if (key != null) byKey[key] = n;
                    nodes.Add((n, TreeListNode.GetValue(row, ParentFieldName)));
                }
                foreach (var (node, parent) in nodes)
                {
                    if (parent != null && byKey.TryGetValue(parent, out var p) && p != node) p.Nodes.AddInternal(node);
                    else Nodes.AddInternal(node);
                }
            }
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
        }
        private void AddHierarchy(TreeListNodes target, object row)
        {
            var n = new TreeListNode(this, row);
            target.AddInternal(n);
            if (TreeListNode.GetValue(row, ChildListFieldName) is IEnumerable children)
                foreach (var c in children) AddHierarchy(n.Nodes, c);
        }
        private IList GetList()
        {
            var ds = _dataSource;
            if (ds is IListSource source) ds = source.GetList();
            if (ds is IList list) return list;
            if (ds is IEnumerable e) return e.Cast<object>().ToList();
            return new ArrayList();
        }
        public IEnumerable<TreeListNode> AllNodes()
        {
            var stack = new Stack<TreeListNode>(Nodes.Reverse<TreeListNode>());
            while (stack.Count > 0)
            {
                var n = stack.Pop();
                yield return n;
                foreach (var c in n.Nodes.Reverse<TreeListNode>()) stack.Push(c);
            }
        }
        public object GetDataRecordByNode(TreeListNode node) => node?.Row;
        public object GetFocusedRow() => FocusedNode?.Row;
        public TreeListNode FindNodeByKeyID(object keyID) => AllNodes().FirstOrDefault(n => Equals(TreeListNode.GetValue(n.Row, KeyFieldName), keyID));
        public TreeListNode FindNodeByFieldValue(string fieldName, object value) => AllNodes().FirstOrDefault(n => Equals(TreeListNode.GetValue(n.Row, fieldName), value));
        public TreeListNode FindNode(Predicate<TreeListNode> match) => AllNodes().FirstOrDefault(n => match(n));
        public void SetFocusedNode(TreeListNode node) => FocusedNode = node;
        public void MoveFirst() => FocusedNode = Nodes.FirstOrDefault();
        public void ExpandAll() { foreach (var n in AllNodes()) n.Expanded = true; }
        /// <summary>
        /// BestFitColumns does nothing in this stub, unlike DevExpress, where it resizes columns to
        /// fit their content.
        /// </summary>
        public void BestFitColumns() { }
        public void ForceInitialize() { }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, unlike DevExpress, where they hold
        /// back repainting until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void CloseEditor() { ActiveEditor = null; }
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        /// <summary>
        /// Apart from FocusedNodeChanged, BeforeFocusNode, FocusedColumnChanged and
        /// DataSourceChanged, no event below is ever raised in this stub, unlike DevExpress, which
        /// raises them while sorting, painting, filtering, editing and changing nodes.
        /// </summary>
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event FilterNodeEventHandler FilterNode;
        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CancelEventHandler ShowingEditor;
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event ValidateNodeEventHandler ValidateNode;
        public event NodeChangedEventHandler NodeChanged;
        public event CompareNodeValuesEventHandler CompareNodeValues;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler DataSourceChanged;
    }
    public class TreeListHitInfo
    {
        public TreeListNode Node { get; set; }
        public TreeListColumn Column { get; set; }
        public bool InRow => Node != null;
    }

    public class NodeEventArgs : EventArgs { public NodeEventArgs(TreeListNode node) { Node = node; } public TreeListNode Node { get; } }
    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
        public bool CanFocus { get; set; } = true;
    }
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(TreeListColumn oldColumn, TreeListColumn column) { OldColumn = oldColumn; Column = column; }
        public TreeListColumn OldColumn { get; }
        public TreeListColumn Column { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
    public class CustomColumnSortEventArgs : EventArgs
    {
        public TreeListNode Node1 { get; }
        public TreeListNode Node2 { get; }
        public object RowObject1 => Node1?.Row;
        public object RowObject2 => Node2?.Row;
        public TreeListColumn Column { get; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; }
        public int Result { get; set; }
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public Rectangle Bounds { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public class FilterNodeEventArgs : NodeEventArgs
    {
        public FilterNodeEventArgs(TreeListNode node) : base(node) { }
        public bool Handled { get; set; }
    }
    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);
    public class GetNodeDisplayValueEventArgs : NodeEventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; set; }
    }
    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public DevExpress.Utils.Menu.DXPopupMenu Menu { get; set; } = new DevExpress.Utils.Menu.DXPopupMenu();
        public TreeListHitInfo HitInfo { get; set; } = new TreeListHitInfo();
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public class ValidateNodeEventArgs : NodeEventArgs
    {
        public ValidateNodeEventArgs(TreeListNode node) : base(node) { }
    }
    public delegate void ValidateNodeEventHandler(object sender, ValidateNodeEventArgs e);
    public enum NodeChangeTypeEnum { Add, Remove, Expanded, Collapsed, Tag, User1, User2, User3, ImageIndex, SelectImageIndex, StateImageIndex, CheckedState, HasChildren, Selected }
    public class NodeChangedEventArgs : NodeEventArgs
    {
        public NodeChangedEventArgs(TreeListNode node, NodeChangeTypeEnum changeType) : base(node) { ChangeType = changeType; }
        public NodeChangeTypeEnum ChangeType { get; }
    }
    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);
    public class CompareNodeValuesEventArgs : EventArgs
    {
        public TreeListNode Node1 { get; }
        public TreeListNode Node2 { get; }
        public TreeListColumn Column { get; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; }
        public int Result { get; set; }
    }
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);

    public class TreeListNodesIterator
    {
        private readonly TreeList _tree;
        public TreeListNodesIterator(TreeList tree) { _tree = tree; }
        public void DoOperation(DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation operation)
        {
            // In this stub a non-root node is skipped when NeedsVisitChildren returns false for
            // that node itself, and its children are still visited from the flat list, unlike
            // DevExpress, where a false result keeps the walk out of that node's children.
            foreach (var n in _tree.AllNodes().ToList()) { if (!operation.NeedsVisitChildren(n) && n.ParentNode != null) continue; operation.Execute(n); }
            operation.FinalizeOperation();
        }
        public void DoOperation(Action<TreeListNode> operation) { foreach (var n in _tree.AllNodes().ToList()) operation(n); }
    }
}

namespace DevExpress.XtraTreeList.Menu { internal static class Placeholder { } }

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    public class TreeListColumn
    {
        private bool _visible;
        public TreeList TreeList { get; internal set; }
        public string Name { get; set; }
        public string FieldName { get; set; } = string.Empty;
        public string Caption { get; set; } = string.Empty;
        public bool Visible { get => _visible; set { _visible = value; if (value && VisibleIndex < 0) VisibleIndex = 0; } }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public int AbsoluteIndex { get; internal set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        /// <summary>
        /// BestFit does nothing in this stub, unlike DevExpress, where it widens or narrows the
        /// column to fit its content.
        /// </summary>
        public void BestFit() { }
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        private readonly TreeList _tree;
        public TreeListColumnCollection(TreeList tree) { _tree = tree; }
        public new void Add(TreeListColumn column) { column.TreeList = _tree; column.AbsoluteIndex = Count; base.Add(column); }
        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private static int _nextId;
        private bool _expanded;
        private CheckState _checkState;
        public TreeListNode(TreeList tree, object row) { TreeList = tree; Row = row; Id = System.Threading.Interlocked.Increment(ref _nextId); Nodes = new TreeListNodes(tree, this); }
        public TreeList TreeList { get; }
        public object Row { get; }
        public int Id { get; }
        public TreeListNodes Nodes { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Owner => ParentNode?.Nodes ?? TreeList.Nodes;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        /// <summary>
        /// Setting Expanded only stores the flag in this stub, unlike DevExpress, which raises
        /// BeforeExpand/AfterExpand or BeforeCollapse/AfterCollapse.
        /// </summary>
        public bool Expanded { get => _expanded; set => _expanded = value; }
        public bool Visible { get; set; } = true;
        public bool Selected { get => TreeList.Selection.Contains(this); set { if (value) TreeList.Selection.Select(this); else TreeList.Selection.Unselect(this); } }
        /// <summary>
        /// Checking a node here changes only that node, and it ignores
        /// OptionsBehavior.AllowRecursiveNodeChecking and raises no event, unlike DevExpress, which
        /// raises BeforeCheckNode and AfterCheckNode and, with recursive checking on, updates child
        /// and parent nodes.
        /// </summary>
        public bool Checked { get => _checkState == CheckState.Checked; set => _checkState = value ? CheckState.Checked : CheckState.Unchecked; }
        public CheckState CheckState { get => _checkState; set => _checkState = value; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public TreeListNode RootNode => ParentNode == null ? this : ParentNode.RootNode;
        public int Index => Owner.IndexOf(this);
        public object this[object columnId] { get => columnId is TreeListColumn c ? GetValue(c) : GetValue(Row, columnId?.ToString()); set { if (columnId is TreeListColumn c) SetValue(c, value); else SetValue(columnId?.ToString(), value); } }
        public object GetValue(TreeListColumn column) => GetValue(Row, column?.FieldName);
        public object GetValue(string fieldName) => GetValue(Row, fieldName);
        public object GetValue(int columnIndex) => GetValue(TreeList.Columns.ElementAtOrDefault(columnIndex));
        public string GetDisplayText(TreeListColumn column) => GetValue(column)?.ToString() ?? string.Empty;
        public string GetDisplayText(string fieldName) => GetValue(fieldName)?.ToString() ?? string.Empty;
        public void SetValue(TreeListColumn column, object value) => SetValue(column?.FieldName, value);
        public void SetValue(string fieldName, object value)
        {
            if (Row == null || string.IsNullOrEmpty(fieldName)) return;
            var p = TypeDescriptor.GetProperties(Row)[fieldName];
            if (p != null && !p.IsReadOnly) p.SetValue(Row, value);
        }
        internal static object GetValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            return TypeDescriptor.GetProperties(row)[fieldName]?.GetValue(row);
        }
    }

    public class TreeListNodes : List<TreeListNode>
    {
        private readonly TreeList _tree;
        public TreeListNodes(TreeList tree, TreeListNode parent) { _tree = tree; ParentNode = parent; }
        public TreeListNode ParentNode { get; }
        public TreeList TreeList => _tree;
        internal void AddInternal(TreeListNode node) { node.ParentNode = ParentNode; base.Add(node); }
        internal void ClearInternal() => base.Clear();
        public TreeListNode Add(object nodeData) { var n = new TreeListNode(_tree, nodeData); AddInternal(n); return n; }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    using DevExpress.XtraTreeList.Nodes;
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool NeedsVisitChildren(TreeListNode node) => true;
        public virtual void FinalizeOperation() { }
    }
}

namespace DevExpress.XtraTreeList.Localization
{
    public enum TreeListStringId { None, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnBestFit, MenuFooterSum }
    public class TreeListLocalizer : DevExpress.Utils.Localization.XtraLocalizer<TreeListStringId>
    {
        public static TreeListLocalizer Active { get; set; } = new TreeListLocalizer();
    }
}

namespace DevExpress.XtraWizard
{
    public enum WizardStyle { Wizard97, WizardAero }

    public class WizardPageChangingEventArgs : CancelEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; set; }
        public Direction Direction { get; }
    }
    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);
    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; }
        public Direction Direction { get; }
    }
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);
    public enum Direction { Forward, Backward }

    public class BaseWizardPage : DevExpress.XtraEditors.XtraPanel
    {
        public bool AllowNext { get; set; } = true;
        public bool AllowBack { get; set; } = true;
        public WizardControl Owner => Parent as WizardControl;
    }
    public class WizardPage : BaseWizardPage
    {
    }
    public class CompletionWizardPage : BaseWizardPage { }

    public class WizardAppearanceCollection
    {
        public AppearanceObject Page { get; } = new AppearanceObject();
    }
    public class WizardImageOptions
    {
        public ImageLayout Layout { get; set; }
        public Image Image { get; set; }
    }
    public class WizardPageCollection : IEnumerable<BaseWizardPage>
    {
        private readonly WizardControl _owner;
        internal WizardPageCollection(WizardControl owner) { _owner = owner; }
        private IEnumerable<BaseWizardPage> Pages => _owner.Controls.OfType<BaseWizardPage>();
        public void Add(BaseWizardPage page) { _owner.Controls.Add(page); if (_owner.SelectedPage == null) _owner.SelectedPage = page; }
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }
        public int IndexOf(BaseWizardPage page) => Pages.ToList().IndexOf(page);
        public IEnumerator<BaseWizardPage> GetEnumerator() => Pages.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class WizardControl : DevExpress.XtraEditors.BaseControl
    {
        private BaseWizardPage _selected;
        public WizardControl() { Pages = new WizardPageCollection(this); }
        public WizardPageCollection Pages { get; }
        public WizardStyle WizardStyle { get; set; }
        public WizardAppearanceCollection Appearance { get; } = new WizardAppearanceCollection();
        public WizardImageOptions ImageOptions { get; } = new WizardImageOptions();
        public BaseWizardPage SelectedPage
        {
            get => _selected;
            set
            {
                if (_selected == value) return;
                var dir = Pages.IndexOf(value) >= Pages.IndexOf(_selected) ? Direction.Forward : Direction.Backward;
                var changing = new WizardPageChangingEventArgs(_selected, value, dir);
                SelectedPageChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                var prev = _selected;
                _selected = changing.Page;
                SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, _selected, dir));
            }
        }
        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        /// <summary>
        /// FinishClick is never raised in this stub, which has no buttons, unlike DevExpress, which
        /// raises it when the Finish button is clicked.
        /// </summary>
        public event CancelEventHandler FinishClick;
    }
}

namespace DevExpress.XtraWizard.Localization
{
    public enum WizardStringId { None, NextText, PreviousText, CancelText, FinishText }
    public class WizardLocalizer : DevExpress.Utils.Localization.XtraLocalizer<WizardStringId>
    {
        public static WizardLocalizer Active { get; set; } = new WizardLocalizer();
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }
}

namespace DevExpress.XtraVerticalGrid
{
    using DevExpress.XtraVerticalGrid.Rows;
    public class VGridControl : DevExpress.XtraEditors.BaseControl
    {
        private object _dataSource;
        public VGridControl() { Rows = new VGridRows(null); }
        public object DataSource { get => _dataSource; set { _dataSource = value; DataSourceChanged?.Invoke(this, EventArgs.Empty); } }
        public VGridRows Rows { get; }
        public int FocusedRecord { get; set; }
        private object Record => _dataSource is IList l ? (l.Count > FocusedRecord ? l[FocusedRecord] : null) : _dataSource;
        private object GetFieldValue(string field) { var r = Record; return r == null || field == null ? null : TypeDescriptor.GetProperties(r)[field]?.GetValue(r); }
        private void SetFieldValue(string field, object value) { var r = Record; var p = r == null || field == null ? null : TypeDescriptor.GetProperties(r)[field]; if (p != null && !p.IsReadOnly) p.SetValue(r, value); }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        /// <summary>
        /// PostEditor and CloseEditor do nothing in this stub, unlike DevExpress, where PostEditor
        /// saves the active editor's value to the data source.
        /// </summary>
        public void PostEditor() { }
        public void CloseEditor() { }
        public event EventHandler DataSourceChanged;
        /// <summary>
        /// CellValueChanged is never raised in this stub, unlike DevExpress, which raises it after
        /// a cell's value is edited.
        /// </summary>
        public event DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler CellValueChanged;
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public object Value { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItem RowEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public string ToolTip { get; set; }
    }
    public class BaseRow
    {
        public BaseRow() { ChildRows = new VGridRows(this); }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public RowProperties Properties { get; } = new RowProperties();
        public VGridRows ChildRows { get; }
        public BaseRow ParentRow { get; internal set; }
        public int Index => ParentRow?.ChildRows.IndexOf(this) ?? -1;
    }
    public class EditorRow : BaseRow
    {
        public EditorRow() { }
    }
    public class VGridRows : List<BaseRow>
    {
        private readonly BaseRow _parent;
        public VGridRows(BaseRow parent) { _parent = parent; }
        public new void Add(BaseRow row) { row.ParentRow = _parent; base.Add(row); }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    using DevExpress.XtraVerticalGrid.Rows;
    public class RowEventArgs : EventArgs { public RowEventArgs(BaseRow row) { Row = row; } public BaseRow Row { get; } }
    public class CellValueChangedEventArgs : RowEventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, int recordIndex, object value) : base(row) { RecordIndex = recordIndex; Value = value; }
        public int RecordIndex { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraNavBar
{
    public enum NavBarDragDrop { Default, None, AllowDrag, AllowDrop, AllowOuterDrop }
    public enum LinkSelectionModeType { None, OneInGroup, OneInControl, OneInGroupAndAllowAutoSelect }
    public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }
    public class NavBarItem : Component
    {
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public NavBarImageOptions ImageOptions { get; } = new NavBarImageOptions();
    }
    public class NavBarImageOptions { }
    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
        public NavBarGroup Group { get; internal set; }
        public string Caption => Item.Caption;
        public bool Visible { get; set; } = true;
    }
    public class NavBarItemLinkCollection : List<NavBarItemLink>
    {
        internal NavBarGroup Owner { get; set; }
        public NavBarItemLink Add(NavBarItem item) { var l = new NavBarItemLink(item) { Group = Owner }; base.Add(l); return l; }
    }
    public class NavBarGroup : Component
    {
        public NavBarGroup() { ItemLinks = new NavBarItemLinkCollection { Owner = this }; }
        public NavBarGroup(string caption) : this() { Caption = caption; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Expanded { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public NavBarItemLinkCollection ItemLinks { get; }
        public NavBarImageOptions ImageOptions { get; } = new NavBarImageOptions();
    }
    public class NavBarLinkEventArgs : EventArgs
    {
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
    public class NavPaneOptions { public int ExpandedWidth { get; set; } }
    public class NavBarControl : DevExpress.XtraEditors.BaseControl
    {
        private NavBarItemLink _selected;
        public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();
        public List<NavBarItem> Items { get; } = new List<NavBarItem>();
        public NavBarDragDrop DragDropFlags { get; set; }
        public LinkSelectionModeType LinkSelectionMode { get; set; }
        public NavBarViewKind PaintStyleKind { get; set; }
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public NavBarItemLink SelectedLink { get => _selected; set { _selected = value; SelectedLinkChanged?.Invoke(this, EventArgs.Empty); } }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        /// <summary>
        /// LinkClicked is never raised in this stub, which takes no clicks, unlike DevExpress,
        /// which raises it when the user clicks an item link.
        /// </summary>
        public event NavBarLinkEventHandler LinkClicked;
        public event EventHandler SelectedLinkChanged;
    }
}
