/*
 * Lets the user pick resources from a resource bank: the left grid lists active resources filtered
 * by the focused group or package, and the right grids show what is chosen. Selection lives in the
 * Selected flag of each entry in Resources, which the check column, the unselect button,
 * SetSelectedResources and SetRelatedResources all write. ViewReadyAsync awaits the command's
 * ViewReadyAsync, applies stored keys, builds the group view and, outside the Normal layout, the
 * package view, then fills both grids. In the RelatedResources layout the right grid lists
 * relations of a main resource instead, and edits raise RelationModified, asking for confirmation
 * first when a change reaches more than one calculated parent. FilterResources and
 * UpdateSelectedList rebuild the grids' data sources after every change.
 */
using DevExpress.Data;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Text;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Images;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.ResourceBank.Forms;
using Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;
using Misazo.MeldeVan.ResourceBank.Views.ResourcePackage;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;

[Localization("76ae985c-e05c-40fd-adde-4b521a1cdddb")]
public class ResourceSelectorView : MeldeVanDialog, IResourceSelectorView
{
    #region Private fields
    /// <summary>
    /// Supplies data and the child views; WithCommand can replace it after construction.
    /// </summary>
    private IResourceSelectorViewCommand _command;
    /// <summary>
    /// Resource whose related resources are edited; stays null unless SetRelatedResources supplies
    /// one, so most handlers reach it through null-conditional access.
    /// </summary>
    private Domain.Entities.Resource _mainResource = null;
    /// <summary>
    /// Source of GetAllParents for the confirmation checks and the parents grid; set together with
    /// _mainResource.
    /// </summary>
    private ResourceTree _resourceTree = null;
    private IResourceGroupView _resourceGroupView;
    private IResourcePackageView _resourcePackageView;
    /// <summary>
    /// Ids to mark as selected, held here and applied only inside ViewReadyAsync.
    /// </summary>
    private HashSet<Guid> _selectedKeys;
    #endregion

    #region Public properties
    /// <summary>
    /// Every resource, active or not; the grids show filtered or selected subsets of it.
    /// </summary>
    public List<Domain.Entities.Resource> Resources { get; set; }
    public List<Domain.Entities.Resource> SelectedResources
    {
        // Builds a new list on each read, sorted by name, and unlike FilterResources it keeps
        // inactive resources.
        get => Resources.Where(p => p.Selected).OrderBy(p => p.Name).ToList();
    }
    public List<Domain.Entities.ResourceBank> ResourceBanks
    {
        get => bindSrcResBank.DataSource as List<Domain.Entities.ResourceBank>;
        // A default bank is picked only while the bank editor is still empty, so a bank already
        // set through SetBank is kept; with no IsDefault bank the editor value becomes null.
        set
        {
            bindSrcResBank.DataSource = value;
            if (editBank.EditValue == null)
            {
                editBank.EditValue = value.FirstOrDefault(p => p.IsDefault)?.Id;
                bindSrcResBank.Position = value.FindIndex(p => p.IsDefault);
            }
        }
    }
    public ResourceSelectorLayout ViewLayout { get; set; }
    #endregion

    #region Events
    /// <summary>
    /// Starts with an empty handler so Invoke never meets a null delegate.
    /// </summary>
    public event EventHandler<RelationModifiedArgs> RelationModified = (c, e) => { };
    #endregion

    #region Constructors
    public ResourceSelectorView(IResourceSelectorViewCommand command)
    {
        _command = command;
        InitializeComponent();
        MaximizeBox = true;
        // Adds the dialog's OK and Cancel buttons.
        CreateButtons(new DialogResult[] { DialogResult.OK, DialogResult.Cancel });

        repositoryLookUpBank.EditValueChanged += RepositoryLookUpBank_EditValueChanged;
        // This is the read-only checkbox that gridResources_CustomRowCellEdit swaps in for rows
        // that must not be toggled.
        repositoryItemCheckEdit2.Enabled = false;
    }
    #endregion

    #region IViewWithCommand
    /// <summary>
    /// Replaces the command given to the constructor; later calls such as ViewReadyAsync use the
    /// new one.
    /// </summary>
    public void WithCommand(IResourceSelectorViewCommand command)
    {
        _command = command;
    }
    #endregion

