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
    public enum FilterMode { Default, Standard, Smart, Extended, EntireBranch, ParentBranch, Matches, ParentsMatch }
    public enum DefaultNodeCheckBoxStyle { Default, Check, Radio }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool PopulateServiceColumns { get; set; }
        public bool AllowRecursiveNodeChecking { get; set; }
        public bool AllowIndeterminateCheckState { get; set; }
        public bool EnableFiltering { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool ImmediateEditor { get; set; } = true;
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AutoNodeHeight { get; set; } = true;
        public DevExpress.Utils.EditorShowMode EditorShowMode { get; set; }
    }
    public class TreeListOptionsView
    {
        public DefaultNodeCheckBoxStyle CheckBoxStyle { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool ShowSummaryFooter { get; set; }
        public bool AutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool ShowCheckBoxes { get; set; }
        public DefaultBoolean ShowTreeLines { get; set; }
        public bool ShowFocusedFrame { get; set; } = true;
    }
    public class TreeListOptionsFilter
    {
        public FilterMode FilterMode { get; set; }
        public bool AllowFilterEditor { get; set; } = true;
        public bool ShowAllValuesInFilterPopup { get; set; }
    }
    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }
    public class TreeListOptionsCustomization
    {
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
    }
    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableNodeMenu { get; set; } = true;
    }
    public class TreeListOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public bool AllowFindPanel { get; set; }
    }

    public class TreeListSelection : List<TreeListNode>
    {
        public void Select(TreeListNode node) { if (!Contains(node)) Add(node); }
        public void Select(IEnumerable<TreeListNode> nodes) { foreach (var n in nodes) Select(n); }
        public void Unselect(TreeListNode node) => Remove(node);
        public void Set(TreeListNode node) { Clear(); Add(node); }
    }

    public class TreeList : DevExpress.XtraEditors.BaseControl
    {
        private object _dataSource;
        private TreeListNode _focused;
        private TreeListColumn _focusedColumn;
        public TreeList() { Nodes = new TreeListNodes(this, null); Columns = new TreeListColumnCollection(this); }
        public object DataSource { get => _dataSource; set { _dataSource = value; RefreshDataSource(); } }
        public string DataMember { get; set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public string ChildListFieldName { get; set; }
        public object RootValue { get; set; }
        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListSelection Selection { get; } = new TreeListSelection();
        public TreeListNodesIterator NodesIterator => new TreeListNodesIterator(this);
        public int TreeLevelWidth { get; set; } = 18;
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public DevExpress.XtraEditors.BaseEdit ActiveEditor { get; private set; }
        public object EditingValue { get; set; }
        public string ActiveFilterString { get; set; }
        public int AllNodesCount => AllNodes().Count();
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
        public object GetRow(int nodeId) => AllNodes().FirstOrDefault(n => n.Id == nodeId)?.Row;
        public TreeListNode FindNodeByKeyID(object keyID) => AllNodes().FirstOrDefault(n => Equals(TreeListNode.GetValue(n.Row, KeyFieldName), keyID));
        public TreeListNode FindNodeByFieldValue(string fieldName, object value) => AllNodes().FirstOrDefault(n => Equals(TreeListNode.GetValue(n.Row, fieldName), value));
        public TreeListNode FindNodeByID(int nodeId) => AllNodes().FirstOrDefault(n => n.Id == nodeId);
        public TreeListNode FindNode(Predicate<TreeListNode> match) => AllNodes().FirstOrDefault(n => match(n));
        public TreeListNode GetNodeByVisibleIndex(int index) => AllNodes().ElementAtOrDefault(index);
        public int GetVisibleIndexByNode(TreeListNode node) => AllNodes().ToList().IndexOf(node);
        public void SetFocusedNode(TreeListNode node) => FocusedNode = node;
        public void MoveFirst() => FocusedNode = Nodes.FirstOrDefault();
        public void MoveLast() => FocusedNode = AllNodes().LastOrDefault();
        public void MoveNext() { var all = AllNodes().ToList(); int i = all.IndexOf(FocusedNode); if (i + 1 < all.Count) FocusedNode = all[i + 1]; }
        public void MovePrev() { var all = AllNodes().ToList(); int i = all.IndexOf(FocusedNode); if (i > 0) FocusedNode = all[i - 1]; }
        public void ExpandAll() { foreach (var n in AllNodes()) n.Expanded = true; }
        public void CollapseAll() { foreach (var n in AllNodes()) n.Expanded = false; }
        public void ExpandToLevel(int level) { foreach (var n in AllNodes()) n.Expanded = n.Level < level; }
        public int GetLevelCount() => AllNodes().Select(n => n.Level + 1).DefaultIfEmpty(0).Max();
        public void BestFitColumns() { }
        public void ForceInitialize() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void BeginUnboundLoad() { }
        public void EndUnboundLoad() { }
        public void PostEditor() { }
        public void CloseEditor() { ActiveEditor = null; }
        public void ShowEditor() { }
        public void HideEditor() { ActiveEditor = null; }
        public void RefreshNode(TreeListNode node) { }
        public void ClearNodes() => Nodes.ClearInternal();
        public void CheckAll() { foreach (var n in AllNodes()) n.Checked = true; }
        public void UncheckAll() { foreach (var n in AllNodes()) n.Checked = false; }
        public List<TreeListNode> GetAllCheckedNodes() => AllNodes().Where(n => n.Checked).ToList();
        public void SetNodeCheckState(TreeListNode node, CheckState state, bool recursive) { node.CheckState = state; if (recursive) foreach (var c in node.Nodes) SetNodeCheckState(c, state, true); }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { var n = new TreeListNode(this, nodeData); (parentNode?.Nodes ?? Nodes).AddInternal(n); return n; }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, FindNodeByID(parentNodeId));
        public void DeleteNode(TreeListNode node) { (node.ParentNode?.Nodes ?? Nodes).Remove(node); }
        public void DeleteSelectedNodes() { foreach (var n in Selection.ToList()) DeleteNode(n); }
        public object GetRowCellValue(TreeListNode node, string fieldName) => TreeListNode.GetValue(node?.Row, fieldName);
        public object GetRowCellValue(TreeListNode node, TreeListColumn column) => node?.GetValue(column);
        public void SetRowCellValue(TreeListNode node, TreeListColumn column, object value) => node?.SetValue(column, value);
        public string GetRowCellDisplayText(TreeListNode node, TreeListColumn column) => node?.GetDisplayText(column);
        public DevExpress.XtraTreeList.TreeListHitInfo CalcHitInfo(Point point) => new TreeListHitInfo();
        public void ExportToXlsx(string path) { }
        public void ShowPrintPreview() { }
        public void MakeNodeVisible(TreeListNode node) { }
        public void SelectNode(TreeListNode node) => Selection.Select(node);
        public void UnselectNode(TreeListNode node) => Selection.Unselect(node);
        public void ClearFocusedColumn() => FocusedColumn = null;
        public void FilterNodes() { }
        public void ClearFilter() { ActiveFilterString = null; }
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event FilterNodeEventHandler FilterNode;
        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event ValidateNodeEventHandler ValidateNode;
        public event NodeChangedEventHandler NodeChanged;
        public event CompareNodeValuesEventHandler CompareNodeValues;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler DataSourceChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event NodeEventHandler AfterCheckNode;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event GetStateImageEventHandler GetStateImage;
        public event GetSelectImageEventHandler GetSelectImage;
        public event NodeCellStyleEventHandler NodeCellStyle;
        public event DevExpress.XtraTreeList.CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event DevExpress.XtraTreeList.VirtualTreeGetChildNodesInfoEventHandler VirtualTreeGetChildNodes;
        public event DragObjectOverEventHandler DragObjectOver;
        public event EventHandler SelectionChanged;
        public event CustomNodeCellEditEventHandler CustomNodeCellEdit;
    }
    public class CustomNodeCellEditEventArgs : EventArgs { public TreeListNode Node { get; set; } public TreeListColumn Column { get; set; } public DevExpress.XtraEditors.Repository.RepositoryItem RepositoryItem { get; set; } }
    public delegate void CustomNodeCellEditEventHandler(object sender, CustomNodeCellEditEventArgs e);
    public class DragObjectOverEventArgs : EventArgs { }
    public delegate void DragObjectOverEventHandler(object sender, DragObjectOverEventArgs e);
    public class VirtualTreeGetChildNodesInfo : EventArgs { public object Node { get; set; } public IList Children { get; set; } }
    public delegate void VirtualTreeGetChildNodesInfoEventHandler(object sender, VirtualTreeGetChildNodesInfo e);
    public class CustomColumnDisplayTextEventArgs : EventArgs { public TreeListNode Node { get; set; } public TreeListColumn Column { get; set; } public object Value { get; set; } public string DisplayText { get; set; } }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public enum HitInfoType { None, Cell, Column, Button, Row, RowIndicator, Empty, StateImage, SelectImage, NodeCheckBox }
    public class TreeListHitInfo
    {
        public TreeListNode Node { get; set; }
        public TreeListColumn Column { get; set; }
        public HitInfoType HitInfoType { get; set; }
        public bool InRow => Node != null;
        public bool InRowCell => Node != null && Column != null;
        public Point MousePoint { get; set; }
    }

    public class NodeEventArgs : EventArgs { public NodeEventArgs(TreeListNode node) { Node = node; } public TreeListNode Node { get; } }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public class CheckNodeEventArgs : NodeEventArgs { public CheckNodeEventArgs(TreeListNode node, CheckState prev, CheckState state) : base(node) { PrevState = prev; State = state; } public CheckState PrevState { get; } public CheckState State { get; set; } public bool CanCheck { get; set; } = true; }
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);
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
        public CustomColumnSortEventArgs(TreeListNode node1, TreeListNode node2, object value1, object value2, TreeListColumn column, DevExpress.Data.ColumnSortOrder sortOrder)
        { Node1 = node1; Node2 = node2; NodeValue1 = value1; NodeValue2 = value2; Column = column; SortOrder = sortOrder; }
        public TreeListNode Node1 { get; }
        public TreeListNode Node2 { get; }
        public object NodeValue1 { get; }
        public object NodeValue2 { get; }
        public object RowObject1 => Node1?.Row;
        public object RowObject2 => Node2?.Row;
        public TreeListColumn Column { get; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; }
        public int Result { get; set; }
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column) { Node = node; Column = column; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public string CellText { get; set; }
        public object CellValue { get; set; }
        public Rectangle Bounds { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; }
        public Graphics Graphics => Cache?.Graphics;
        public bool Handled { get; set; }
        public void DefaultDraw() { }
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
        public Point Point { get; set; }
        public TreeListHitInfo HitInfo { get; set; } = new TreeListHitInfo();
        public bool Allow { get; set; } = true;
        public DevExpress.XtraTreeList.Menu.TreeListMenuType MenuType { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public class ValidateNodeEventArgs : NodeEventArgs
    {
        public ValidateNodeEventArgs(TreeListNode node) : base(node) { }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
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
        public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, object value1, object value2, TreeListColumn column, DevExpress.Data.ColumnSortOrder sortOrder)
        { Node1 = node1; Node2 = node2; NodeValue1 = value1; NodeValue2 = value2; Column = column; SortOrder = sortOrder; }
        public TreeListNode Node1 { get; }
        public TreeListNode Node2 { get; }
        public object NodeValue1 { get; }
        public object NodeValue2 { get; }
        public TreeListColumn Column { get; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; }
        public int Result { get; set; }
    }
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);
    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class GetStateImageEventArgs : NodeEventArgs { public GetStateImageEventArgs(TreeListNode node) : base(node) { } public int NodeImageIndex { get; set; } }
    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);
    public class GetSelectImageEventArgs : GetStateImageEventArgs { public GetSelectImageEventArgs(TreeListNode node) : base(node) { } public bool FocusedNode { get; set; } }
    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);
    public class NodeCellStyleEventArgs : NodeEventArgs { public NodeCellStyleEventArgs(TreeListNode node, TreeListColumn column) : base(node) { Column = column; } public TreeListColumn Column { get; } public AppearanceObject Appearance { get; } = new AppearanceObject(); }
    public delegate void NodeCellStyleEventHandler(object sender, NodeCellStyleEventArgs e);

    public class TreeListNodesIterator
    {
        private readonly TreeList _tree;
        public TreeListNodesIterator(TreeList tree) { _tree = tree; }
        public void DoOperation(DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation operation)
        {
            foreach (var n in _tree.AllNodes().ToList()) { if (!operation.NeedsVisitChildren(n) && n.ParentNode != null) continue; operation.Execute(n); }
            operation.FinalizeOperation();
        }
        public void DoOperation(Action<TreeListNode> operation) { foreach (var n in _tree.AllNodes().ToList()) operation(n); }
        public void DoLocalOperation(DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation operation, TreeListNodes nodes)
        {
            foreach (var n in nodes.ToList()) operation.Execute(n);
            operation.FinalizeOperation();
        }
    }
}

