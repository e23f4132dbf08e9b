/*
 * A WinForms control that shows budget chapters as a tree and leaves loading, saving, validation
 * rules and deletion to an IPostnrEditorViewCommand, reporting user actions back through events.
 * The constructor wires the toolbar buttons. ViewReadyAsync loads the tree, attaches the editing,
 * focus and key handlers, then resolves the user's write right. The Chapters setter rebinds the
 * data and reapplies the visibility filter from the check box and Revision. IsInRole, _postsToMove
 * and the command's lock and addition state are shared by the editor, context menu and toolbar
 * checks. SetMenuButtonsEnabled is re-run whenever any of these changes.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.VisualStudio.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.PostnrEditor;

[LocalizationAttribute("73cd2c97-fd5e-4d5c-80e6-68ea96c9a9eb")]
public partial class PostnrEditorView : UserControlWithProgressBar, IPostnrEditorView
{
    #region Members

    /// <summary>
    /// Every command call goes through this field. WithCommand can replace it after construction,
    /// and nothing here checks it for null.
    /// </summary>
    private IPostnrEditorViewCommand _command;

    /// <summary>
    /// Set by the Disposed handler so its cleanup runs at most once.
    /// </summary>
    private bool _disposed = false;

    // show/hide chapters
    private bool _allChaptersVisible = true;

    // copy/mode posts to anоther chapter
    private List<Budget> _postsToMove;

    // avoid multiple node focus changed events
    private int _prevNodeId = -1;

    #endregion

    /// <summary>
    /// InitializeComponent must run before the wiring below, because the button fields are created
    /// there. barButtonItem4 is wired in the designer to the help handler, while barButtonItem7 is
    /// routed here to barButtonItem4_ItemClick, which adds an XmlProject row.
    /// </summary>
    public PostnrEditorView(IPostnrEditorViewCommand command)
    {
        _command = command;
        InitializeComponent();

        this.Disposed += PostnrEditorView_Disposed;

        // The three add buttons share one async handler and differ only in the NodeType passed:
        // Post, Master or PredefinedPost.
        barButtonItem3.OnAsyncItemClick((_, _) => OnAddNewChapterAsync(NodeType.Post));
        barButtonItem2.OnAsyncItemClick((_, _) => OnAddNewChapterAsync(NodeType.Master));
        barButtonItem1.OnAsyncItemClick((_, _) => OnAddNewChapterAsync(NodeType.PredefinedPost));
        
        btnPastePosts.OnAsyncItemClick(BtnPastePosts_ItemClickAsync);

        barButtonItem5.ItemClick += barButtonItem5_ItemClick;
        barButtonItem6.ItemClick += barButtonItem6_ItemClick;
        barButtonItem8.ItemClick += barButtonItem8_ItemClick;
        barButtonItem7.ItemClick += barButtonItem4_ItemClick;
    }

    #region Properties
    public void WithCommand(IPostnrEditorViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// Fetched from the command on every access, not cached.
    /// </summary>
    public PostnrChapterTree ChapterTree => _command.GetChapterTree();

    public bool TreeLoaded { get; set; }

    public Revision Revision { get; set; }

    /// <summary>
    /// Write-only. Rebinding focuses the first row, rebuilds the nodes and fits the columns before
    /// SetNodeVisibility, so the check-box and revision filters apply to the new nodes.
    /// </summary>
    public List<PostnrChapter> Chapters
    {
        set
        {
            if (this.treeList.IsDisposed)
            {
                return;
            }

            this.bindingSource_PostnrChapter.DataSource = value;
            this.treeList.MoveFirst();
            RefreshTree();
            SetNodeVisibility();
        }
    }

    /// <summary>
    /// Write-only. True hides the whole toolbar and turns off in-place editing; context-menu items
    /// are not affected here.
    /// </summary>
    public bool ReadOnly
    {
        set
        {
            this.bar2.Visible = !value;
            this.treeList.OptionsBehavior.Editable = !value;
        }
    }

    /// <summary>
    /// Stays false until ViewReadyAsync resolves the write right. Until then ShowingEditor cancels
    /// every edit and SetMenuButtonsEnabled disables the role-dependent buttons.
    /// </summary>
    private bool IsInRole { get; set; } = false;

    #endregion

    #region Events

    /// <summary>
    /// The sort comparer is attached before loading so loaded nodes come out ordered. The focus,
    /// validation and key handlers are attached only afterwards, so no ChapterSelected or save is
    /// triggered by the initial load.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
        treeList.CompareNodeValues += treeList_CompareNodeValues;
        await _command.LoadTreeAsync();

        repositoryItemCheckEdit1.EditValueChanged += repositoryItemCheckEdit1_EditValueChanged;
        treeList.ValidatingEditor += treeList_ValidatingEditor;
        treeList.FocusedNodeChanged += treeList_FocusedNodeChanged;
        treeList.NodeChanged += treeList_NodeChanged;
        treeList.ShowingEditor += treeList_ShowingEditor;
        treeList.OnAsyncValidateNode(treeList_ValidateNodeAsync);
        this.treeList.OnAsyncKeyDown(treeList_KeyDownAsync);

        // BudgetLocked only recomputes the button states, and it has to run after IsInRole is set
        // for them to reflect the right.
        IsInRole = await _command.HasWriteRightAsync(Domain.Enums.Right.ProjectBudgetDescription);
        BudgetLocked();
    }

    /// <summary>
    /// Disposes the binding source and tree and clears both fields. It returns early if it has
    /// already run or either field is already null.
    /// </summary>
    private void PostnrEditorView_Disposed(object sender, EventArgs e)
    {
        if (_disposed ||
            this.treeList == null ||
            this.bindingSource_PostnrChapter == null)
        {
            return;
        }

        _disposed = true;

        this.bindingSource_PostnrChapter.Dispose();
        this.bindingSource_PostnrChapter = null;

        this.treeList.Dispose();
        this.treeList = null;
    }

    /// <summary>
    /// The check box starts checked, as set in the designer. Unchecking it hides non-predefined
    /// chapters that have no budgets anywhere in their subtree.
    /// </summary>
    private void repositoryItemCheckEdit1_EditValueChanged(object sender, EventArgs e)
    {
        _allChaptersVisible = (bool)((CheckEdit)sender).EditValue;
        SetNodeVisibility();
    }

    /// <summary>
    /// Needs a focused chapter. The command's rule check runs before the input dialog, so a
    /// disallowed add never prompts. If the dialog is cancelled, null code and name are still
    /// passed to AddNewChapterAsync. On success a Post row is requested for whatever chapter is
    /// focused afterwards.
    /// </summary>
    private async Task OnAddNewChapterAsync(NodeType position)
    {
        var current = GetCurrentChapter();
        if (current == null)
        {
            return;
        }

        var validation = _command.IsChapterAddingAllowed(current, position);
        if (validation.Allowed)
        {
            var (code, name) = GetNewChapterCodeAndName();
            var result = await WithProgressBarAsync(() => _command.AddNewChapterAsync(current, position, code, name));
            if (result.Success)
            {
                AddPost(ChapterPostType.Post);
            }
            else
            {
                switch (result.ErrorCode)
                {
                    case AddNewChapterErrorCode.DuplicatedCode:
                        this.ShowWarning(Properties.Resources.DoubleCodeNamesNotAllowed);
                        break;
                    case AddNewChapterErrorCode.CodeDoesNotMatchLevelRequirements:
                        this.ShowError(Properties.Resources.CodeNotMatchType);
                        break;
                }
            }
        }
        else
        {
            // Only these two validation codes produce a message; any other refusal ends silently.
            switch (validation.ErrorCode)
            {
                case ChapterAddingValidationErrorCode.MaximumNumberOfLevelsExceeded:
                    this.ShowWarning(Properties.Resources.NoMoreThan6Level);
                    break;
                case ChapterAddingValidationErrorCode.ImportedChaptersDetected:
                    this.ShowError(Properties.Resources.ImportedChaptersNotAllowed);
                    break;
            }
        }
    }

    /// <summary>
    /// The view only announces the direction; a MovePost subscriber performs the move.
    /// </summary>
    private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
    {
        MovePost?.Invoke(this, new MovePostArgs(Direction.Up));
    }
    
    private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
    {
        MovePost?.Invoke(this, new MovePostArgs(Direction.Down));
    }
    
    private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddPost(ChapterPostType.Post);
    }
    
    private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddPost(ChapterPostType.XmlProject);
    }
    
    private Task BtnPastePosts_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        return PastePostsAsync();
    }

    /// <summary>
    /// These events start with an empty delegate, so raising them works with no subscribers.
    /// </summary>
    public event System.EventHandler<MovePostArgs> MovePost = delegate { };

    public event System.EventHandler<AddBudgetRowArgs> AddBudgetRow = delegate { };

    private void barButtonItem4_ItemClick_1(object sender, ItemClickEventArgs e)
    {
        _command.ShowHelp(HelpChapters.Budget);
    }

    /// <summary>
    /// With no subscriber this returns false, so unchecking the box hides every non-predefined
    /// chapter. With several subscribers, only the last handler's return value counts.
    /// </summary>
    public event Func<Guid?[], bool> HasBudgets = _ => false;

    public event Action<bool> RaiseBudgetListChangedEvents = delegate { };

    /// <summary>
    /// Besides the listed cases, a locked budget still allows editing when the command reports an
    /// addition. For example, with the right, a lock and an addition, a non-predefined chapter is
    /// editable. The role and lock clause applies even when no chapter is focused.
    /// </summary>
    private void treeList_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
    {
        var current = GetCurrentChapter();

        // Cancel edit if node is predefined
        // |
        // Cancel code edit if node is auto-created (xml id set)
        // |
        // Cancel edit if budget is locked
        if (current is { IsPredefined: true } ||
            (current != null &&
            treeList.FocusedColumn == colCode &&
            !string.IsNullOrEmpty(current.XmlProjectId)) ||
            (!this.IsInRole || (this._command.IsBudgetLocked() && !this._command.HasAddition())))
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Only added nodes are expanded. The change is marshalled to the UI thread with BeginInvoke
    /// when the event arrives from another thread.
    /// </summary>
    private void treeList_NodeChanged(object sender, NodeChangedEventArgs e)
    {
        if (e.ChangeType != NodeChangeTypeEnum.Add || e.Node == null)
        {
            return;
        }

        if (this.InvokeRequired)
        {
            BeginInvoke(new MethodInvoker(() => { e.Node.Expanded = true; }));
        }
        else
        {
            e.Node.Expanded = true;
        }
    }

    /// <summary>
    /// Clicks outside a row leave the menu untouched. The clicked node is focused first, which also
    /// runs FocusedNodeChanged, so the chapter read below is the one under the cursor.
    /// </summary>
    private void treeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        if (!e.HitInfo.InRow)
        {
            return;
        }

        treeList.FocusedNode = e.HitInfo.Node;
        PostnrChapter chapter = GetCurrentChapter();

        // paste menu item exists?
        var item = ((DXSubMenuItem)e.Menu).Items
            .FirstOrDefault(c => c.Tag is string s && s == "Paste");

        // The Tag lookup ensures a menu gets at most one Paste item. Its Enabled state is
        // recomputed on every opening.
        if (item is null)
        {
            item = new DXMenuItem(Properties.Resources.PastePostsToChapter,
                delegate { })
            { Tag = "Paste" };
            item.OnAsyncClick((_, _) => PastePostsAsync()).DisposeWhen(this);
            ((DXSubMenuItem)e.Menu).Items.Add(item);
        }

        // Paste needs a non-predefined chapter, an unlocked budget, the write right and at least
        // one pending post.
        item.Enabled = (chapter is { IsPredefined: false } &&
            !this._command.IsBudgetLocked() &&
            this.IsInRole &&
            _postsToMove?.Count > 0);

        // delete menu item exists?
        item = ((DXSubMenuItem)e.Menu).Items
            .FirstOrDefault(c => c.Tag is string s && s == "Delete");
        if (item is null)
        {
            item = new DXMenuItem(Misazo.MeldeVan.Controls.Properties.Resources.Delete,
                delegate { })
            { Tag = "Delete" };
            item.OnAsyncClick((_, _) => TryDeleteChapterAsync(chapter)).DisposeWhen(this);
            ((DXSubMenuItem)e.Menu).Items.Add(item);
        }
        // Delete is enabled for any non-predefined chapter when the user has the write right; the
        // command decides whether the deletion succeeds.
        item.Enabled = (this.IsInRole && (chapter is { IsPredefined: false }));
    }

    /// <summary>
    /// Delete removes the focused chapter only with the write right. Every key, Delete included, is
    /// then forwarded through ChapterKeyDown.
    /// </summary>
    private async Task treeList_KeyDownAsync(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete && this.IsInRole)
        {
            await TryDeleteChapterAsync(GetCurrentChapter());
        }

        this.ChapterKeyDown?.Invoke(this, e);
    }

    /// <summary>
    /// An unchanged value is accepted at once. Any column other than Name is validated as a code
    /// against the schema level of the focused chapter: it must be active, match ValidateCode and
    /// not duplicate an existing code. Only a format failure shows a message; a duplicate just
    /// marks the value invalid.
    /// </summary>
    private void treeList_ValidatingEditor(object sender,
        DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        if (treeList.ActiveEditor?.OldEditValue == e.Value)
        {
            return;
        }

        if (treeList.FocusedColumn != this.colName)
        {
            var current = GetCurrentChapter();
            var level = _command.GetPostNrSchema().GetChapterLevel(current.Level);
            var code = e.Value?.ToString();
            var valid = level.IsActive && level.ValidateCode(code);
            if (valid)
            {
                valid = !_command.IsCodeDuplicated(code, NodeType.Post, current);
            }
            else
            {
                this.ShowError(Properties.Resources.CodeNotMatchType);
            }
            e.Valid = valid;
        }

        // Empty value
        if (string.IsNullOrEmpty(e.Value?.ToString()))
        {
            e.Valid = false;
        }
    }

    /// <summary>
    /// Saves the chapter behind the validated node through the command, with the progress bar
    /// shown.
    /// </summary>
    private Task treeList_ValidateNodeAsync(object sender, ValidateNodeEventArgs e)
    {
        return WithProgressBarAsync(() =>
            _command.SaveChapterAsync(GetChapterByNode(e.Node)));
    }

    /// <summary>
    /// Button states always follow the focus. ChapterSelected fires only once TreeLoaded is true
    /// and the node id differs from the last one. Refocusing node 5 twice therefore fires once, and
    /// the -1 reset before loading makes the first focus after loading fire.
    /// </summary>
    private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
        SetMenuButtonsEnabled();
        if (this.TreeLoaded)
        {
            var node = GetCurrentNode();
            if (node != null && _prevNodeId != node.Id)
            {
                _prevNodeId = node.Id;
                FirePostnrChapterSelected(GetCurrentChapter());
            }
        }
        else
        {
            _prevNodeId = -1;
        }
    }

    /// <summary>
    /// Predefined chapters sort before all others, and two predefined chapters compare equal.
    /// Others sort by SequenceNr ascending: 3 against 7 gives -4, so the first node comes first. If
    /// either node has no chapter record, the result is 0.
    /// </summary>
    private void treeList_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
    {
        var p1 = GetChapterByNode(e.Node1);
        var p2 = GetChapterByNode(e.Node2);
        var ret = 0;
        if (p1 != null && p2 != null)
        {
            if (p1.IsPredefined)
            {
                if (p2.IsPredefined)
                {
                    ret = 0;
                }
                else
                {
                    ret = -1;
                }
            }
            else if (p2.IsPredefined)
            {
                ret = 1;
            }
            else
            {
                ret = p1.SequenceNr - p2.SequenceNr;
            }
        }

        e.Result = ret;
    }

    public void AddPost(ChapterPostType type)
    {
        // Falls back to the command's default chapter when nothing is focused.
        var parent = GetCurrentChapter() ?? _command.GetDefaultChapter();
        AddBudgetRow?.Invoke(this, new AddBudgetRowArgs(parent, type));
    }

    public event System.EventHandler<ChapterSelectedArgs> ChapterSelected = delegate { };

    public event System.EventHandler<KeyEventArgs> ChapterKeyDown = delegate { };

    #endregion Events

    #region Methods

    /// <summary>
    /// Returns null when no node is focused or its record is not a PostnrChapter.
    /// </summary>
    public PostnrChapter GetCurrentChapter()
    {
        var node = treeList.FocusedNode;
        PostnrChapter obj = null;
        if (node != null)
        {
            obj = treeList.GetDataRecordByNode(node) as PostnrChapter;
        }

        return obj;
    }

    /// <summary>
    /// The focus handler is detached while moving to the first node, so the move raises no
    /// ChapterSelected. The -1 reset makes the next real focus change fire.
    /// </summary>
    public void Reset()
    {
        if (this.treeList is { IsDisposed: false })
        {
            if (this.treeList.Nodes.Count > 0)
            {
                this.treeList.FocusedNodeChanged -= this.treeList_FocusedNodeChanged;
                _prevNodeId = -1;
                this.treeList.MoveFirst();
                this.treeList.FocusedNodeChanged += this.treeList_FocusedNodeChanged;
            }
        }
    }

    /// <summary>
    /// When the bound list has items, the nodes are built and expanded first. The handler is then
    /// called directly with a reset id so ChapterSelected fires if TreeLoaded is set. Returns
    /// whether the tree has any root node.
    /// </summary>
    public bool SelectFirstNode()
    {
        var ret = false;
        if (this.bindingSource_PostnrChapter.DataSource is List<PostnrChapter> {Count: > 0})
        {
            this.treeList.ForceInitialize();
            this.treeList.ExpandAll();
        }

        if (this.treeList.Nodes.Count > 0)
        {
            ret = true;
            _prevNodeId = -1;
            this.treeList.MoveFirst();
            treeList_FocusedNodeChanged(this.treeList, new FocusedNodeChangedEventArgs(null, GetCurrentNode()));
        }

        return ret;
    }

    /// <summary>
    /// Expands every node, runs the TreeListNodeByChapter operation over the nodes, then focuses
    /// the node it reports.
    /// </summary>
    public void SelectNodeByChapter(PostnrChapter child)
    {
        this.treeList.ExpandAll();
        TreeListNodeByChapter tl = new TreeListNodeByChapter(child, this.treeList);
        this.treeList.NodesIterator.DoOperation(tl);
        this.treeList.FocusedNode = tl.Node;
    }

    public void BestFit()
    {
        this.treeList.BestFitColumns();
    }

    /// <summary>
    /// ForceInitialize ensures the nodes exist before the data refresh and the column fitting.
    /// </summary>
    private void RefreshTree()
    {
        this.treeList.ForceInitialize();
        this.treeList.RefreshDataSource();
        BestFit();
    }


    public void BudgetLocked()
    {
        SetMenuButtonsEnabled();
    }

    public void DisableTree(bool stat)
    {
        if (this.treeList is { IsDisposed: false })
        {
            this.treeList.Enabled = !stat;
        }
    }

    #region IPostnrEditorView

    /// <summary>
    /// Additions are not stored in this module, instead loaded by parent.
    /// If addition has next version, set Read Only mode
    /// </summary>
    public Task SetAdditionAsync(Addition addition)
    {
        // A null addition leaves the view editable. The command is notified either way.
        this.ReadOnly = addition?.HasNextVersion ?? false;
        return _command.AdditionChangedAsync(addition);
    }

    public Task SetProjectAsync(Guid projectId)
    {
        return WithProgressBarAsync(() =>
            _command.ProjectChangedAsync(projectId));
    }

    public void SetRevision(Revision revision)
    {
        Revision = revision;
        SetNodeVisibility();
    }

    #endregion

    /// <summary>
    /// Reloads through the command without the progress bar.
    /// </summary>
    public Task RefreshDataAsync()
    {
        return _command.LoadTreeAsync();
    }

    /// <summary>
    /// Show input dialog and get chapter code and name
    /// </summary>
    /// <returns>Code and name entered</returns>
    public (string Code, string Name) GetNewChapterCodeAndName()
    {
        using InputDialog dialog = new InputDialog();
        // Cancelling yields (null, null) instead of throwing.
        if (dialog.Show() != DialogResult.OK)
        {
            return (null, null);
        }

        return (dialog.GetChapterCode(), dialog.GetChapterName());
    }

    #endregion Methods

    #region Private Methods

    /// <summary>
    /// Stores the posts for a later paste and re-evaluates the paste button at once.
    /// </summary>
    public void SetPostsToMove(List<Budget> list)
    {
        _postsToMove = list;
        SetMenuButtonsEnabled();
    }

    private async Task PastePostsAsync()
    {
        // Does nothing when no posts are pending. Budget-list notifications are switched off
        // during the paste and back on afterwards. The list is then cleared so the same posts are
        // not pasted twice, and the target chapter is re-announced.
        if (_postsToMove?.Count > 0)
        {
            // get chapter
            var ch = GetCurrentChapter();
            RaiseBudgetListChangedEvents?.Invoke(false);
            await WithProgressBarAsync(() =>
                _command.PastePostsToChapterAsync(ch, _postsToMove));
            RaiseBudgetListChangedEvents?.Invoke(true);
            _postsToMove = null;
            SetMenuButtonsEnabled();
            FirePostnrChapterSelected(ch);
        }
    }

    /// <summary>
    /// A null chapter is reported as AllPostsId. Subtree ids from the chapter tree are gathered
    /// only for real chapters, not for the WithoutChapterId or AllPostsId pseudo-chapters.
    /// </summary>
    private void FirePostnrChapterSelected(PostnrChapter chapter)
    {
        if (this.ChapterSelected != null)
        {
            var id = chapter?.Id ?? PostnrChapter.AllPostsId;
            var children = new List<Guid>();
            if (id != PostnrChapter.WithoutChapterId && id != PostnrChapter.AllPostsId)
            {
                children.AddRange(
                    _command.GetChapterTree().GetAllChildren(id, true)
                        .Select(p => p.Id));
            }

            this.ChapterSelected.Invoke(this, new ChapterSelectedArgs(id, children.ToArray()));
        }
    }

    /// <summary>
    /// Null and predefined chapters are ignored. Only two failure results show a message; any other
    /// result is silent.
    /// </summary>
    private async Task TryDeleteChapterAsync(PostnrChapter chapter)
    {
        if (chapter is { IsPredefined: false })
        {
            var ret = await WithProgressBarAsync(() =>
                _command.DeleteChapterAsync(chapter));
            switch (ret)
            {
                case DeleteChapterResult.NodeNotEmpty:
                    this.ShowError(Properties.Resources.NodeNotEmpty);
                    break;
                case DeleteChapterResult.DuplicatesNotAllowed:
                    this.ShowError(Properties.Resources.DuplicatesNotAllowed);
                    break;
            }
        }
    }

    /// <summary>
    /// The first button (PredefinedPost add) is refused on predefined chapters and level-1
    /// chapters, without the right, or while locked, and an addition does not lift that lock. For
    /// the other buttons, ed allows a locked budget that has an addition, and each `IsInRole ? ed :
    /// IsInRole` equals IsInRole &amp;&amp; ed. For example, with the right, a lock and an
    /// addition, every button except the first is enabled.
    /// </summary>
    private void SetMenuButtonsEnabled()
    {
        var chapter = GetCurrentChapter();

        // no chapter for predefined posts
        bool addC = !(chapter is {IsPredefined: true}) &&
            (IsInRole && !_command.IsBudgetLocked());
        addC = (!(chapter != null && chapter.Level == 1)) && addC;
        barButtonItem1.Enabled = addC;

        // add/edit
        bool ed = !_command.IsBudgetLocked() || _command.HasAddition();

        // The pseudo-chapter for posts without a chapter cannot take Master or Post sub-chapters.
        if (chapter != null && chapter.Id == PostnrChapter.WithoutChapterId)
        {
            barButtonItem2.Enabled = false;
            barButtonItem3.Enabled = false;
        }
        else
        {
            barButtonItem2.Enabled = this.IsInRole ? ed : this.IsInRole;
            barButtonItem3.Enabled = this.IsInRole ? ed : this.IsInRole;
        }

        barButtonItem8.Enabled = this.IsInRole ? ed : this.IsInRole;
        barButtonItem7.Enabled = this.IsInRole ? ed : this.IsInRole;
        barButtonItem5.Enabled = this.IsInRole ? ed : this.IsInRole;
        barButtonItem6.Enabled = this.IsInRole ? ed : this.IsInRole;
        btnPastePosts.Enabled = (chapter is { IsPredefined: false } && ed &&
            this.IsInRole && _postsToMove?.Count > 0);
    }

    private TreeListNode GetCurrentNode()
    {
        return this.treeList.FocusedNode;
    }

    private PostnrChapter GetChapterByNode(TreeListNode node)
    {
        PostnrChapter ret = null;
        if (node != null)
        {
            ret = treeList.GetDataRecordByNode(node) as PostnrChapter;
        }

        return ret;
    }

    /// <summary>
    /// With no node given, the walk covers a snapshot of the root nodes. Filtering applies only to
    /// non-predefined chapters, and only when the box is unchecked or a Revision is set; otherwise
    /// every node is shown.
    /// </summary>
    private void SetNodeVisibility(TreeListNode parentNode = null)
    {
        if (parentNode == null)
        {
            // When no node is given, the walk starts from every root node.
            foreach (var rootNode in this.treeList.Nodes.ToList())
            {
                SetNodeVisibility(rootNode);
            }

            return;
        }

        //if node is seen by first time (allChapter == false) and this node has not Budgets, do not show this node
        if (!_allChaptersVisible || Revision != null)
        {
            var chapter = GetChapterByNode(parentNode);
            if (chapter is {IsPredefined: false})
            {
                if (Revision != null)
                {
                    var addedRevNr = chapter.AddedRevNr;
                    var revisionNr = Revision.RevisionNr;
                    // A chapter added after the shown revision is hidden, for example AddedRevNr 4
                    // against RevisionNr 3. Its children are not visited.
                    if ((addedRevNr > revisionNr) == true)
                    {
                        parentNode.Visible = false;
                        return;
                    }
                }

                if (!_allChaptersVisible)
                {
                    // The chapter and all its descendants are passed as nullable ids. If the
                    // subscriber reports no budgets among them, the chapter is hidden and its
                    // children are skipped.
                    if (!HasBudgets(
                            _command.GetChapterTree().GetAllChildren(chapter.Id, true).Select(p => (Guid?)p.Id)
                                .ToArray()))
                    {
                        parentNode.Visible = false;
                        return;
                    }
                }
            }
        }

        // Only nodes that pass the filters reach this point, and their children are then checked
        // one by one over a snapshot of the child list.
        parentNode.Visible = true;

        foreach (var parentNodeNode in parentNode.Nodes.ToList())
        {
            SetNodeVisibility(parentNodeNode);
        }
    }

    #endregion Private Methods
}