    #region Private Methods
    // Runs when the form is ready to display
    protected async override Task ViewReadyAsync()
    {
        // Call Command ViewReady
        await WithProgressBarAsync(_command.ViewReadyAsync);
        //set selected info
        if (_selectedKeys != null)
        {
            // Runs after the command's ViewReadyAsync, and Resources must be set by then.
            Resources.ForEach(p => p.Selected = _selectedKeys.Contains(p.Id));
        }

        // Create the Resource Groups view
        _resourceGroupView = _command.GetResourceGroupView();
        _resourceGroupView.Dock = DockStyle.Fill;
        _resourceGroupView.RunAfterViewReady(() =>
        {
            // The bank already chosen is passed on once the group view is ready. A bank chosen
            // afterwards is passed on through SetBank or the bank lookup.
            _resourceGroupView.SetBank(ResourceBanks?.FirstOrDefault(p => Equals(p.Id, editBank.EditValue)));
            _resourceGroupView.SetPermission(true);
            _resourceGroupView.HideFilter();
            _resourceGroupView.SetMode(true);
            return Task.CompletedTask;
        });
        // Focusing a group clears the package focus so only one filter source is active, then
        // refilters and slides an auto-hidden panel back in.
        _resourceGroupView.FocusedGroupChanged += (_) =>
        {
            _resourcePackageView?.Reset();
            FilterResources(closePanel: true);
        };
        dockGroups.Controls.Add((Control)_resourceGroupView);

        // Normal layout uses only the group panel and hides the calculated quantity column; the
        // bar and dock managers are initialized before the package panel is hidden.
        if (ViewLayout == ResourceSelectorLayout.Normal)
        {
            colCalcQuantity.Visible = false;
            barManager1.ForceInitialize();
            dockManager1.ForceInitialize();
            //package view
            dockPackages.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
        }
        else
        {
            // Create the Resource Package view
            _resourcePackageView = _command.GetResourcePackageView();
            _resourcePackageView.Dock = DockStyle.Fill;
            _resourcePackageView.SetPermission(true);
            // Mirror of the group handler: focusing a package resets the group view before
            // refiltering.
            _resourcePackageView.FocusedPackageChanged += (_) =>
            {
                _resourceGroupView?.Reset();
                FilterResources(closePanel: true);
            };
            dockPackages.Controls.Add((Control)_resourcePackageView);
        }

        // Configure related resource mode
        if (ViewLayout == ResourceSelectorLayout.RelatedResources)
        {
            barManager1.ForceInitialize();
            dockManager1.ForceInitialize();
            colCalcQuantity.Visible = false;
            colResName.FieldName = "RelatedResource.Name";
            colResGroup.Visible = true;
            colUnitName2.Visible = true;
            colUnitCost2.Visible = true;
            panelContainer2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            panelContainer1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            chkIsCalculated.Visible = await _command.ShouldCalculateResourcesAsync();
            gridSelected.OptionsView.ShowFooter = true;
        }
        else
        {
            // The parents panel is fed only through SetRelatedResources, so other layouts hide it.
            dockParentRes.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
        }
        FilterResources();
        UpdateSelectedList();
    }
    /// <summary>
    /// Moves the binding position to the chosen row so Current is the picked bank before it is
    /// passed to the group view.
    /// </summary>
    private void RepositoryLookUpBank_EditValueChanged(object sender, EventArgs e)
    {
        if (sender is LookUpEdit edit)
        {
            bindSrcResBank.Position = edit.ItemIndex;
            _resourceGroupView?.SetBank(bindSrcResBank.Current as Domain.Entities.ResourceBank);
        }
    }

    /// <summary>
    /// FilterResources reads panelContainer1.ActiveChild to choose between group and package
    /// filtering, so switching tabs clears both focuses and refilters.
    /// </summary>
    private void PanelContainer1_ActiveChildChanged(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
    {
        _resourcePackageView?.Reset();
        _resourceGroupView?.Reset();
        FilterResources();
    }

    /// <summary>
    /// PostEditor commits the toggled value into Resource.Selected before anything reads it. In the
    /// related layout the focused resource is reported with a null relation, and the calculated
    /// checkbox is re-synced from the main resource.
    /// </summary>
    private void RepositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
    {
        gridResources.PostEditor();
        if (ViewLayout == ResourceSelectorLayout.RelatedResources)
        {
            RelationModified.Invoke(this, new RelationModifiedArgs(
                _mainResource,
                gridResources.GetRow(gridResources.FocusedRowHandle) as Domain.Entities.Resource,
                null));
            RefreshIsCalculated();
        }
        UpdateSelectedList();
    }

    /// <summary>
    /// Only Selected-column edits on a calculated main resource are checked. The parents list
    /// includes the main resource itself, so a count of 1 means no calculated parent and no prompt;
    /// a count of 3 means two parents and asks first, and declining hides the editor so the edit is
    /// dropped.
    /// </summary>
    private void gridResources_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        if (gridResources.FocusedColumn == colSelected && _mainResource?.IsCalculated == true)
        {
            var parents = _resourceTree.GetAllParents(_mainResource.Id, onlyCalculated: true, includeItself: true);
            if (parents.Count > 1 && !ConfirmChange(parents))
            {
                gridResources.HideEditor();
            }
        }
    }