namespace DevExpress.XtraTreeList.Menu
{
    public enum TreeListMenuType { User, Column, Summary, Node, AutoFilter }
}

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }
    public class TreeListOptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public DevExpress.XtraGrid.Columns.AutoFilterCondition AutoFilterCondition { get; set; }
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
        public int MinWidth { get; set; }
        public int AbsoluteIndex { get; internal set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public DevExpress.XtraTreeList.Columns.FixedStyle Fixed { get; set; }
        public Type ColumnType { get; set; } = typeof(object);
        public void BestFit() { }
        public string GetCaption() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;
    }
    public enum FixedStyle { None, Left, Right }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        private readonly TreeList _tree;
        public TreeListColumnCollection(TreeList tree) { _tree = tree; }
        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);
        public TreeListColumn ColumnByFieldName(string fieldName) => Find(c => c.FieldName == fieldName);
        public TreeListColumn ColumnByName(string name) => Find(c => c.Name == name);
        public new void Add(TreeListColumn column) { column.TreeList = _tree; column.AbsoluteIndex = Count; base.Add(column); }
        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName }; Add(c); return c; }
        public TreeListColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public TreeListColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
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
        public TreeListNodes RootNodes => TreeList.Nodes;
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Owner => ParentNode?.Nodes ?? TreeList.Nodes;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool HasChildren { get => Nodes.Count > 0; set { } }
        public bool HasAsParent(TreeListNode node) { for (var p = ParentNode; p != null; p = p.ParentNode) if (p == node) return true; return false; }
        public bool Expanded { get => _expanded; set => _expanded = value; }
        public bool Visible { get; set; } = true;
        public bool Selected { get => TreeList.Selection.Contains(this); set { if (value) TreeList.Selection.Select(this); else TreeList.Selection.Unselect(this); } }
        public bool Focused => TreeList.FocusedNode == this;
        public bool Checked { get => _checkState == CheckState.Checked; set => _checkState = value ? CheckState.Checked : CheckState.Unchecked; }
        public CheckState CheckState { get => _checkState; set => _checkState = value; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;
        public TreeListNode RootNode => ParentNode == null ? this : ParentNode.RootNode;
        public TreeListNode FirstNode => Nodes.FirstOrDefault();
        public TreeListNode LastNode => Nodes.LastOrDefault();
        public TreeListNode PrevNode { get { int i = Owner.IndexOf(this); return i > 0 ? Owner[i - 1] : null; } }
        public TreeListNode NextNode { get { int i = Owner.IndexOf(this); return i >= 0 && i + 1 < Owner.Count ? Owner[i + 1] : null; } }
        public TreeListNode PrevVisibleNode => PrevNode ?? ParentNode;
        public TreeListNode NextVisibleNode => NextNode;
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
        public void ExpandAll() { Expanded = true; foreach (var c in Nodes) c.ExpandAll(); }
        public void CollapseAll() { Expanded = false; foreach (var c in Nodes) c.CollapseAll(); }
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
        public TreeListNode FirstNode => this.FirstOrDefault();
        public TreeListNode LastNode => this.LastOrDefault();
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
        public virtual bool NeedsFullIteration => true;
        public virtual void FinalizeOperation() { }
        public virtual bool CanContinueIteration(TreeListNode node) => true;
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
    public class WizardButtonClickEventArgs : CancelEventArgs { public bool Handled { get; set; } }
    public delegate void WizardButtonClickEventHandler(object sender, WizardButtonClickEventArgs e);

    public class BaseWizardPage : DevExpress.XtraEditors.XtraPanel
    {
        public bool AllowNext { get; set; } = true;
        public bool AllowBack { get; set; } = true;
        public bool AllowCancel { get; set; } = true;
        public bool AllowFinish { get; set; } = true;
        public WizardControl Owner => Parent as WizardControl;
        public event WizardPageValidatingEventHandler PageValidating;
        public event EventHandler PageInit;
        public event EventHandler PageCommit;
        public event EventHandler PageRollback;
    }
    public class WizardPageValidatingEventArgs : EventArgs { public bool Valid { get; set; } = true; public string ErrorText { get; set; } public Direction Direction { get; set; } }
    public delegate void WizardPageValidatingEventHandler(object sender, WizardPageValidatingEventArgs e);
    public class WizardPage : BaseWizardPage
    {
        public string DescriptionText { get; set; }
    }
    public class WelcomeWizardPage : BaseWizardPage { public string IntroductionText { get; set; } }
    public class CompletionWizardPage : BaseWizardPage { public string FinishText { get; set; } public string ProceedText { get; set; } }

    public class WizardAppearanceCollection
    {
        public AppearanceObject Page { get; } = new AppearanceObject();
        public AppearanceObject PageTitle { get; } = new AppearanceObject();
        public AppearanceObject ExteriorPage { get; } = new AppearanceObject();
        public AppearanceObject AeroWizardTitle { get; } = new AppearanceObject();
    }
    public class WizardImageOptions
    {
        public ImageLayout Layout { get; set; }
        public Image Image { get; set; }
        public Image HeaderImage { get; set; }
    }
    public class WizardPageCollection : IEnumerable<BaseWizardPage>
    {
        private readonly WizardControl _owner;
        internal WizardPageCollection(WizardControl owner) { _owner = owner; }
        private IEnumerable<BaseWizardPage> Pages => _owner.Controls.OfType<BaseWizardPage>();
        public int Count => Pages.Count();
        public BaseWizardPage this[int index] => Pages.ElementAt(index);
        public void Add(BaseWizardPage page) { _owner.Controls.Add(page); if (_owner.SelectedPage == null) _owner.SelectedPage = page; }
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }
        public void Remove(BaseWizardPage page) => _owner.Controls.Remove(page);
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
        public string NextText { get; set; } = "&Next >";
        public string PreviousText { get; set; } = "< &Back";
        public string CancelText { get; set; } = "Cancel";
        public string FinishText { get; set; } = "&Finish";
        public bool UseCancelButton { get; set; } = true;
        public int SelectedPageIndex { get => _selected == null ? -1 : Pages.IndexOf(_selected); set => SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null; }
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
        public void SetNextPage() { int i = SelectedPageIndex; if (i + 1 < Pages.Count) SelectedPageIndex = i + 1; }
        public void SetPreviousPage() { int i = SelectedPageIndex; if (i > 0) SelectedPageIndex = i - 1; }
        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event WizardButtonClickEventHandler NextClick;
        public event WizardButtonClickEventHandler PrevClick;
        public event EventHandler HelpClick;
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

    public class DXErrorProvider : Component
    {
        private readonly Dictionary<Control, (string text, ErrorType type)> _errors = new();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public bool HasErrors => _errors.Count > 0;
        public void SetError(Control control, string errorText) => SetError(control, errorText, ErrorType.Default);
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            if (string.IsNullOrEmpty(errorText)) _errors.Remove(control); else _errors[control] = (errorText, errorType);
        }
        public string GetError(Control control) => _errors.TryGetValue(control, out var e) ? e.text : string.Empty;
        public ErrorType GetErrorType(Control control) => _errors.TryGetValue(control, out var e) ? e.type : ErrorType.None;
        public void ClearErrors() => _errors.Clear();
        public void SetIconAlignment(Control control, ErrorIconAlignment alignment) { }
        public Control[] GetControlsWithError() => _errors.Keys.ToArray();
        public Control[] GetControlsWithError(ErrorType errorType) => _errors.Where(e => e.Value.type == errorType).Select(e => e.Key).ToArray();
        public void UpdateBinding() { }
    }

    public interface IDXDataErrorInfo
    {
        void GetPropertyError(string propertyName, ErrorInfo info);
        void GetError(ErrorInfo info);
    }
    public class ErrorInfo
    {
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
    }
}

