/*
 * Shows resource groups in an editable grid bound through a BindingSource, and lets the user
 * filter, add, rename, deactivate, favorite and delete them, with saving and deleting passed to an
 * injected command object. Groups holds the full list, and LoadGroups rebuilds the displayed list
 * from it. It filters by active state, bank membership and optional non-empty keys, puts favorites
 * first, prepends a synthetic "All" row and restores focus by Id. Every save goes through
 * SaveGroupAsync, which mutes binding-source list notifications while the command runs. The owner
 * learns of changes through GroupsModified and FocusedGroupChanged, and answers
 * HasActiveChildResource queries.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using System.Windows.Forms;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.ResourceBank.Forms;
using Misazo.MeldeVan.ResourceBank.Properties;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;

[Localization("185ec904-48ae-45f8-8e35-00e6b7c698ac")]
public class ResourceGroupView : UserControlWithProgressBar, IResourceGroupView
{
    private readonly ILayoutManager _layoutManager;
    /// <summary>
    /// Values 1 to 3 match the byte Tags of btnActive, btnInactive and btnAll, so a boxed Tag
    /// unboxes straight into this enum.
    /// </summary>
    private enum ActiveFilter : byte
    {
        Active = 1,
        Inactive,
        All
    }


    private IResourceGroupViewCommand _command;
    private Domain.Entities.ResourceBank _bank;
    private bool _readOnly;
    /// <summary>
    /// Ids allowed by FilterEmptyGroups; null means LoadGroups applies no key restriction.
    /// </summary>
    private Guid[] _nonEmptyKeys;
    /// <summary>
    /// Only active groups are listed until the user picks another filter.
    /// </summary>
    private ActiveFilter _filter = ActiveFilter.Active;


    public void WithCommand(IResourceGroupViewCommand command) => _command = command;


    #region public properties

    /// <summary>
    /// Unfiltered source list read by LoadGroups; it must be assigned before anything reaches
    /// LoadGroups, or the LINQ filtering fails on null.
    /// </summary>
    public List<Domain.Entities.ResourceGroup> Groups { get; set; }

    /// <summary>
    /// The list last built by LoadGroups, including the All row at index 0; null before the first
    /// load, because the designer binds a type rather than a list.
    /// </summary>
    public List<Domain.Entities.ResourceGroup> FilteredGroups =>
        bindSrcResourceGroup.DataSource as List<Domain.Entities.ResourceGroup>;

    /// <summary>
    /// Can be the synthetic All row or an unsaved new-item row whose Id is Guid.Empty, which is why
    /// callers check both.
    /// </summary>
    public Domain.Entities.ResourceGroup FocusedGroup => bindSrcResourceGroup.Current as Domain.Entities.ResourceGroup;

    #endregion


    #region public events

    /// <summary>
    /// Each event starts with a no-op handler, so it can be raised without a null check.
    /// </summary>
    public event Action<Domain.Entities.ResourceGroup> FocusedGroupChanged = c => { };

    /// <summary>
    /// With no subscriber this answers false, so deactivation is never blocked; with several
    /// subscribers the last handler's result wins.
    /// </summary>
    public event Func<Guid, bool> HasActiveChildResource = _ => false;

    public event EventHandler GroupsModified = (_, _) => { };

    #endregion


    #region	public methods

    public ResourceGroupView(
        ILayoutManager layoutManager,
        IResourceGroupViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;
        InitializeComponent();
        bindSrcResourceGroup.AddingNew += (_, e) =>
        {
            // Rows added through the new-item row start active, so they stay visible under the
            // default Active filter.
            e.NewObject = new Domain.Entities.ResourceGroup { IsActive = true };
        };

        bindSrcResourceType.DataSource = ResourceType.ResourceRankType.ToListItem();
        // Async handlers are attached through extension helpers; both favorite editors share one
        // click handler, which toggles the flag.
        gridGroups.AddAsyncDeleteMenuItem(CanDeleteFocusedGroup, TryDeleteFocusedGroupAsync);
        gridGroups.OnAsyncKeyDown(gridGroups_KeyDownAsync);
        gridGroups.OnAsyncValidateRow(gridGroups_ValidateRowAsync);
        btnFavorite.OnAsyncButtonClick(btnFavorite_ButtonClickAsync);
        btnNotFavorite.OnAsyncButtonClick(btnFavorite_ButtonClickAsync);
    }

    protected override async Task ViewReadyAsync() => await WithProgressBarAsync(_command.ViewReadyAsync);

    #endregion

    #region private methods

    #region event handlers

    private void btnActiveFilter_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Example: btnInactive carries Tag 2, which becomes ActiveFilter.Inactive before the list
        // is rebuilt.
        _filter = (ActiveFilter)e.Item.Tag;
        btnActiveFilter.Caption = e.Item.Caption;
        LoadGroups();
    }


    /// <summary>
    /// Runs for the columns whose SortMode is Custom. The All row compares as -1 (or +1 when it is
    /// the second row) in ascending order, and a favorite beats a non-favorite; the signs flip for
    /// descending. If both rows share a favorite state, Handled stays false and the grid's default
    /// comparison decides.
    /// </summary>
    private void gridGroups_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
        if (e.RowObject1 is not Domain.Entities.ResourceGroup group1)
            return;

        if (e.RowObject2 is not Domain.Entities.ResourceGroup group2)
            return;

        if (group1.Id == Domain.Entities.ResourceGroup.AllId)
        {
            e.Result = e.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? -1 : 1;
            e.Handled = true;
            return;
        }

        if (group2.Id == Domain.Entities.ResourceGroup.AllId)
        {
            e.Result = e.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? 1 : -1;
            e.Handled = true;
            return;
        }

        switch (group1.IsFavorite)
        {
            case true when !group2.IsFavorite:
                e.Result = e.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? -1 : 1;
                e.Handled = true;
                break;

            case false when group2.IsFavorite:
                e.Result = e.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? 1 : -1;
                e.Handled = true;
                break;
        }
    }


    private void gridGroups_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        => FocusedGroupChanged(FocusedGroup);


    /// <summary>
    /// Cancels editing only on the All row; the new-item row is excluded, so typing a new group is
    /// never blocked even if the current focus reports the All Id.
    /// </summary>
    private void gridGroups_ShowingEditor(object sender, CancelEventArgs e)
        => e.Cancel = !gridGroups.IsNewItemRow(gridGroups.FocusedRowHandle) && FocusedGroup?.Id == Domain.Entities.ResourceGroup.AllId;


    /// <summary>
    /// The All row gets a Control-coloured background, drawn one pixel larger on every side to
    /// cover the grid lines. Setting Handled on every cell except Name suppresses default drawing
    /// there, so only the name text appears.
    /// </summary>
    private void gridGroups_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        var row = gridGroups.GetRow(e.RowHandle);
        if (row is not Domain.Entities.ResourceGroup group || group.Id != Domain.Entities.ResourceGroup.AllId)
            return;
        e.Appearance.BackColor = Color.FromKnownColor(KnownColor.Control);
        e.Appearance.DrawBackground(e.Cache, new Rectangle(e.Bounds.X - 1, e.Bounds.Y - 1, e.Bounds.Width + 2, e.Bounds.Height + 2));
        if (e.Column != colName)
            e.Handled = true;
    }

    /// <summary>
    /// Name uniqueness is checked case-insensitively against every group in Groups, not just the
    /// visible ones, and the focused group itself is skipped. A null value matches nothing.
    /// Unchecking IsActive on a group that still has an active child resource warns the user and
    /// hides the editor, which discards the change.
    /// </summary>
    private void gridGroups_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        if (gridGroups.FocusedColumn == colName)
        {
            if (Groups.Any(p => p.Name.Equals(e.Value?.ToString()?.ToLower(), StringComparison.CurrentCultureIgnoreCase) && p.Id != FocusedGroup?.Id))
            {
                e.Valid = false;
                e.ErrorText = Infrastructure.Properties.Resources.ResourceGroupMustBeUnique;
                return;
            }
        }
        else if (gridGroups.FocusedColumn == colIsActive && !(bool)e.Value && FocusedGroup?.Id != null)
        {
            if (HasActiveChildResource(FocusedGroup.Id))
            {
                ShowWarning(Properties.Resources.GroupWithSubresourceCannotDeactivate);
                gridGroups.HideEditor();
            }
        }
    }

    private async Task gridGroups_ValidateRowAsync(object sender, ValidateRowEventArgs e)
    {
        if (e.Row is not Domain.Entities.ResourceGroup group)
            return;

        // An empty name keeps the row invalid and nothing is saved.
        if (string.IsNullOrEmpty(group.Name))
        {
            e.Valid = false;
            return;
        }

        // A Guid.Empty Id marks an unsaved row; it is saved with the current bank, added to
        // Groups, and the list is rebuilt so it sorts and filters like the rest.
        if (group.Id == Guid.Empty)
        {
            await SaveGroupAsync(group, _bank, false);
            Groups.Add(group);
            LoadGroups();
        }
        else
        {
            // Both modification checks run before SaveGroupAsync. The markup prompt appears only
            // when the markup changed, and the user's answer becomes the updateMarkup argument.
            var activeModified = group.IsModified(p => p.IsActive);

            var markupPercentModified = group.IsModified(p => p.DefaultMarkupPercent) &&
                ShowYesNoWarning(Properties.Resources.ChangeMarkupInRes);

            await SaveGroupAsync(group, null, markupPercentModified);

            // The list is rebuilt only when IsActive changed, since only that can move the row in
            // or out of the active filter.
            if (activeModified)
                LoadGroups();
        }

        GroupsModified(this, EventArgs.Empty);
    }

    private Task gridGroups_KeyDownAsync(object sender, KeyEventArgs e)
        => e.KeyCode == Keys.Delete ? TryDeleteFocusedGroupAsync() : Task.CompletedTask;

    private void gridGroups_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        if (e.Column == colIsFavorite)
        {
            // The All row has no favorite button; every other row shows the editor matching its
            // current state.
            if (gridGroups.GetRow(e.RowHandle) is not Domain.Entities.ResourceGroup group || group.Id == Domain.Entities.ResourceGroup.AllId)
                return;

            e.RepositoryItem = group.IsFavorite ? btnFavorite : btnNotFavorite;
        }
    }

    private async Task btnFavorite_ButtonClickAsync(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        // The All row and unsaved rows are skipped; after toggling and saving, LoadGroups re-sorts
        // so favorites move to the top.
        if (FocusedGroup is { } focused && focused.Id != Domain.Entities.ResourceGroup.AllId && focused.Id != Guid.Empty)
        {
            focused.IsFavorite = !focused.IsFavorite;
            await SaveGroupAsync(focused, null, false);
            LoadGroups();
        }
    }

    #endregion

    #endregion

    #region	public methods

    public void SetPermission(bool readOnly)
    {
        _readOnly = readOnly;
        // Editing needs both a non-read-only view and the global resources write right.
        gridGroups.OptionsBehavior.Editable = !readOnly && _command.HasWriteRight(Domain.Enums.Right.ResourcesGlobal);

        // The new-item row appears only for a real bank in non-read-only mode, independent of the
        // write right.
        gridGroups.OptionsView.NewItemRowPosition = _bank is { IsReal: true } && !readOnly
            ? NewItemRowPosition.Bottom
            : NewItemRowPosition.None;
    }


    public void FilterEmptyGroups(Guid[] nonEmptyKeys)
    {
        // The focus handler is detached while the list is rebuilt, so repositioning does not raise
        // FocusedGroupChanged.
        gridGroups.FocusedRowObjectChanged -= gridGroups_FocusedRowObjectChanged;
        _nonEmptyKeys = nonEmptyKeys;
        LoadGroups();
        gridGroups.FocusedRowObjectChanged += gridGroups_FocusedRowObjectChanged;
    }


    public void SetBank(Domain.Entities.ResourceBank bank)
    {
        _bank = bank;
        // The active filter is hidden for the project bank, where LoadGroups ignores it too.
        btnActiveFilter.Visibility = _bank != null && _bank.Id == Domain.Entities.ResourceBank.ProjectId ?
            BarItemVisibility.Never : BarItemVisibility.Always;
        LoadGroups();
        // Re-applied because the new-item row depends on the bank just set.
        SetPermission(_readOnly);
    }

    public void SetMode(bool project)
    {
        if (project)
        {
            colIsActive.Visible = false;
            colResourceType.Visible = false;
            _layoutManager.ApplyLayout(gridGroups);
        }
        else
        {
            // Outside project mode a context-menu item asks for confirmation, then clears the
            // focused group through the command with list notifications muted.
            gridGroups.AddAsyncContextMenuItem(
                async () =>
                {
                    if (ShowOkCancelWarning(Resources.ClearGroupWarning))
                    {
                        RaiseListChangedEvents(false);
                        try
                        {
                            await _command.ClearGroupAsync(FocusedGroup.Id);
                        }
                        finally
                        {
                            RaiseListChangedEvents(true);
                        }
                    }
                },
                Resources.ClearGroup);
        }
    }

    public void HideFilter() => bar2.Visible = false;

    public void Reset()
    {
        gridGroups.FocusedRowObjectChanged -= gridGroups_FocusedRowObjectChanged;
        // Row 0 is the All row once LoadGroups has run; the focus event is suppressed as in
        // FilterEmptyGroups.
        gridGroups.FocusedRowHandle = 0;
        gridGroups.FocusedRowObjectChanged += gridGroups_FocusedRowObjectChanged;
    }

    public async Task ReloadGroupsAsync()
    {
        await _command.ReloadGroupsAsync();
        LoadGroups();
    }

    public async Task<Domain.Entities.ResourceGroup> AddGroupPopupAsync()
    {
        // The dialog receives the existing groups; cancelling returns null and saves nothing.
        using var form = new AddItem(Groups);
        if (form.Show() != DialogResult.OK)
            return null;

        var group = new Domain.Entities.ResourceGroup
        {
            Name = form.GroupName,
            ResourceType = form.ResourceType,
            IsActive = form.IsActive
        };

        await SaveGroupAsync(group, _bank, false);

        Groups.Add(group);
        // The new group is appended directly to the displayed list without LoadGroups, so it
        // appears at the end, unsorted and unfiltered, until the next rebuild.
        bindSrcResourceGroup.Add(group);
        GroupsModified(this, EventArgs.Empty);

        return group;
    }

    #endregion

    #region private methods

    private bool CanDeleteFocusedGroup() =>
        FocusedGroup != null && FocusedGroup.Id != Domain.Entities.ResourceGroup.AllId && FocusedGroup.Id != Guid.Empty;

    private async Task TryDeleteFocusedGroupAsync()
    {
        if (!CanDeleteFocusedGroup())
            return;

        // On failure only an error is shown and both lists stay unchanged.
        if (!await _command.DeleteGroupAsync(FocusedGroup))
        {
            ShowError(Resources.CannotDeleteGroup);
        }
        else
        {
            // Groups is updated first, because removing from the binding source moves Current and
            // changes what FocusedGroup returns.
            Groups.Remove(FocusedGroup);
            bindSrcResourceGroup.Remove(FocusedGroup);
            GroupsModified(this, EventArgs.Empty);
        }
    }

    private void LoadGroups()
    {
        var groups = Groups.AsEnumerable();

        // Active-state filtering applies unless the bank is the project bank; a null bank still
        // filters.
        if (_bank == null || _bank.Id != Domain.Entities.ResourceBank.ProjectId)
        {
            groups = _filter switch
            {
                ActiveFilter.Active => groups.Where(p => p.IsActive),
                ActiveFilter.Inactive => groups.Where(p => !p.IsActive),
                _ => groups
            };
        }

        if (_bank != null)
        {
            // The unspecified bank lists groups with no bank relations, a real bank lists groups
            // related to it, and any other bank adds no bank filter.
            if (_bank.Id == Domain.Entities.ResourceBank.UnspecifiedId)
            {
                groups = groups.Where(p => p.ResourceGroupBankRelation.Count == 0);
            }
            else if (_bank.IsReal)
            {
                groups = groups.Where(p => p.ResourceGroupBankRelation.Any(w => w.ResourceBankId == _bank.Id));
            }
        }

        if (_nonEmptyKeys != null)
        {
            groups = groups.Where(p => _nonEmptyKeys.Contains(p.Id));
        }

        // OrderBy on !IsFavorite puts favorites (false) first, then names ascending. Example:
        // Groups holds A (active, favorite), B (inactive) and C (active). With the Active filter
        // and no bank this gives All, A, C.
        var filteredGroups = groups
            .OrderBy(p => !p.IsFavorite)
            .ThenBy(p => p.Name)
            .ToList();

        filteredGroups.Insert(0, new Domain.Entities.ResourceGroup
        {
            Id = Domain.Entities.ResourceGroup.AllId,
            Name = Resources.All
        });

        // Focus is captured before DataSource is replaced, because the replacement resets Current;
        // it is then restored by matching Id.
        var focused = FocusedGroup;

        bindSrcResourceGroup.DataSource = filteredGroups;

        if (focused != null)
            bindSrcResourceGroup.Position = filteredGroups.FindIndex(p => p.Id == focused.Id);
    }

    private async Task SaveGroupAsync(Domain.Entities.ResourceGroup group, Domain.Entities.ResourceBank bank, bool updateMarkup)
    {
        // Notifications are restored in finally, so a failing save still leaves the binding source
        // live.
        RaiseListChangedEvents(false);
        try
        {
            await _command.SaveGroupAsync(group, bank, updateMarkup);
        }
        finally
        {
            RaiseListChangedEvents(true);
        }
    }

    private void RaiseListChangedEvents(bool raise) => bindSrcResourceGroup.RaiseListChangedEvents = raise;

    #endregion

    #region Component Designer generated code

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private Misazo.MeldeVan.Controls.GridView gridGroups;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar2;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarSubItem btnActiveFilter;
    private DevExpress.XtraBars.BarButtonItem btnActive;
    private DevExpress.XtraBars.BarButtonItem btnInactive;
    private DevExpress.XtraBars.BarButtonItem btnAll;
    private System.Windows.Forms.BindingSource bindSrcResourceGroup;
    private DevExpress.XtraGrid.Columns.GridColumn colDefaultMarkupPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colResourceType;
    private System.Windows.Forms.BindingSource bindSrcResourceType;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryLookUpTypes;
    private DevExpress.XtraGrid.Columns.GridColumn colProductionCode;
    private DevExpress.XtraGrid.Columns.GridColumn colIsFavorite;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnFavorite;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnNotFavorite;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup: colName binds to NativeName, most columns use Custom sort mode so the custom
    /// sort handler runs, and the filter buttons carry Tags 1 to 3.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(ResourceGroupView));
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        bindSrcResourceGroup = new System.Windows.Forms.BindingSource(components);
        gridGroups = new Misazo.MeldeVan.Controls.GridView();
        colName = new DevExpress.XtraGrid.Columns.GridColumn();
        colResourceType = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryLookUpTypes = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        bindSrcResourceType = new System.Windows.Forms.BindingSource(components);
        colIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
        colIsFavorite = new DevExpress.XtraGrid.Columns.GridColumn();
        colDefaultMarkupPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        colProductionCode = new DevExpress.XtraGrid.Columns.GridColumn();
        btnFavorite = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        btnNotFavorite = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar2 = new DevExpress.XtraBars.Bar();
        btnActiveFilter = new DevExpress.XtraBars.BarSubItem();
        btnActive = new DevExpress.XtraBars.BarButtonItem();
        btnInactive = new DevExpress.XtraBars.BarButtonItem();
        btnAll = new DevExpress.XtraBars.BarButtonItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceGroup).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridGroups).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryLookUpTypes).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceType).BeginInit();
        ((System.ComponentModel.ISupportInitialize)btnFavorite).BeginInit();
        ((System.ComponentModel.ISupportInitialize)btnNotFavorite).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        SuspendLayout();
        // 
        // gridControl1
        // 
        gridControl1.DataSource = bindSrcResourceGroup;
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.MainView = gridGroups;
        gridControl1.Name = "gridControl1";
        gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryLookUpTypes, btnFavorite, btnNotFavorite });
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridGroups });
        // 
        // bindSrcResourceGroup
        // 
        bindSrcResourceGroup.DataSource = typeof(Domain.Entities.ResourceGroup);
        // 
        // gridGroups
        // 
        gridGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colName, colResourceType, colIsActive, colIsFavorite, colDefaultMarkupPercent, colProductionCode });
        gridGroups.GridControl = gridControl1;
        gridGroups.Name = "gridGroups";
        gridGroups.OptionsDetail.EnableMasterViewMode = false;
        gridGroups.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        gridGroups.OptionsView.ShowGroupPanel = false;
        gridGroups.CustomDrawCell += gridGroups_CustomDrawCell;
        gridGroups.CustomRowCellEdit += gridGroups_CustomRowCellEdit;
        gridGroups.ShowingEditor += gridGroups_ShowingEditor;
        gridGroups.FocusedRowObjectChanged += gridGroups_FocusedRowObjectChanged;
        gridGroups.CustomColumnSort += gridGroups_CustomColumnSort;
        gridGroups.ValidatingEditor += gridGroups_ValidatingEditor;
        // 
        // colName
        // 
        resources.ApplyResources(colName, "colName");
        colName.FieldName = "NativeName";
        colName.Name = "colName";
        colName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // colResourceType
        // 
        resources.ApplyResources(colResourceType, "colResourceType");
        colResourceType.ColumnEdit = repositoryLookUpTypes;
        colResourceType.FieldName = "ResourceType";
        colResourceType.Name = "colResourceType";
        colResourceType.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // repositoryLookUpTypes
        // 
        resources.ApplyResources(repositoryLookUpTypes, "repositoryLookUpTypes");
        repositoryLookUpTypes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryLookUpTypes.Buttons")) });
        repositoryLookUpTypes.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryLookUpTypes.Columns"), resources.GetString("repositoryLookUpTypes.Columns1")) });
        repositoryLookUpTypes.DataSource = bindSrcResourceType;
        repositoryLookUpTypes.DisplayMember = "Text";
        repositoryLookUpTypes.Name = "repositoryLookUpTypes";
        repositoryLookUpTypes.ShowFooter = false;
        repositoryLookUpTypes.ShowHeader = false;
        repositoryLookUpTypes.ValueMember = "Value";
        // 
        // bindSrcResourceType
        // 
        bindSrcResourceType.DataSource = typeof(ListItem);
        // 
        // colIsActive
        // 
        resources.ApplyResources(colIsActive, "colIsActive");
        colIsActive.FieldName = "IsActive";
        colIsActive.MaxWidth = 40;
        colIsActive.Name = "colIsActive";
        colIsActive.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // colIsFavorite
        // 
        resources.ApplyResources(colIsFavorite, "colIsFavorite");
        colIsFavorite.Name = "colIsFavorite";
        colIsFavorite.OptionsColumn.FixedWidth = true;
        colIsFavorite.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
        // 
        // colDefaultMarkupPercent
        // 
        resources.ApplyResources(colDefaultMarkupPercent, "colDefaultMarkupPercent");
        colDefaultMarkupPercent.DisplayFormat.FormatString = "n2";
        colDefaultMarkupPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colDefaultMarkupPercent.FieldName = "DefaultMarkupPercent";
        colDefaultMarkupPercent.MaxWidth = 60;
        colDefaultMarkupPercent.Name = "colDefaultMarkupPercent";
        colDefaultMarkupPercent.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // colProductionCode
        // 
        resources.ApplyResources(colProductionCode, "colProductionCode");
        colProductionCode.FieldName = "ProductionCode";
        colProductionCode.Name = "colProductionCode";
        colProductionCode.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // btnFavorite
        // 
        resources.ApplyResources(btnFavorite, "btnFavorite");
        resources.ApplyResources(editorButtonImageOptions1, "editorButtonImageOptions1");
        btnFavorite.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(
                (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("btnFavorite.Buttons"),
                resources.GetString("btnFavorite.Buttons1"),
                (int)resources.GetObject("btnFavorite.Buttons2"),
                (bool)resources.GetObject("btnFavorite.Buttons3"),
                (bool)resources.GetObject("btnFavorite.Buttons4"),
                (bool)resources.GetObject("btnFavorite.Buttons5"),
                editorButtonImageOptions1,
                new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None),
                serializableAppearanceObject1,
                serializableAppearanceObject2,
                serializableAppearanceObject3,
                serializableAppearanceObject4,
                resources.GetString("btnFavorite.Buttons6"),
                resources.GetObject("btnFavorite.Buttons7"),
                (DevExpress.Utils.SuperToolTip)resources.GetObject("btnFavorite.Buttons8"),
                (DevExpress.Utils.ToolTipAnchor)resources.GetObject("btnFavorite.Buttons9")) });
        btnFavorite.Name = "btnFavorite";
        btnFavorite.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // btnNotFavorite
        // 
        resources.ApplyResources(btnNotFavorite, "btnNotFavorite");
        resources.ApplyResources(editorButtonImageOptions2, "editorButtonImageOptions2");
        btnNotFavorite.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(
                (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("btnNotFavorite.Buttons"),
                resources.GetString("btnNotFavorite.Buttons1"),
                (int)resources.GetObject("btnNotFavorite.Buttons2"),
                (bool)resources.GetObject("btnNotFavorite.Buttons3"),
                (bool)resources.GetObject("btnNotFavorite.Buttons4"),
                (bool)resources.GetObject("btnNotFavorite.Buttons5"),
                editorButtonImageOptions2,
                new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None),
                serializableAppearanceObject5,
                serializableAppearanceObject6,
                serializableAppearanceObject7,
                serializableAppearanceObject8,
                resources.GetString("btnNotFavorite.Buttons6"),
                resources.GetObject("btnNotFavorite.Buttons7"),
                (DevExpress.Utils.SuperToolTip)resources.GetObject("btnNotFavorite.Buttons8"),
                (DevExpress.Utils.ToolTipAnchor)resources.GetObject("btnNotFavorite.Buttons9")) });
        btnNotFavorite.Name = "btnNotFavorite";
        btnNotFavorite.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnActiveFilter, btnActive, btnInactive, btnAll });
        barManager1.MaxItemId = 4;
        // 
        // bar2
        // 
        bar2.BarName = "Main menu";
        bar2.DockCol = 0;
        bar2.DockRow = 0;
        bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnActiveFilter) });
        bar2.OptionsBar.AllowQuickCustomization = false;
        bar2.OptionsBar.DisableClose = true;
        bar2.OptionsBar.DisableCustomization = true;
        bar2.OptionsBar.DrawDragBorder = false;
        bar2.OptionsBar.MultiLine = true;
        bar2.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar2, "bar2");
        // 
        // btnActiveFilter
        // 
        resources.ApplyResources(btnActiveFilter, "btnActiveFilter");
        btnActiveFilter.Id = 0;
        btnActiveFilter.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(btnActive),
            new DevExpress.XtraBars.LinkPersistInfo(btnInactive),
            new DevExpress.XtraBars.LinkPersistInfo(btnAll) });
        btnActiveFilter.Name = "btnActiveFilter";
        // 
        // btnActive
        // 
        resources.ApplyResources(btnActive, "btnActive");
        btnActive.Id = 1;
        btnActive.Name = "btnActive";
        btnActive.Tag = (byte)1;
        btnActive.ItemClick += btnActiveFilter_ItemClick;
        // 
        // btnInactive
        // 
        resources.ApplyResources(btnInactive, "btnInactive");
        btnInactive.Id = 2;
        btnInactive.Name = "btnInactive";
        btnInactive.Tag = (byte)2;
        btnInactive.ItemClick += btnActiveFilter_ItemClick;
        // 
        // btnAll
        // 
        resources.ApplyResources(btnAll, "btnAll");
        btnAll.Id = 3;
        btnAll.Name = "btnAll";
        btnAll.Tag = (byte)3;
        btnAll.ItemClick += btnActiveFilter_ItemClick;
        // 
        // barDockControlTop
        // 
        barDockControlTop.CausesValidation = false;
        resources.ApplyResources(barDockControlTop, "barDockControlTop");
        barDockControlTop.Manager = barManager1;
        // 
        // barDockControlBottom
        // 
        barDockControlBottom.CausesValidation = false;
        resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
        barDockControlBottom.Manager = barManager1;
        // 
        // barDockControlLeft
        // 
        barDockControlLeft.CausesValidation = false;
        resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
        barDockControlLeft.Manager = barManager1;
        // 
        // barDockControlRight
        // 
        barDockControlRight.CausesValidation = false;
        resources.ApplyResources(barDockControlRight, "barDockControlRight");
        barDockControlRight.Manager = barManager1;
        // 
        // ResourceGroupView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(gridControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "ResourceGroupView";
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceGroup).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridGroups).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryLookUpTypes).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceType).EndInit();
        ((System.ComponentModel.ISupportInitialize)btnFavorite).EndInit();
        ((System.ComponentModel.ISupportInitialize)btnNotFavorite).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