    /// <summary>
    /// Rows with a ProjectId are grouped apart from rows without, and ties fall back to comparing
    /// the cell values. Ascending example: r1 has a ProjectId and r2 has none, so Compare(false,
    /// true) gives -1 and r1 comes first. Descending swaps the compared terms.
    /// </summary>
    private void GridResources_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
        e.Result = e.RowObject1 is not Domain.Entities.Resource r1 || e.RowObject2 is not Domain.Entities.Resource r2 ? 0 :
            e.SortOrder != ColumnSortOrder.Ascending ?
            Comparer.Default.Compare(r1.ProjectId.HasValue, r2.ProjectId.HasValue) : Comparer.Default.Compare(!r1.ProjectId.HasValue, !r2.ProjectId.HasValue);
        if (e.Result == 0)
        {
            e.Result = Comparer.Default.Compare(e.Value1, e.Value2);
        }
        e.Handled = true;
    }

    /// <summary>
    /// Quantity is editable only while the main resource is calculated; unit cost also requires the
    /// related resource itself not to be calculated. GridResources_CustomDrawCell greys the same
    /// cells.
    /// </summary>
    private void gridSelected_ShowingEditor(object sender, CancelEventArgs e)
    {
        if (gridSelected.FocusedColumn == colQuantity)
        {
            e.Cancel = _mainResource?.IsCalculated != true;
        }
        if (gridSelected.FocusedColumn == colUnitCost2)
        {
            if (gridSelected.GetRow(gridSelected.FocusedRowHandle) is ResourceResourceRelation rr)
            {
                e.Cancel = _mainResource is null || !_mainResource.IsCalculated || rr.RelatedResource.IsCalculated;
            }
        }
    }

    /// <summary>
    /// Applies only to the Selected column in the related layout; the parents list is whatever
    /// UpdateSelectedList last put into gridControl3.
    /// </summary>
    private void gridResources_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        if (ViewLayout == ResourceSelectorLayout.RelatedResources && e.Column == colSelected)
        {
            object row = ((GridView)sender).GetRow(e.RowHandle);
            if (row is Domain.Entities.Resource r)
            {
                // show checkbox as readonly for the main resource and for its parent resources
                if (r.Id == _mainResource?.Id || (gridControl3.DataSource is List<Domain.Entities.Resource> parents && parents.Any(p => p.Id == r.Id)))
                {
                    e.RepositoryItem = repositoryItemCheckEdit2;
                }
            }
        }
    }

    /// <summary>
    /// Attached to both gridResources and gridSelected. Project resources get a yellow-to-orange
    /// gradient except on the focused row, and relation cells that gridSelected_ShowingEditor
    /// blocks are painted in the control color.
    /// </summary>
    private void GridResources_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        var view = (GridView)sender;
        var row = view.GetRow(e.RowHandle);
        if (row is Domain.Entities.Resource r)
        {
            if (r.ProjectId.HasValue && e.RowHandle != view.FocusedRowHandle)
            {
                e.Appearance.GradientMode = LinearGradientMode.Vertical;
                e.Appearance.BackColor = Color.LightGoldenrodYellow;
                e.Appearance.BackColor2 = Color.Orange;
            }
        }
        else if (row is ResourceResourceRelation rr)
        {
            if ((e.Column == colQuantity && (_mainResource?.IsCalculated != true)) ||
                (e.Column == colUnitCost2 && (_mainResource?.IsCalculated != true || rr.RelatedResource.IsCalculated)))
            {
                e.Appearance.BackColor = SystemColors.Control;
            }
        }
    }

    /// <summary>
    /// Fills the unbound group column from the group view's loaded groups; the cell stays empty if
    /// the group view or its groups are not available.
    /// </summary>
    private void gridParent_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
    {
        if (e.IsGetData && e.Column == colParResGroup)
        {
            if (e.Row is Domain.Entities.Resource r)
            {
                e.Value = _resourceGroupView?.Groups?.FirstOrDefault(p => p.Id == r.ResourceGroupId)?.Name;
            }
        }
    }
    /// <summary>
    /// Same lookup as the parents grid, but through the relation's RelatedResource.
    /// </summary>
    private void GridSelected_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
    {
        if (e.IsGetData && e.Column == colResGroup)
        {
            if (e.Row is ResourceResourceRelation rr)
            {
                e.Value = _resourceGroupView?.Groups?.FirstOrDefault(p => p.Id == rr.RelatedResource.ResourceGroupId)?.Name;
            }
        }
    }

    /// <summary>
    /// Reports the edited relation, then recomputes the footer total, which ShowFooter enables in
    /// the related layout.
    /// </summary>
    private void gridSelected_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        if (e.Column == colUnitCost2 || e.Column == colQuantity)
        {
            if (gridSelected.GetRow(e.RowHandle) is ResourceResourceRelation rr)
            {
                RelationModified.Invoke(this, new RelationModifiedArgs(_mainResource, rr.RelatedResource, rr));
                gridSelected.UpdateTotalSummary();
            }
        }
    }

    /// <summary>
    /// A quantity edit checks the main resource's calculated parents including itself; a unit cost
    /// edit checks the related resource's calculated parents excluding itself. Either way two or
    /// more entries ask for confirmation, and declining cancels the edit.
    /// </summary>
    private void gridSelected_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        if (gridSelected.FocusedColumn == colUnitCost2 || gridSelected.FocusedColumn == colQuantity)
        {
            if (gridSelected.GetRow(gridSelected.FocusedRowHandle) is ResourceResourceRelation rr)
            {
                var parents = gridSelected.FocusedColumn == colQuantity ? 
                    _resourceTree.GetAllParents(rr.ResourceId, onlyCalculated: true, includeItself: true) : 
                    _resourceTree.GetAllParents(rr.RelatedResourceId, onlyCalculated: true, includeItself: false);
                if (parents.Count > 1 && !ConfirmChange(parents))
                {
                    gridSelected.HideEditor();
                }
            }
        }
    }

    /// <summary>
    /// Acts only on the button whose Tag is "X". A plain resource row just loses its Selected flag;
    /// both grids are refreshed afterwards in either case.
    /// </summary>
    private void RepositoryUnselect_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        if (e.Button.Tag.ToString() == "X")
        {
            object row = gridSelected.GetRow(gridSelected.FocusedRowHandle);
            if (row is Domain.Entities.Resource r)
            {
                r.Selected = false;
            }
            else if (row is ResourceResourceRelation rr)
            {
                //make sure we can remove the resource from the parent. (can not remove resource that is part of more than one tree)
                var parents = _mainResource.IsCalculated ? _resourceTree.GetAllParents(rr.ResourceId, onlyCalculated: true, includeItself: true) : new List<Domain.Entities.Resource>();
                // When the main resource is not calculated the list is empty, so the count is 0
                // and the removal goes ahead without a prompt.
                if (parents.Count < 2 || ConfirmChange(parents))
                {
                    //update db
                    rr.RelatedResource.Selected = false;
                    RelationModified.Invoke(this, new RelationModifiedArgs(_mainResource, rr.RelatedResource, null));
                    RefreshIsCalculated();
                }
            }
            UpdateSelectedList();
            gridResources.RefreshData();
        }
    }
    /// <summary>
    /// Turning calculation on asks when the main resource already has any calculated parent
    /// (threshold 0, itself excluded). Declining restores the checkbox through RefreshIsCalculated,
    /// which detaches this handler so it does not run again.
    /// </summary>
    private void ChkIsCalculated_CheckedChanged(object sender, EventArgs e)
    {
        if (_mainResource is not null)
        {
            //confirm for calculation change
            if (chkIsCalculated.Checked)
            {
                var parents = _resourceTree.GetAllParents(_mainResource.Id, onlyCalculated: true, includeItself: false);
                if (parents.Count > 0 && !ConfirmChange(parents))
                {
                    RefreshIsCalculated();
                    return;
                }
            }
            _mainResource.IsCalculated = chkIsCalculated.Checked;
            if (chkIsCalculated.Checked)
            {
                // Setting VisibleIndex to the visible count appends the column; quantity becomes
                // visible first, so the count grows and total cost lands after it.
                colQuantity.VisibleIndex = gridSelected.VisibleColumns.Count;
                colTotalCost.VisibleIndex = gridSelected.VisibleColumns.Count;
            }
            else
            {
                colQuantity.Visible = false;
                colTotalCost.Visible = false;
            }
            // Null related resource and relation report a change to the main resource alone.
            RelationModified.Invoke(this, new RelationModifiedArgs(_mainResource, null, null));
        }
    }

    /// <summary>
    /// Inactive resources are always dropped. At most one of the two filters applies: groups when
    /// their tab is active or no package view exists, packages only when their tab is active.
    /// </summary>
    private void FilterResources(bool closePanel = false)
    {
        var query = Resources.Where(w => w.IsActive).AsEnumerable();
        var group = _resourceGroupView?.FocusedGroup;
        var package = _resourcePackageView?.FocusedPackage;
        if (group != null && (panelContainer1.ActiveChild == dockGroups || _resourcePackageView is null))
        {
            if (group.Id == Domain.Entities.ResourceGroup.AllId)
            {
                // The All group stands for every group the group view currently lets through, so
                // resources are matched against that set of Ids.
                var gkeys = _resourceGroupView.FilteredGroups.Select(w => w.Id).Distinct().ToHashSet();
                query = query.Where(w => gkeys.Contains(w.ResourceGroupId));
            }
            else
            {
                query = query.Where(w => w.ResourceGroupId == group.Id);
            }
        }
        if (package != null && panelContainer1.ActiveChild == dockPackages)
        {
            // The All package merges the resource Ids of every package; duplicates collapse in the
            // set.
            var rids = package.Id == Domain.Entities.ResourcePackage.AllId ?
                _resourcePackageView.Packages.SelectMany(w => w.Resources.Select(e => e.ResourceId)).Distinct().ToHashSet() :
                package.Resources.Select(e => e.ResourceId).Distinct().ToHashSet();
            query = query.Where(w => rids.Contains(w.Id));
        }
        // A new list is bound on each call, so the grid reloads from scratch.
        bindSrcResource.DataSource = query.ToList();
        // Only a panel in auto-hide mode, set in the related layout, is slid closed, and only once
        // it has a window handle.
        if (closePanel && panelContainer1.IsHandleCreated && panelContainer1.Visibility == DevExpress.XtraBars.Docking.DockVisibility.AutoHide)
        {
            panelContainer1.HideSliding();
        }
    }

    private void UpdateSelectedList()
    {
        // The related layout shows the main resource's child relations and every parent,
        // calculated or not; without a main resource or tree the parents list is empty.
        if (ViewLayout == ResourceSelectorLayout.RelatedResources)
        {
            gridControl2.DataSource = _mainResource?.Children?.ToList();
            gridControl3.DataSource = _mainResource is not null && _resourceTree is not null ? _resourceTree.GetAllParents(_mainResource.Id, onlyCalculated: false, includeItself: false) : new List<Domain.Entities.Resource>();
        }
        else
        {
            gridControl2.DataSource = SelectedResources;
        }
    }

    /// <summary>
    /// The handler is detached while Checked is set from the model, so syncing never triggers the
    /// confirmation or RelationModified.
    /// </summary>
    private void RefreshIsCalculated()
    {
        chkIsCalculated.CheckedChanged -= ChkIsCalculated_CheckedChanged;
        chkIsCalculated.Enabled = _mainResource != null;
        chkIsCalculated.Checked = _mainResource?.IsCalculated == true;
        chkIsCalculated.CheckedChanged += ChkIsCalculated_CheckedChanged;
    }

    /// <summary>
    /// Shows the confirmation form listing the affected parents; only a Yes answer returns true.
    /// </summary>
    private bool ConfirmChange(List<Domain.Entities.Resource> parents)
    {
        using (var frm = new UnitCostChangeConfirm())
        {
            frm.Groups = _resourceGroupView?.Groups;
            frm.Resources = parents;
            return frm.Show() == DialogResult.Yes;
        }
    }
    #endregion

    #region Public Method
    /// <summary>
    /// May run before Resources is set; the selection and grids are then left for ViewReadyAsync to
    /// build.
    /// </summary>
    public void SetRelatedResources(Domain.Entities.Resource mainResource, ResourceTree tree)
    {
        _mainResource = mainResource;
        _resourceTree = tree;
        dockSelectedRes.Text = string.Format(Properties.Resources.SubResources, this._mainResource?.Name);
        dockParentRes.Text = string.Format(Properties.Resources.ParentResources, this._mainResource?.Name);
        chkIsCalculated.Text = string.Format(Properties.Resources.CalculateResource, this._mainResource?.Name);

        RefreshIsCalculated();
        if (chkIsCalculated.Checked)
        {
            colQuantity.VisibleIndex = gridSelected.VisibleColumns.Count;
            colTotalCost.VisibleIndex = gridSelected.VisibleColumns.Count;
        }
        else
        {
            colQuantity.Visible = false;
            colTotalCost.Visible = false;
        }

        if (Resources != null)
        {
            // Set initial selection of Resources
            // Resources is a list of all resources. The children are all selected.
            Resources.ForEach(p => p.Selected = _mainResource != null && _mainResource.Children.Any(w => w.RelatedResourceId == p.Id));
            FilterResources();
            UpdateSelectedList();
            //if there are related resources but no child - put focus on parent tree -otherwise focus on child tree
            panelContainer2.ActiveChild = gridParent.RowCount > 0 && gridSelected.RowCount == 0 ? dockParentRes : dockSelectedRes;
        }
    }
    /// <summary>
    /// Before the group view exists only the editor value changes; ViewReadyAsync later passes the
    /// bank matching editBank to the group view.
    /// </summary>
    public void SetBank(Domain.Entities.ResourceBank bank)
    {
        editBank.EditValue = bank?.Id;
        _resourceGroupView?.SetBank(bank);
    }
    /// <summary>
    /// The keys are read only in ViewReadyAsync, so this must be called before the view becomes
    /// ready to take effect.
    /// </summary>
    public void SetSelectedResources(HashSet<Guid> resKeys)
    {
        _selectedKeys = resKeys;
    }
    /// <summary>
    /// Returns a completed task when the group view has not been created yet.
    /// </summary>
    public Task ReloadGroupsAsync()
    {
        return _resourceGroupView is not null ? _resourceGroupView.ReloadGroupsAsync() : Task.CompletedTask;
    }
    #endregion

    #region Designer
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout; the grid, panel and editor handlers above are wired here, except the bank
    /// lookup handler, which the constructor attaches.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(ResourceSelectorView));
        this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
        this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
        this.bar1 = new DevExpress.XtraBars.Bar();
        this.editBank = new DevExpress.XtraBars.BarEditItem();
        this.repositoryLookUpBank = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.bindSrcResBank = new System.Windows.Forms.BindingSource(this.components);
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
        this.dockGroups = new DevExpress.XtraBars.Docking.DockPanel();
        this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        this.dockPackages = new DevExpress.XtraBars.Docking.DockPanel();
        this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        this.panelContainer2 = new DevExpress.XtraBars.Docking.DockPanel();
        this.dockSelectedRes = new DevExpress.XtraBars.Docking.DockPanel();
        this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
        this.gridControl2 = new DevExpress.XtraGrid.GridControl();
        this.gridSelected = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colResName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryUnselect = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        this.colResGroup = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnitName2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnitCost2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colTotalCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.chkIsCalculated = new DevExpress.XtraEditors.CheckEdit();
        this.dockParentRes = new DevExpress.XtraBars.Docking.DockPanel();
        this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
        this.gridControl3 = new DevExpress.XtraGrid.GridControl();
        this.gridParent = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colParResName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colParResGroup = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colParResUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colParResUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridControl1 = new DevExpress.XtraGrid.GridControl();
        this.bindSrcResource = new System.Windows.Forms.BindingSource(this.components);
        this.gridResources = new Misazo.MeldeVan.Controls.GridView();
        this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCalcQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnitName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryLookUpBank)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcResBank)).BeginInit();
        this.panelContainer1.SuspendLayout();
        this.dockGroups.SuspendLayout();
        this.dockPackages.SuspendLayout();
        this.panelContainer2.SuspendLayout();
        this.dockSelectedRes.SuspendLayout();
        this.controlContainer1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridSelected)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryUnselect)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkIsCalculated.Properties)).BeginInit();
        this.dockParentRes.SuspendLayout();
        this.controlContainer2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridParent)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcResource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridResources)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
        this.SuspendLayout();
        // 
        // dockManager1
        // 
        this.dockManager1.Form = this;
        this.dockManager1.MenuManager = this.barManager1;
        this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
        this.panelContainer1,
        this.panelContainer2});
        this.dockManager1.TopZIndexControls.AddRange(new string[] {
        "DevExpress.XtraBars.BarDockControl",
        "DevExpress.XtraBars.StandaloneBarDockControl",
        "System.Windows.Forms.StatusBar",
        "System.Windows.Forms.MenuStrip",
        "System.Windows.Forms.StatusStrip",
        "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
        "DevExpress.XtraBars.Ribbon.RibbonControl",
        "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
        "DevExpress.XtraBars.Navigation.TileNavPane",
        "DevExpress.XtraBars.TabFormControl"});
        // 
        // barManager1
        // 
        this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
        this.bar1});
        this.barManager1.DockControls.Add(this.barDockControlTop);
        this.barManager1.DockControls.Add(this.barDockControlBottom);
        this.barManager1.DockControls.Add(this.barDockControlLeft);
        this.barManager1.DockControls.Add(this.barDockControlRight);
        this.barManager1.DockManager = this.dockManager1;
        this.barManager1.Form = this;
        this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.editBank});
        this.barManager1.MaxItemId = 3;
        this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryLookUpBank});
        // 
        // bar1
        // 
        this.bar1.BarItemHorzIndent = 10;
        this.bar1.BarName = "Tools";
        this.bar1.DockCol = 0;
        this.bar1.DockRow = 0;
        this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.editBank)});
        this.bar1.OptionsBar.AllowQuickCustomization = false;
        this.bar1.OptionsBar.DisableClose = true;
        this.bar1.OptionsBar.DisableCustomization = true;
        this.bar1.OptionsBar.DrawDragBorder = false;
        this.bar1.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(this.bar1, "bar1");
        // 
        // editBank
        // 
        this.editBank.Edit = this.repositoryLookUpBank;
        resources.ApplyResources(this.editBank, "editBank");
        this.editBank.Id = 2;
        this.editBank.Name = "editBank";
        // 
        // repositoryLookUpBank
        // 
        resources.ApplyResources(this.repositoryLookUpBank, "repositoryLookUpBank");
        this.repositoryLookUpBank.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryLookUpBank.Buttons"))))});
        this.repositoryLookUpBank.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryLookUpBank.Columns"), resources.GetString("repositoryLookUpBank.Columns1"), ((int)(resources.GetObject("repositoryLookUpBank.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryLookUpBank.Columns3"))), resources.GetString("repositoryLookUpBank.Columns4"), ((bool)(resources.GetObject("repositoryLookUpBank.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryLookUpBank.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryLookUpBank.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryLookUpBank.Columns8"))))});
        this.repositoryLookUpBank.DataSource = this.bindSrcResBank;
        this.repositoryLookUpBank.DisplayMember = "NativeName";
        this.repositoryLookUpBank.Name = "repositoryLookUpBank";
        this.repositoryLookUpBank.ShowFooter = false;
        this.repositoryLookUpBank.ShowHeader = false;
        this.repositoryLookUpBank.ValueMember = "Id";
        // 
        // bindSrcResBank
        // 
        this.bindSrcResBank.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.ResourceBank);
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
        this.barDockControlTop.Manager = this.barManager1;
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
        this.barDockControlBottom.Manager = this.barManager1;
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
        this.barDockControlLeft.Manager = this.barManager1;
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
        this.barDockControlRight.Manager = this.barManager1;
        // 
        // panelContainer1
        // 
        this.panelContainer1.ActiveChild = this.dockGroups;
        this.panelContainer1.Controls.Add(this.dockGroups);
        this.panelContainer1.Controls.Add(this.dockPackages);
        this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        this.panelContainer1.ID = new System.Guid("2dfe834c-368d-42d7-b59c-1cc5ad81407e");
        resources.ApplyResources(this.panelContainer1, "panelContainer1");
        this.panelContainer1.Name = "panelContainer1";
        this.panelContainer1.OriginalSize = new System.Drawing.Size(300, 200);
        this.panelContainer1.Tabbed = true;
        this.panelContainer1.ActiveChildChanged += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.PanelContainer1_ActiveChildChanged);
        // 
        // dockGroups
        // 
        this.dockGroups.Controls.Add(this.dockPanel1_Container);
        this.dockGroups.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
        this.dockGroups.ID = new System.Guid("6b520442-d9b2-4d66-953a-ea7d75594dae");
        resources.ApplyResources(this.dockGroups, "dockGroups");
        this.dockGroups.Name = "dockGroups";
        this.dockGroups.Options.ShowCloseButton = false;
        this.dockGroups.OriginalSize = new System.Drawing.Size(291, 517);
        // 
        // dockPanel1_Container
        // 
        resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
        this.dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // dockPackages
        // 
        this.dockPackages.Controls.Add(this.dockPanel2_Container);
        this.dockPackages.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
        this.dockPackages.ID = new System.Guid("5ddf2d68-4a3f-464b-bb61-c2a397cd9dc5");
        resources.ApplyResources(this.dockPackages, "dockPackages");
        this.dockPackages.Name = "dockPackages";
        this.dockPackages.Options.ShowCloseButton = false;
        this.dockPackages.OriginalSize = new System.Drawing.Size(291, 517);
        // 
        // dockPanel2_Container
        // 
        resources.ApplyResources(this.dockPanel2_Container, "dockPanel2_Container");
        this.dockPanel2_Container.Name = "dockPanel2_Container";
        // 
        // panelContainer2
        // 
        this.panelContainer2.ActiveChild = this.dockSelectedRes;
        this.panelContainer2.Controls.Add(this.dockSelectedRes);
        this.panelContainer2.Controls.Add(this.dockParentRes);
        this.panelContainer2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
        this.panelContainer2.ID = new System.Guid("66b6dec3-6b4d-4ef4-a29b-206c55035ee3");
        resources.ApplyResources(this.panelContainer2, "panelContainer2");
        this.panelContainer2.Name = "panelContainer2";
        this.panelContainer2.OriginalSize = new System.Drawing.Size(200, 200);
        this.panelContainer2.Tabbed = true;
        // 
        // dockSelectedRes
        // 
        this.dockSelectedRes.Controls.Add(this.controlContainer1);
        this.dockSelectedRes.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
        this.dockSelectedRes.ID = new System.Guid("c9556db1-9ae9-4113-9d10-161c0e5e9609");
        resources.ApplyResources(this.dockSelectedRes, "dockSelectedRes");
        this.dockSelectedRes.Name = "dockSelectedRes";
        this.dockSelectedRes.Options.ShowCloseButton = false;
        this.dockSelectedRes.OriginalSize = new System.Drawing.Size(200, 200);
        // 
        // controlContainer1
        // 
        this.controlContainer1.Controls.Add(this.gridControl2);
        this.controlContainer1.Controls.Add(this.chkIsCalculated);
        resources.ApplyResources(this.controlContainer1, "controlContainer1");
        this.controlContainer1.Name = "controlContainer1";
        // 
        // gridControl2
        // 
        resources.ApplyResources(this.gridControl2, "gridControl2");
        this.gridControl2.MainView = this.gridSelected;
        this.gridControl2.MenuManager = this.barManager1;
        this.gridControl2.Name = "gridControl2";
        this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryUnselect});
        this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridSelected});
        // 
        // gridSelected
        // 
        this.gridSelected.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colResName,
        this.colResGroup,
        this.colUnitName2,
        this.colUnitCost2,
        this.colQuantity,
        this.colTotalCost});
        this.gridSelected.GridControl = this.gridControl2;
        this.gridSelected.Name = "gridSelected";
        this.gridSelected.OptionsDetail.EnableMasterViewMode = false;
        this.gridSelected.OptionsView.ShowGroupPanel = false;
        this.gridSelected.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridResources_CustomDrawCell);
        this.gridSelected.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridSelected_ShowingEditor);
        this.gridSelected.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridSelected_CellValueChanged);
        this.gridSelected.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.GridSelected_CustomUnboundColumnData);
        this.gridSelected.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridSelected_ValidatingEditor);
        // 
        // colResName
        // 
        this.colResName.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colResName.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colResName, "colResName");
        this.colResName.ColumnEdit = this.repositoryUnselect;
        this.colResName.FieldName = "Name";
        this.colResName.Name = "colResName";
        this.colResName.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
        // 
        // repositoryUnselect
        // 
        resources.ApplyResources(this.repositoryUnselect, "repositoryUnselect");
        this.repositoryUnselect.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryUnselect.Buttons"))), resources.GetString("repositoryUnselect.Buttons1"), ((int)(resources.GetObject("repositoryUnselect.Buttons2"))), ((bool)(resources.GetObject("repositoryUnselect.Buttons3"))), ((bool)(resources.GetObject("repositoryUnselect.Buttons4"))), ((bool)(resources.GetObject("repositoryUnselect.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("repositoryUnselect.Buttons6"), resources.GetString("repositoryUnselect.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryUnselect.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("repositoryUnselect.Buttons9"))))});
        this.repositoryUnselect.Name = "repositoryUnselect";
        this.repositoryUnselect.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.repositoryUnselect.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.RepositoryUnselect_ButtonClick);
        // 
        // colResGroup
        // 
        this.colResGroup.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colResGroup.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colResGroup, "colResGroup");
        this.colResGroup.FieldName = "colResGroup";
        this.colResGroup.Name = "colResGroup";
        this.colResGroup.OptionsColumn.AllowEdit = false;
        this.colResGroup.OptionsColumn.ReadOnly = true;
        this.colResGroup.UnboundType = DevExpress.Data.UnboundColumnType.String;
        // 
        // colUnitName2
        // 
        this.colUnitName2.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colUnitName2.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colUnitName2, "colUnitName2");
        this.colUnitName2.FieldName = "RelatedResource.UnitName";
        this.colUnitName2.Name = "colUnitName2";
        this.colUnitName2.OptionsColumn.AllowEdit = false;
        this.colUnitName2.OptionsColumn.ReadOnly = true;
        // 
        // colUnitCost2
        // 
        resources.ApplyResources(this.colUnitCost2, "colUnitCost2");
        this.colUnitCost2.DisplayFormat.FormatString = "n2";
        this.colUnitCost2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colUnitCost2.FieldName = "RelatedResource.UnitCost";
        this.colUnitCost2.Name = "colUnitCost2";
        // 
        // colQuantity
        // 
        resources.ApplyResources(this.colQuantity, "colQuantity");
        this.colQuantity.DisplayFormat.FormatString = "{0:0.00####}";
        this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colQuantity.FieldName = "Quantity";
        this.colQuantity.Name = "colQuantity";
        // 
        // colTotalCost
        // 
        this.colTotalCost.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colTotalCost.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colTotalCost, "colTotalCost");
        this.colTotalCost.DisplayFormat.FormatString = "n2";
        this.colTotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colTotalCost.FieldName = "TotalCost";
        this.colTotalCost.Name = "colTotalCost";
        this.colTotalCost.OptionsColumn.AllowEdit = false;
        this.colTotalCost.OptionsColumn.ReadOnly = true;
        this.colTotalCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colTotalCost.Summary"))), resources.GetString("colTotalCost.Summary1"), resources.GetString("colTotalCost.Summary2"))});
        // 
        // chkIsCalculated
        // 
        resources.ApplyResources(this.chkIsCalculated, "chkIsCalculated");
        this.chkIsCalculated.MenuManager = this.barManager1;
        this.chkIsCalculated.Name = "chkIsCalculated";
        this.chkIsCalculated.Properties.Caption = resources.GetString("chkIsCalculated.Properties.Caption");
        // 
        // dockParentRes
        // 
        this.dockParentRes.Controls.Add(this.controlContainer2);
        this.dockParentRes.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
        this.dockParentRes.ID = new System.Guid("09e638f7-aafc-434b-b658-eae8f704c012");
        resources.ApplyResources(this.dockParentRes, "dockParentRes");
        this.dockParentRes.Name = "dockParentRes";
        this.dockParentRes.Options.ShowCloseButton = false;
        this.dockParentRes.OriginalSize = new System.Drawing.Size(200, 200);
        // 
        // controlContainer2
        // 
        this.controlContainer2.Controls.Add(this.gridControl3);
        resources.ApplyResources(this.controlContainer2, "controlContainer2");
        this.controlContainer2.Name = "controlContainer2";
        // 
        // gridControl3
        // 
        resources.ApplyResources(this.gridControl3, "gridControl3");
        this.gridControl3.MainView = this.gridParent;
        this.gridControl3.MenuManager = this.barManager1;
        this.gridControl3.Name = "gridControl3";
        this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridParent});
        // 
        // gridParent
        // 
        this.gridParent.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colParResName,
        this.colParResGroup,
        this.colParResUnit,
        this.colParResUnitCost});
        this.gridParent.GridControl = this.gridControl3;
        this.gridParent.Name = "gridParent";
        this.gridParent.OptionsBehavior.Editable = false;
        this.gridParent.OptionsDetail.EnableMasterViewMode = false;
        this.gridParent.OptionsView.ShowGroupPanel = false;
        this.gridParent.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
        new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colParResName, DevExpress.Data.ColumnSortOrder.Ascending)});
        this.gridParent.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridParent_CustomUnboundColumnData);
        // 
        // colParResName
        // 
        resources.ApplyResources(this.colParResName, "colParResName");
        this.colParResName.FieldName = "Name";
        this.colParResName.Name = "colParResName";
        // 
        // colParResGroup
        // 
        resources.ApplyResources(this.colParResGroup, "colParResGroup");
        this.colParResGroup.FieldName = "colParResGroup";
        this.colParResGroup.Name = "colParResGroup";
        this.colParResGroup.UnboundType = DevExpress.Data.UnboundColumnType.String;
        // 
        // colParResUnit
        // 
        resources.ApplyResources(this.colParResUnit, "colParResUnit");
        this.colParResUnit.FieldName = "UnitName";
        this.colParResUnit.Name = "colParResUnit";
        // 
        // colParResUnitCost
        // 
        resources.ApplyResources(this.colParResUnitCost, "colParResUnitCost");
        this.colParResUnitCost.DisplayFormat.FormatString = "n2";
        this.colParResUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colParResUnitCost.FieldName = "UnitCost";
        this.colParResUnitCost.Name = "colParResUnitCost";
        // 
        // gridControl1
        // 
        this.gridControl1.DataSource = this.bindSrcResource;
        resources.ApplyResources(this.gridControl1, "gridControl1");
        this.gridControl1.MainView = this.gridResources;
        this.gridControl1.Name = "gridControl1";
        this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemCheckEdit1,
        this.repositoryItemCheckEdit2});
        this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridResources});
        // 
        // bindSrcResource
        // 
        this.bindSrcResource.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Resource);
        // 
        // gridResources
        // 
        this.gridResources.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colSelected,
        this.colName,
        this.colCalcQuantity,
        this.colUnitName,
        this.colUnitCost});
        this.gridResources.GridControl = this.gridControl1;
        this.gridResources.Name = "gridResources";
        this.gridResources.OptionsDetail.EnableMasterViewMode = false;
        this.gridResources.OptionsView.ShowGroupPanel = false;
        this.gridResources.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
        new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colName, DevExpress.Data.ColumnSortOrder.Ascending)});
        this.gridResources.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridResources_CustomDrawCell);
        this.gridResources.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridResources_CustomRowCellEdit);
        this.gridResources.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.GridResources_CustomColumnSort);
        this.gridResources.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridResources_ValidatingEditor);
        // 
        // colSelected
        // 
        resources.ApplyResources(this.colSelected, "colSelected");
        this.colSelected.ColumnEdit = this.repositoryItemCheckEdit1;
        this.colSelected.FieldName = "Selected";
        this.colSelected.MaxWidth = 50;
        this.colSelected.Name = "colSelected";
        // 
        // repositoryItemCheckEdit1
        // 
        resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
        this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        this.repositoryItemCheckEdit1.CheckedChanged += new System.EventHandler(this.RepositoryItemCheckEdit1_CheckedChanged);
        // 
        // colName
        // 
        this.colName.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colName.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colName, "colName");
        this.colName.FieldName = "Name";
        this.colName.Name = "colName";
        this.colName.OptionsColumn.AllowEdit = false;
        this.colName.OptionsColumn.ReadOnly = true;
        this.colName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // colCalcQuantity
        // 
        this.colCalcQuantity.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colCalcQuantity.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colCalcQuantity, "colCalcQuantity");
        this.colCalcQuantity.DisplayFormat.FormatString = "n2";
        this.colCalcQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colCalcQuantity.FieldName = "CalculatedQuantity";
        this.colCalcQuantity.Name = "colCalcQuantity";
        this.colCalcQuantity.OptionsColumn.AllowEdit = false;
        this.colCalcQuantity.OptionsColumn.ReadOnly = true;
        this.colCalcQuantity.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // colUnitName
        // 
        this.colUnitName.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colUnitName.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colUnitName, "colUnitName");
        this.colUnitName.FieldName = "UnitName";
        this.colUnitName.Name = "colUnitName";
        this.colUnitName.OptionsColumn.AllowEdit = false;
        this.colUnitName.OptionsColumn.ReadOnly = true;
        this.colUnitName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // colUnitCost
        // 
        this.colUnitCost.AppearanceCell.BackColor = System.Drawing.SystemColors.Control;
        this.colUnitCost.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(this.colUnitCost, "colUnitCost");
        this.colUnitCost.DisplayFormat.FormatString = "n2";
        this.colUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colUnitCost.FieldName = "UnitCost";
        this.colUnitCost.Name = "colUnitCost";
        this.colUnitCost.OptionsColumn.AllowEdit = false;
        this.colUnitCost.OptionsColumn.ReadOnly = true;
        this.colUnitCost.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // repositoryItemCheckEdit2
        // 
        resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
        this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
        this.repositoryItemCheckEdit2.ReadOnly = true;
        // 
        // ResourceSelectorView
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gridControl1);
        this.Controls.Add(this.panelContainer2);
        this.Controls.Add(this.panelContainer1);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Name = "ResourceSelectorView";
        ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryLookUpBank)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcResBank)).EndInit();
        this.panelContainer1.ResumeLayout(false);
        this.dockGroups.ResumeLayout(false);
        this.dockPackages.ResumeLayout(false);
        this.panelContainer2.ResumeLayout(false);
        this.dockSelectedRes.ResumeLayout(false);
        this.controlContainer1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridSelected)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryUnselect)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkIsCalculated.Properties)).EndInit();
        this.dockParentRes.ResumeLayout(false);
        this.controlContainer2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridParent)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcResource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridResources)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel dockPackages;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
    private DevExpress.XtraBars.Docking.DockPanel dockGroups;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    /// <summary>
    /// Left grid of filtered resources, bound to bindSrcResource.
    /// </summary>
    private DevExpress.XtraGrid.GridControl gridControl1;
    private Misazo.MeldeVan.Controls.GridView gridResources;
    private System.Windows.Forms.BindingSource bindSrcResource;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitCost;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitName;
    private DevExpress.XtraGrid.Columns.GridColumn colSelected;
    private DevExpress.XtraBars.Docking.DockPanel dockSelectedRes;
    private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
    private DevExpress.XtraBars.BarEditItem editBank;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryLookUpBank;
    private System.Windows.Forms.BindingSource bindSrcResBank;
    /// <summary>
    /// Right grid of chosen resources or, in the related layout, child relations.
    /// </summary>
    private DevExpress.XtraGrid.GridControl gridControl2;
    private DevExpress.XtraGrid.Views.Grid.GridView gridSelected;
    private DevExpress.XtraGrid.Columns.GridColumn colResName;
    private DevExpress.XtraGrid.Columns.GridColumn colResGroup;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryUnselect;
    private DevExpress.XtraGrid.Columns.GridColumn colCalcQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitName2;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitCost2;
    private DevExpress.XtraEditors.CheckEdit chkIsCalculated;
    private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colTotalCost;
    /// <summary>
    /// Read-only checkbox used for the main resource and its parents in the left grid.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
    private DevExpress.XtraBars.Docking.DockPanel dockParentRes;
    private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
    private DevExpress.XtraBars.Docking.DockPanel panelContainer2;
    /// <summary>
    /// Grid of the main resource's parents, filled by UpdateSelectedList.
    /// </summary>
    private DevExpress.XtraGrid.GridControl gridControl3;
    private DevExpress.XtraGrid.Views.Grid.GridView gridParent;
    private DevExpress.XtraGrid.Columns.GridColumn colParResName;
    private DevExpress.XtraGrid.Columns.GridColumn colParResGroup;
    private DevExpress.XtraGrid.Columns.GridColumn colParResUnit;
    private DevExpress.XtraGrid.Columns.GridColumn colParResUnitCost;
    #endregion
}