namespace DevExpress.XtraVerticalGrid
{
    using DevExpress.XtraVerticalGrid.Rows;

    public class VGridOptionsBehavior { public bool Editable { get; set; } = true; public bool ResizeRowHeaders { get; set; } = true; public bool ResizeRowValues { get; set; } = true; }
    public class VGridOptionsView { public bool ShowButtons { get; set; } = true; }
    public class VGridControl : DevExpress.XtraEditors.BaseControl
    {
        private object _dataSource;
        public VGridControl() { Rows = new VGridRows(null); }
        public object DataSource { get => _dataSource; set { _dataSource = value; DataSourceChanged?.Invoke(this, EventArgs.Empty); } }
        public VGridRows Rows { get; }
        public BaseRow FocusedRow { get; set; }
        public int FocusedRecord { get; set; }
        public int RecordWidth { get; set; } = 100;
        public int RowHeaderWidth { get; set; } = 100;
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public LayoutViewStyle LayoutStyle { get; set; }
        public object GetCellValue(BaseRow row, int recordIndex) => row is EditorRow er ? GetFieldValue(er.Properties.FieldName) : null;
        public void SetCellValue(BaseRow row, int recordIndex, object value) { if (row is EditorRow er) SetFieldValue(er.Properties.FieldName, value); }
        private object Record => _dataSource is IList l ? (l.Count > FocusedRecord ? l[FocusedRecord] : null) : _dataSource;
        private object GetFieldValue(string field) { var r = Record; return r == null || field == null ? null : TypeDescriptor.GetProperties(r)[field]?.GetValue(r); }
        private void SetFieldValue(string field, object value) { var r = Record; var p = r == null || field == null ? null : TypeDescriptor.GetProperties(r)[field]; if (p != null && !p.IsReadOnly) p.SetValue(r, value); }
        public void RetrieveFields() { }
        public void RetrieveFields(bool forceRowsVisibility) { }
        public void BestFit() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void RefreshDataSource() { }
        public void PostEditor() { }
        public void CloseEditor() { }
        public event EventHandler DataSourceChanged;
        public event DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler CellValueChanged;
        public event DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler CellValueChanging;
        public event DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;
        public event DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler CustomRecordCellEdit;
    }
    public enum LayoutViewStyle { SingleRecordView, MultiRecordView, BandsView }
    public class PropertyGridControl : VGridControl
    {
        public object SelectedObject { get; set; }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool ReadOnly { get; set; }
        public object Value { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItem RowEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public Type RowType { get; set; }
        public string ToolTip { get; set; }
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public bool AllowEdit { get; set; } = true;
    }
    public class BaseRow
    {
        public BaseRow() { ChildRows = new VGridRows(this); }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public bool Expanded { get; set; } = true;
        public int Height { get; set; } = -1;
        public object Tag { get; set; }
        public RowProperties Properties { get; } = new RowProperties();
        public VGridRows ChildRows { get; }
        public BaseRow ParentRow { get; internal set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool HasChildren => ChildRows.Count > 0;
        public int Index => ParentRow?.ChildRows.IndexOf(this) ?? -1;
    }
    public class EditorRow : BaseRow
    {
        public EditorRow() { }
        public EditorRow(string fieldName) { Properties.FieldName = fieldName; }
    }
    public class CategoryRow : BaseRow
    {
        public CategoryRow() { }
        public CategoryRow(string caption) { Properties.Caption = caption; }
    }
    public class MultiEditorRow : BaseRow { public List<RowProperties> PropertiesCollection { get; } = new List<RowProperties>(); }
    public class VGridRows : List<BaseRow>
    {
        private readonly BaseRow _parent;
        public VGridRows(BaseRow parent) { _parent = parent; }
        public new void Add(BaseRow row) { row.ParentRow = _parent; base.Add(row); }
        public void AddRange(BaseRow[] rows) { foreach (var r in rows) Add(r); }
        public BaseRow this[string name] => Find(r => r.Name == name || r.Properties.FieldName == name);
        public BaseRow GetRowByFieldName(string fieldName) => GetRowByFieldName(fieldName, true);
        public BaseRow GetRowByFieldName(string fieldName, bool recursive)
        {
            foreach (var r in this)
            {
                if (r.Properties.FieldName == fieldName) return r;
                if (recursive && r.ChildRows.GetRowByFieldName(fieldName, true) is { } c) return c;
            }
            return null;
        }
        public BaseRow GetRowByCaption(string caption) => Find(r => r.Properties.Caption == caption);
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
    public class CustomDrawRowValueCellEventArgs : RowEventArgs
    {
        public CustomDrawRowValueCellEventArgs(BaseRow row) : base(row) { }
        public string CellText { get; set; }
        public object CellValue { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);
    public class GetCustomRowCellEditEventArgs : RowEventArgs
    {
        public GetCustomRowCellEditEventArgs(BaseRow row, int recordIndex) : base(row) { RecordIndex = recordIndex; }
        public int RecordIndex { get; }
        public DevExpress.XtraEditors.Repository.RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void GetCustomRowCellEditEventHandler(object sender, GetCustomRowCellEditEventArgs e);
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
        public string Hint { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public Image SmallImage { get; set; }
        public NavBarImageOptions ImageOptions { get; } = new NavBarImageOptions();
        public event NavBarLinkEventHandler LinkClicked;
    }
    public class NavBarImageOptions { public Image SmallImage { get; set; } public Image LargeImage { get; set; } }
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
        public void AddRange(NavBarItemLink[] links) { foreach (var l in links) { l.Group = Owner; base.Add(l); } }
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
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarItemLink AddItem() { var i = new NavBarItem(); return ItemLinks.Add(i); }
    }
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }
    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
    public class NavPaneOptions { public int ExpandedWidth { get; set; } public bool ShowOverflowPanel { get; set; } = true; }
    public class NavBarControl : DevExpress.XtraEditors.BaseControl
    {
        private NavBarItemLink _selected;
        public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();
        public List<NavBarItem> Items { get; } = new List<NavBarItem>();
        public NavBarDragDrop DragDropFlags { get; set; }
        public LinkSelectionModeType LinkSelectionMode { get; set; }
        public NavBarViewKind PaintStyleKind { get; set; }
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public NavBarGroup ActiveGroup { get; set; }
        public NavBarItemLink SelectedLink { get => _selected; set { _selected = value; SelectedLinkChanged?.Invoke(this, EventArgs.Empty); } }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarLinkEventHandler LinkPressed;
        public event EventHandler SelectedLinkChanged;
    }
}
