using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.ComponentModel;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.ResourceBank.Extensions;
using Misazo.MeldeVan.ResourceBank.Forms;
using Misazo.MeldeVan.ResourceBank.Views.AddBank;
using Misazo.MeldeVan.ResourceBank.Views.Import;
using Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;
using Misazo.MeldeVan.ResourceBank.Views.ResourcePackage;
using Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;
using Misazo.MeldeVan.Domain.Custom;
using Microsoft.OpenApi;
using DevExpress.Utils.Menu;
using DR = Misazo.MeldeVan.ResourceBank.Properties.Resources;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceBank;

using ResourceBank = Misazo.MeldeVan.Domain.Entities.ResourceBank;
using ResourceGroup = Misazo.MeldeVan.Domain.Entities.ResourceGroup;
using ResourcePackage = Misazo.MeldeVan.Domain.Entities.ResourcePackage;

[Localization("64cbcc52-acc3-45a1-ac3f-c30c88a7bf5a")]
public partial class ResourceBankView : UserControlWithProgressBar, IResourceBankView
{
    /// <summary>
    /// Applied to gridView1 only at the end of ViewReadyAsync, after the mode-dependent columns
    /// have been removed.
    /// </summary>
    private readonly ILayoutManager _layoutManager;
    /// <summary>
    /// Source of all data, rights, subviews and saves; set in the constructor and replaceable
    /// through WithCommand.
    /// </summary>
    private IResourceBankViewCommand _command;

    /// <summary>
    /// Both write flags are set in CheckRights and read by SetViewState and
    /// CanDeleteSelectedResources; the project flag is only assigned in project mode and stays
    /// false otherwise.
    /// </summary>
    private bool _globalResWriteEnabled;
    private bool _projectResWriteEnabled;
    /// <summary>
    /// The group and package views are created in ViewReadyAsync, the selector view only outside
    /// project mode, so code that may run earlier or in project mode reaches them with
    /// null-conditional access.
    /// </summary>
    private IResourceGroupView _resourceGroupView;
    private IResourcePackageView _resourcePackageView;
    private IResourceSelectorView _resourceSelectorView;
    private IOpenApiSchema _userDefinedSchema;

    /// <summary>
    /// The numeric values equal the byte Tags given to btnActive, btnInactive and btnAll, which
    /// lets btnActiveFilter_ItemClick cast a clicked item's Tag straight to this enum.
    /// </summary>
    private enum ActiveFilter: byte
    {
        Active = 1,
        Inactive = 2,
        All = 3
    }

    /// <summary>
    /// Starts at Active; FilterResources ignores it while the project bank is current.
    /// </summary>
    ActiveFilter _filter = ActiveFilter.Active;
    /// <summary>
    /// True when the group panel drives the filter, false when the package panel does.
    /// </summary>
    bool _useGroupFilter = true;
    bool _projectMode;

    /// <summary>
    /// Filled once in ViewReadyAsync; resources without an entry show 0 in the project-count
    /// column.
    /// </summary>
    Dictionary<Guid, int> _projectCountByResId = [];

    /// <summary>
    /// Only swaps the reference; subviews already obtained from the previous command stay in place.
    /// </summary>
    public void WithCommand(IResourceBankViewCommand command) => _command = command;
    /// <summary>
    /// Each assignment adds the schema's columns to gridView1 and the same schema is applied to
    /// every new row in BindSrcResource_AddingNew.
    /// </summary>
    public IOpenApiSchema UserDefinedSchema
    {
        get => _userDefinedSchema;
        set
        {
            _userDefinedSchema = value;
            gridView1.AddSchemaColumns(value);
        }
    }
    public bool IsBudgetCostLocked { private get; set; }
    public bool IsBudgetLocked { private get; set; }
    /// <summary>
    /// Setting true appends "p" to gridView1's name before the flag is stored; ViewReadyAsync reads
    /// the flag to pick columns and panels, so it has to be set before the view gets ready.
    /// </summary>
    public bool ProjectMode
    {
        get => _projectMode;
        set
        {
            if (value)
            {
                gridView1.Name += "p";
            }

            _projectMode = value;
        }
    }

    /// <summary>
    /// Cleared while ModeSwitchButton is down; SetViewState combines it with the write rights to
    /// decide whether the grid can be edited.
    /// </summary>
    public bool Editable { get; set; } = true;
    /// <summary>
    /// Defaults to true to match HideResourcesButton, which starts down; switched by the bank
    /// lookup and by that button.
    /// </summary>
    private bool HideProjectResources { get; set; } = true;
    public ResourceBank? CurrentResourceBank => bindSrcResourceBank.Current as ResourceBank;
    /// <summary>
    /// The bank list lives directly in bindSrcResourceBank, so CurrentResourceBank follows its
    /// position.
    /// </summary>
    public List<ResourceBank>? ResourceBanks
    {
        get => bindSrcResourceBank.DataSource as List<ResourceBank>;
        set
        {
            bindSrcResourceBank.DataSource = value;
            // On the first assignment nothing is selected yet, so the lookup and the position go
            // to the bank flagged IsDefault; later assignments keep the previously chosen Id by
            // moving to its index in the new list, and a null list falls back to position 0.
            if (resBankItem.EditValue == null)
            {
                resBankItem.EditValue = value?.FirstOrDefault(p => p.IsDefault)?.Id;
                bindSrcResourceBank.Position = value?.FindIndex(p => p.IsDefault) ?? 0;
            }
            else if (resBankItem.EditValue is Guid selectedId)
            {
                bindSrcResourceBank.Position = value?.FindIndex(p => p.Id == selectedId) ?? 0;
            }
        }
    }

    /// <summary>
    /// The full, unfiltered list; the grid only ever shows the filtered copy built by
    /// FilterResources, and the selector view receives this same list instance.
    /// </summary>
    public List<Resource> Resources { get; set; } = [];

    /// <summary>
    /// Null until ViewReadyAsync has created the subviews; FilterResources then treats the
    /// selection as "all".
    /// </summary>
    private ResourceGroup? FocusedGroup => _resourceGroupView?.FocusedGroup;
    private ResourcePackage? FocusedPackage => _resourcePackageView?.FocusedPackage;           


    public ResourceBankView(ILayoutManager layoutManager, IResourceBankViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;
        InitializeComponent();

        // Context-menu delete and the Delete key both go through CanDeleteSelectedResources and
        // TryDeleteSelectedResourcesAsync.
        gridView1.AddAsyncDeleteMenuItem(CanDeleteSelectedResources, TryDeleteSelectedResourcesAsync);
        // UnitName values are checked against Unit.GetList(), the same list the unit combo box
        // offers, so a typed unit outside that list raises the UnitDiffersFromUnits message.
        gridView1.AddCustomValidator("UnitName", Unit.GetList().OfType<object>().ToArray(), Misazo.MeldeVan.Controls.Properties.Resources.UnitDiffersFromUnits);
        repositoryUnitComboBox.Items.AddRange(Unit.GetList());

        // Wired here rather than in ViewReadyAsync, so a bank picked before the view is ready
        // already adjusts columns and buttons.
        ResGroupActivity.EditValueChanged += repositoryItemLookUpEdit_ResBank_EditValueChanged;
        dockManager1.ActivePanelChanged += DockManager1_ActivePanelChanged;

        editResBankButton.OnAsyncItemClick(editResBankButton_ItemClickAsync);
        btnFavorite.OnAsyncButtonClick(btnFavorite_ButtonClickAsync);
        btnNotFavorite.OnAsyncButtonClick(btnFavorite_ButtonClickAsync);
        btnEditResName.OnAsyncItemClick(btnEditResName_ItemClickAsync);
    }

    protected override async Task ViewReadyAsync()
    {
        // Project counts are fetched before the command's own ViewReadyAsync runs, both under one
        // progress bar.
        await WithProgressBarAsync(async () =>
        {
            _projectCountByResId = await _command.GetProjectCountByResourceIdAsync();
            await _command.ViewReadyAsync();
        });

        bindSrcVATRate.DataSource = VatRateExtensions.Values(VatRate.NoVat);
        bindSrcResourceType.DataSource = ResourceType.None.ToListItem(includeDefaultValue: true);
        repositoryItemLookUpEditResourceGroup.EditValueChanged += RepositoryItemLookUpEditResourceGroup_EditValueChanged;
        bindSrcResource.AddingNew += BindSrcResource_AddingNew;
        bindSrcResource.PositionChanged += BindSrcResource_PositionChanged;

        // Quantity and total cost belong to the detail grid; they are hidden when the command
        // reports that resources are not calculated.
        if (!await _command.ShouldCalculateResourcesAsync())
        {
            colQuantity.Visible = false;
            colTotalCost.Visible = false;
        }
        // Calculated resources get the calculation icon in the row indicator, others none.
        gridView1.ApplyIconForRowIndicator<Resource>(row => row.IsCalculated ? Images.Properties.Resources.p_calculation16 : null);

        repositoryItemLookUpEditResourceGroup.OnAsyncButtonPressed(repositoryItemLookUpEditResourceGroup_ButtonPressedAsync);
        gridView1.OnAsyncValidateRow(gridView1_ValidateRowAsync);
        gridView1.OnAsyncKeyDown(gridView1_KeyDownAsync);
        gridView2.OnAsyncCellValueChanged(GridView2_CellValueChangedAsync);
        gridView1.OnAsyncValidatingEditor(GridView1_ValidatingEditorAsync);
        gridView1.CustomColumnSort += GridView1_CustomColumnSort;
        gridView1.CustomRowCellEdit += GridView1_CustomRowCellEdit;
        gridView1.ShownEditor += GridView1_ShownEditor;
        gridView1.CellValueChanged += GridView1_CellValueChanged;
        gridView1.ShowingEditor += gridView1_ShowingEditor;
        gridView1.CustomDrawCell += gridView1_CustomDrawCell;
        gridView1.DoubleClick += gridView1_DoubleClick;
        gridView1.RowClick += GridView1_RowClick;
        gridView1.MasterRowGetChildList += GridView1_MasterRowGetChildList;
        gridView1.MasterRowGetRelationCount += GridView1_MasterRowGetRelationCount;
        gridView1.MasterRowEmpty += GridView1_MasterRowEmpty;
        gridView1.MasterRowGetRelationName += GridView1_MasterRowGetRelationName;

        // Detail rows reuse the master's relation count of 1, and each nested level is served by
        // the gridView2 template, so related resources can be expanded level after level.
        gridView2.MasterRowGetChildList += GridView2_MasterRowGetChildList;
        gridView2.MasterRowGetRelationCount += GridView1_MasterRowGetRelationCount;
        gridView2.MasterRowEmpty += GridView2_MasterRowEmpty;
        gridView2.MasterRowGetRelationName += GridView2_MasterRowGetRelationName;
        gridView2.MasterRowGetLevelDefaultView += GridView2_MasterRowGetLevelDefaultView;
        gridView2.ShowingEditor += GridView2_ShowingEditor;
        gridView2.RowClick += GridView2_RowClick;
        gridView2.CustomUnboundColumnData += GridView2_CustomUnboundColumnData;
        gridView2.CustomDrawCell += GridView2_CustomDrawCell;
        gridView2.ValidatingEditor += GridView2_ValidatingEditor;

        gridView1.CustomUnboundColumnData += gridView1_CustomUnboundColumnData;

        // Each subview signals a TaskCompletionSource from its ready callback; CreateControl
        // forces it to be created while not yet shown, and the awaited WhenAll below holds back
        // SetBank and filtering until both have their data.
        _resourceGroupView = _command.GetResourceGroupView();
        _resourceGroupView.Dock = DockStyle.Fill;
        var resourceGroupViewReadyTask = new TaskCompletionSource();
        _resourceGroupView.RunAfterViewReady(() =>
        {
            resourceGroupViewReadyTask.SetResult();
            return Task.CompletedTask;
        });
        _resourceGroupView.CreateControl();
        dockGroups.Controls.Add((Control)_resourceGroupView);

        _resourcePackageView = _command.GetResourcePackageView();
        _resourcePackageView.Dock = DockStyle.Fill;
        var resourcePackageViewReadyTask = new TaskCompletionSource();
        _resourcePackageView.RunAfterViewReady(() =>
        {
            resourcePackageViewReadyTask.SetResult();
            return Task.CompletedTask;
        });
        _resourcePackageView.CreateControl();
        dockPackages.Controls.Add((Control)_resourcePackageView);

        await Task.WhenAll(resourceGroupViewReadyTask.Task, resourcePackageViewReadyTask.Task);

        _resourceGroupView.SetBank(CurrentResourceBank);
        _resourceGroupView.SetMode(ProjectMode);
        // Changing the focused group or package refilters the grid immediately.
        _resourceGroupView.FocusedGroupChanged += c =>
        {
            FilterResources();
        };

        // After the group list changes, the group lookup is rebuilt and, when present, the
        // selector reloads its groups.
        _resourceGroupView.OnAsyncGroupsModified(async (c, _) =>
        {
            LoadGroups();
            if (_resourceSelectorView is not null)
            {
                await _resourceSelectorView.ReloadGroupsAsync();
            }
        });

        // A group counts as holding an active child when any active resource in it has an active
        // parent in the resource tree.
        _resourceGroupView.HasActiveChildResource += gid => 
            Resources.Where(p => p.IsActive && p.ResourceGroupId == gid).Select(p => p.Id).Any(
                id => _command.GetResourceTree().HasActiveParent(id));

        if (ProjectMode)
        {
            _resourcePackageView.SetProjectMode();
        }
        _resourcePackageView.FocusedPackageChanged += c =>
        {
            FilterResources();
        };
        // Adds only those package members that are active and not already project resources to the
        // budget, then refilters.
        _resourcePackageView.AddPackageToProject += p =>
        {
            var ids = p.Resources.Select(p => p.ResourceId).ToArray();
            _command.AddResourcesToBudget(
                Resources.FindAll(w => ids.Contains(w.Id) && w.IsActive && !w.ProjectId.HasValue),
                true);
            FilterResources();
        };

        // Groups must be loaded before filtering, because the "all groups" branch reads the group
        // view's filtered groups.
        LoadGroups();
        FilterResources(false);

        CheckRights();

        // The global unit cost column is shown only while the project bank is selected; the bank
        // lookup handler puts it back.
        gridView1.Columns.Remove(colGlobalUnitCost);
        if (!ProjectMode)
        {
            gridView1.Columns.Remove(colProjectUnitCost);
            gridView1.OptionsView.ShowGroupPanel = true;

            _resourceSelectorView = _command.GetResourceSelectorView();
            _resourceSelectorView.Dock = DockStyle.Fill;
            _resourceSelectorView.Resources = Resources;
            _resourceSelectorView.OnAsyncRelationModified(async (c, args) =>
            {
                // List-change events stay off during the save so the grid does not rebuild
                // mid-save; afterwards every view is refreshed and detail views left with no rows
                // are collapsed under their master row.
                bindSrcResource.RaiseListChangedEvents = false;
                try
                {
                    await _command.SaveRelationAsync(args.Resource1, args.Resource2, args.Relation);
                }
                finally
                {
                    bindSrcResource.RaiseListChangedEvents = true;
                }
                foreach (BaseView view in gridControl1.Views)
                {
                    view.RefreshData();
                    if (view.RowCount == 0)
                        (view.ParentView as GridView)?.CollapseMasterRow(view.SourceRowHandle);
                }
            });

            // Once the selector is ready it shows the relations of whichever resource is current
            // at that moment.
            _resourceSelectorView.RunAfterViewReady(() =>
            {
                var resource = bindSrcResource.Current as Resource;
                if (resource != null)
                {
                    _resourceSelectorView.SetRelatedResources(resource, _command.GetResourceTree());
                }
                return Task.CompletedTask;
            });

            dockRelated.Controls.Add((Control)_resourceSelectorView);
            // Adding to the budget is only offered in project mode.
            btnAddResToBudget.Visibility = BarItemVisibility.Never;
        }
        else
        {
            // In project mode the group and package panel slides in and out, the related panel is
            // hidden, and the bank editing, active filter, rename, active and project-count parts
            // are removed.
            btnEditResName.Visibility = BarItemVisibility.Never;
            panelContainer1.Visibility = DockVisibility.AutoHide;

            dockRelated.Visibility = DockVisibility.Hidden;
            editResBankButton.Visibility = BarItemVisibility.Never;
            btnActiveFilter.Visibility = BarItemVisibility.Never;
            gridView1.Columns.Remove(colIsActive);
            gridView1.Columns.Remove(colProjetCount);
            _resourceGroupView.HideFilter();
        }

        // Layout is restored only after the mode-specific columns are final, so removed columns
        // stay removed.
        _layoutManager.ApplyLayout(gridView1);

        var customReports = await _command.GetCustomReportsAsync();
        // The custom report menu is tied to this control's lifetime through DisposeWhen.
        btnPrint.AddCustomReportsMenu(customReports, null, t => WithProgressBarAsync(t)).DisposeWhen(this);
    }

    /// <summary>
    /// Reloads the bank list via the command while showing the progress bar.
    /// </summary>
    public override Task ReloadAsync() => WithProgressBarAsync(_command.LoadResourceBanksAsync);

    /// <summary>
    /// Only the group and package tabs matter: the newly active tab becomes the filter source, the
    /// other view's selection is reset, and refiltering passes true so the sliding panel is not
    /// hidden in project mode.
    /// </summary>
    private void DockManager1_ActivePanelChanged(object sender, DevExpress.XtraBars.Docking.ActivePanelChangedEventArgs e)
    {
        if (e.Panel == dockGroups || e.Panel == dockPackages)
        {
            _useGroupFilter = e.Panel == dockGroups;
            if (_useGroupFilter)
            {
                _resourcePackageView?.Reset();
            }
            else
            {
                _resourceGroupView?.Reset();
            }
            FilterResources(true);
        }
    }

    /// <summary>
    /// Expanding a panel only switches the filter source; no refilter happens here.
    /// </summary>
    private void dockGroups_Expanded(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e) => _useGroupFilter = true;

    private void dockPackages_Expanded(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e) => _useGroupFilter = false;


    /// <summary>
    /// Keeps the selector view on the relations of the resource that became current.
    /// </summary>
    private void BindSrcResource_PositionChanged(object sender, EventArgs e)
    {
        var resource = bindSrcResource.Current as Resource;
        if (resource != null)
        {
            _resourceSelectorView?.SetRelatedResources(resource, _command.GetResourceTree());
        }
    }

    /// <summary>
    /// Example: with group G focused, DefaultMarkupPercent 15 and ResourceType TimeBasedRate, the
    /// new row is active, in G, at 15 percent markup, of type TimeBasedRate and measured in
    /// Unit.TimerName; with the "all" entry focused only IsActive and the schema properties are
    /// set.
    /// </summary>
    private void BindSrcResource_AddingNew(object sender, AddingNewEventArgs e)
    {
        var newResource = new Resource { IsActive = true };
        newResource.AddJsonProperties(UserDefinedSchema);
        if (FocusedGroup != null && FocusedGroup.Id != ResourceGroup.AllId)
        {
            newResource.ResourceGroupId = FocusedGroup.Id;
            newResource.MarkupPercent = FocusedGroup.DefaultMarkupPercent;
            if (FocusedGroup.ResourceType != ResourceType.None)
            {
                newResource.ResourceType = FocusedGroup.ResourceType;
            }
            if (FocusedGroup.ResourceType is ResourceType.TimeFixedRate or ResourceType.TimeBasedRate)
            {
                newResource.UnitName = Unit.TimerName;
            }
                
        }
        e.NewObject = newResource;
    }

    /// <summary>
    /// Every row of both levels claims one relation; whether it can actually expand is decided by
    /// the MasterRowEmpty handlers.
    /// </summary>
    private void GridView1_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e) => e.RelationCount = 1;

    /// <summary>
    /// A resource without children has no detail, and while the package tab is active no row
    /// expands at all.
    /// </summary>
    private void GridView1_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
    {
        var resource = ((GridView)sender).GetRow(e.RowHandle) as Resource;
        if (resource != null)
        {
            e.IsEmpty = resource.Children.Count == 0 || panelContainer1.ActiveChild == dockPackages;
        }
    }

    private void GridView1_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e) => e.RelationName = "RelatedResources";

    /// <summary>
    /// The detail rows are the resource's Children, which gridView2 handles as
    /// ResourceResourceRelation objects.
    /// </summary>
    private void GridView1_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
    {
        var resource = ((GridView)sender).GetRow(e.RowHandle) as Resource;
        if (resource != null)
        {
            e.ChildList = resource.Children;
        }
    }

    private void GridView2_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e) => e.RelationName = string.Empty;

    /// <summary>
    /// Same rule one level down, applied to the related resource's own children.
    /// </summary>
    private void GridView2_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
    {
        var rr = ((GridView)sender).GetRow(e.RowHandle) as ResourceResourceRelation;
        if (rr != null)
        {
            e.IsEmpty = rr.RelatedResource.Children.Count == 0 || panelContainer1.ActiveChild == dockPackages;
        }
    }

    private void GridView2_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
    {
        var rr = ((GridView)sender).GetRow(e.RowHandle) as ResourceResourceRelation;
        if (rr != null)
        {
            e.ChildList = rr.RelatedResource.Children;
        }
    }

    /// <summary>
    /// Every nested level uses gridView2 as its template, allowing unlimited depth.
    /// </summary>
    private void GridView2_MasterRowGetLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e) => e.DefaultView = gridView2;

    private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
    {
        // These columns are read-only, so set requests are ignored.
        if (!e.IsGetData)
        {
            return;
        }

        // The user Id is resolved to a full name through the command; no Id gives an empty string.
        if (e.Column == colUnitCostChangedByUserId)
        {
            e.Value = e.Row is Resource resource
                && resource.UnitCostChangedByUserId.HasValue
                ? _command.GetUserFullName(resource.UnitCostChangedByUserId.Value)
                : string.Empty;
        }
        else if (e.Column == colGlobalUnitCost)
        {
            // For a project resource with ParentId the global cost is its parent's UnitCost;
            // example: parent at 120 gives 120 here, a missing parent gives null.
            e.Value = e.Row is Resource resource && resource.ParentId.HasValue
                ? Resources.FirstOrDefault(p => p.Id == resource.ParentId)?.UnitCost
                : null;
        }
        else if (e.Column == colProjectUnitCost)
        {
            // The project cost of a resource is taken from the first resource whose ParentId
            // points back at it, or null when none exists.
            e.Value = e.Row is Resource resource
                ? Resources.FirstOrDefault(p => p.ParentId == resource.Id)?.UnitCost
                : null;
        }
        else if (e.Column == colProjetCount)
        {
            e.Value = e.Row is Resource resource && _projectCountByResId.TryGetValue(resource.Id, out var count) ? count : 0;
        }
    }

    /// <summary>
    /// Project resources are painted with a vertical yellow-to-orange gradient; selected rows then
    /// overwrite the back and fore colour.
    /// </summary>
    private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        if (gridView1.GetRow(e.RowHandle) is Resource resource)
        {
            if (resource.ProjectId.HasValue)
            {
                e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                e.Appearance.BackColor = Color.LightGoldenrodYellow;
                e.Appearance.BackColor2 = Color.Orange;
            }
        }

        if (gridView1.GetSelectedRows().Any(handler => (handler == e.RowHandle)))
        {
            e.Appearance.BackColor = Color.RoyalBlue;
            e.Appearance.ForeColor = Color.White;
        }

        // For rows that cannot expand, the expand button area of the first visible cell is merged
        // into the value area so no empty button is drawn.
        if (e.Column.VisibleIndex == 0 && gridView1.IsMasterRowEmpty(e.RowHandle))
        {
            GridCellInfo? cell = e.Cell as GridCellInfo;
            if (cell is not null && cell.CellButtonRect != Rectangle.Empty)
            {
                cell.CellValueRect.X = cell.CellButtonRect.X;
                cell.CellValueRect.Width += cell.CellButtonRect.Width;
                cell.CellButtonRect = Rectangle.Empty;
            }
        }
    }

    /// <summary>
    /// Delete runs the guarded delete; Ctrl+C is marked handled so the grid does not process it
    /// further.
    /// </summary>
    private async Task gridView1_KeyDownAsync(object? sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            await TryDeleteSelectedResourcesAsync();
        }
        if (e.KeyCode == Keys.C && e.Control)
            e.Handled = true;
    }

    /// <summary>
    /// Name and short name can only be typed on rows with a negative handle, such as the new item
    /// row; existing resources are renamed through btnEditResName.
    /// </summary>
    private void gridView1_ShowingEditor(object? sender, CancelEventArgs e)
    {
        if (gridView1.FocusedColumn == colName || gridView1.FocusedColumn == colShortName)
        {
            e.Cancel = gridView1.FocusedRowHandle >= 0;
        }
        else if (gridView1.FocusedColumn == colUnitCost && gridView1.GetRow(gridView1.FocusedRowHandle) is Resource resource)
        {
            // Unit cost is locked for calculated resources and for project resources while the
            // budget cost is locked.
            e.Cancel = resource.IsCalculated || (resource.ProjectId.HasValue && IsBudgetCostLocked);
        }
    }
        
    /// <summary>
    /// Only resources with children update the selector here; position changes handle the rest.
    /// </summary>
    private void GridView1_RowClick(object? sender, RowClickEventArgs e)
    {
        var resource = bindSrcResource.Current as Resource;
        if (resource != null && resource.Children.Any())
        {
            _resourceSelectorView?.SetRelatedResources(resource, _command.GetResourceTree());
        }
    }

    private void GridView2_CustomUnboundColumnData(object? sender, CustomColumnDataEventArgs e)
    {
        // The group column shows the related resource's group name from the group view; an unknown
        // group leaves it null.
        if (e.IsGetData && e.Column.Name == "colResGroup" && e.Row is ResourceResourceRelation rr)
        {
            e.Value = _resourceGroupView?.Groups?.FirstOrDefault(p => p.Id == rr.RelatedResource.ResourceGroupId)?.Name;
        }
    }

    /// <summary>
    /// Clicking a relation row shows that related resource's relations in the selector.
    /// </summary>
    private void GridView2_RowClick(object? sender, RowClickEventArgs e)
    {
        var rr = ((GridView)sender).GetRow(e.RowHandle) as ResourceResourceRelation;
        if (rr != null)
        {
            _resourceSelectorView?.SetRelatedResources(rr.RelatedResource, _command.GetResourceTree());
        }
    }

    /// <summary>
    /// The source is the master row of this detail view: a Resource at the first level or, deeper,
    /// the related resource of the relation above.
    /// </summary>
    private void GridView2_ShowingEditor(object? sender, CancelEventArgs e)
    {
        GridView view = (GridView)sender;
        var columnName = view.FocusedColumn.Name;
        if (columnName == "colQuantity" || columnName == "subColUnitCost")
        {
            // Outside project mode the detail is always editable; in project mode only when
            // Editable is set.
            bool editable = !ProjectMode || Editable;
            var source = (view.SourceRow as Resource) ?? (view.SourceRow as ResourceResourceRelation)?.RelatedResource;
            if (view.FocusedColumn.Name == "subColUnitCost")
            {
                var detail = (view.GetRow(view.FocusedRowHandle) as ResourceResourceRelation)?.RelatedResource;
                // Unit cost in a relation row is editable only under a calculated source whose
                // related resource is not itself calculated and not a project resource with locked
                // budget cost.
                e.Cancel = !editable || detail == null || source == null || !source.IsCalculated || detail.IsCalculated
                    || (detail.ProjectId.HasValue && IsBudgetCostLocked);
            }
            else
            {
                // Quantity can only be changed under a calculated source.
                e.Cancel = !editable ||  !(source != null && source.IsCalculated);
            }
        }
    }

    /// <summary>
    /// Quantity and total are greyed out under a non-calculated source, the same case in which
    /// GridView2_ShowingEditor blocks editing.
    /// </summary>
    private void GridView2_CustomDrawCell(object? sender, RowCellCustomDrawEventArgs e)
    {
        var columnName = e.Column.Name;
        if (columnName == "colQuantity" || columnName == "colTotalCost")
        {
            var view = (GridView)sender;
            var source = (view.SourceRow as Resource) ?? (view.SourceRow as ResourceResourceRelation)?.RelatedResource;
            if (source is { IsCalculated: false })
            {
                e.Appearance.ForeColor = SystemColors.ControlDark;
            }
        }
    }

    /// <summary>
    /// A changed quantity or detail unit cost is saved as a relation between the master row's
    /// resource and the related one, with list events off; all views are refreshed afterwards
    /// because totals depend on it.
    /// </summary>
    private async Task GridView2_CellValueChangedAsync(object sender, CellValueChangedEventArgs e)
    {
        var columnName = e.Column.Name;
        if (columnName == "colQuantity" || columnName == "subColUnitCost")
        {
            var view = (GridView)sender;
            var source = (view.SourceRow as Resource) ?? (view.SourceRow as ResourceResourceRelation)?.RelatedResource;
            if (view.GetRow(e.RowHandle) is ResourceResourceRelation rr)
            {
                bindSrcResource.RaiseListChangedEvents = false;
                try
                {
                    await _command.SaveRelationAsync(source!, rr.RelatedResource, rr);
                }
                finally
                {
                    bindSrcResource.RaiseListChangedEvents = true;
                }
                foreach (var gridObj in gridControl1.Views)
                {
                    ((BaseView)gridObj).RefreshData();
                }
            }
        }
    }

    /// <summary>
    /// In project mode each cell change commits the row at once, which runs
    /// gridView1_ValidateRowAsync and its save.
    /// </summary>
    private void GridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        if (ProjectMode)
        {
            gridView1.UpdateCurrentRow();
        }        
    }

    /// <summary>
    /// Before a relation value is accepted, the affected resource's parents are collected: for
    /// quantity those of the owning resource, for unit cost those of the related resource. With
    /// more than one parent the user must confirm, and declining closes the editor.
    /// </summary>
    private void GridView2_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        GridView view = (GridView)sender;
        string columnName = view.FocusedColumn.Name;
        if (columnName == "colQuantity" || columnName == "subColUnitCost")
        {                
            var resRelation = view.GetRow(view.FocusedRowHandle) as ResourceResourceRelation;
            if (resRelation != null)
            {
                var parents = view.FocusedColumn.Name == "colQuantity"
                    ? _command.GetResourceTree().GetAllParents(resRelation.ResourceId, true, true)
                    : _command.GetResourceTree().GetAllParents(resRelation.RelatedResourceId, true, false);
                if (parents.Count > 1)
                {
                    if (!ConfirmChange(parents))
                    {
                        view.HideEditor();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Three guards on master cells: markup of an invoiced budget resource cannot change in project
    /// mode, a unit cost change on a resource with any parent needs confirmation, and a resource
    /// with an active parent cannot be deactivated.
    /// </summary>
    private async Task GridView1_ValidatingEditorAsync(object sender, BaseContainerValidateEditorEventArgs e)
    {
        if (gridView1.GetRow(gridView1.FocusedRowHandle) is Resource resource)
        {
            if (ProjectMode && gridView1.FocusedColumn == colMarkupPercent)
            {
                if (await _command.IsBudgetInvoicedAsync(resource.Id))
                {
                    ShowWarning(DR.InvoicedPostResourcesCantChange);
                    gridView1.HideEditor();
                }
            }
            else if (gridView1.FocusedColumn == colUnitCost)
            {
                var parents = _command.GetResourceTree().GetAllParents(resource.Id, true, false);
                if (parents.Count > 0)
                {
                    if (!ConfirmChange(parents))
                    {
                        gridView1.HideEditor();
                    }
                }
            }
            else if (gridView1.FocusedColumn == colIsActive && !(bool)e.Value
                && _command.GetResourceTree().HasActiveParent(resource.Id))
            {
                ShowWarning(DR.SubresourceCannotDeactivate);
                gridView1.HideEditor();
            }
        }
    }

    /// <summary>
    /// Checks run in order and stop at the first failure: a name, a group, and for new rows (empty
    /// Id) a name not already used in the current bank.
    /// </summary>
    private async Task gridView1_ValidateRowAsync(object? sender, ValidateRowEventArgs e)
    {
        if (e.Row is Resource resource)
        {
            if (string.IsNullOrEmpty(resource.Name))
            {
                e.ErrorText = DR.ErrorNameMissing;
                e.Valid = false;
            }
            else if (resource.ResourceGroupId == Guid.Empty)
            {
                e.ErrorText = DR.ErrorGroupMissing;
                e.Valid = false;
            }
            else if (resource.Id == Guid.Empty && _command.IsResourceNameInUse(CurrentResourceBank, resource))
            {
                e.ErrorText = DR.DuplicateName;
                e.Valid = false;
            }

            if (e.Valid)
            {
                // The modified flags are captured before the save; an IsActive change may move the
                // row out of the active filter, so the grid is refiltered, and a unit cost change
                // refreshes every view because detail rows and unbound cost columns read it.
                var activeModified = resource.IsModified(p => p.IsActive);
                var unitCostModified = resource.IsModified(c => c.UnitCost);
                bindSrcResource.RaiseListChangedEvents = false;
                try
                {
                    await _command.SaveResourceAsync(resource);
                }
                finally
                {
                    bindSrcResource.RaiseListChangedEvents = true;
                }
                if (activeModified)
                {
                    FilterResources();
                }
                if (unitCostModified)
                {
                    foreach (var gridObj in gridControl1.Views)
                    {
                        ((BaseView)gridObj).RefreshData();
                    }
                }
            }
        }
    }

    /// <summary>
    /// The row under the cursor is used when the hit test lands on a cell, otherwise the focused
    /// row; it is added to the budget, flagged as coming from a package when the package tab is
    /// active.
    /// </summary>
    private void gridView1_DoubleClick(object sender, EventArgs e)
    {
        var hi = gridView1.CalcHitInfo(gridControl1.PointToClient(Cursor.Position));
        GridCellInfo? cell = ((GridViewInfo)gridView1.GetViewInfo()).GetGridCellInfo(hi);
        Resource? resource = cell != null
            ? gridView1.GetRow(cell.RowHandle) as Resource
            : gridView1.GetRow(gridView1.FocusedRowHandle) as Resource;

        if (resource is null)
        {
            return;
        }

        _command.AddResourcesToBudget([resource], panelContainer1.ActiveChild == dockPackages);
        FilterResources();
    }

    /// <summary>
    /// Hooks a one-shot handler so the first mouse release inside a text editor selects its whole
    /// text.
    /// </summary>
    private void GridView1_ShownEditor(object sender, EventArgs e)
    {
        if (gridView1.ActiveEditor is TextEdit editor)
        {
            editor.MouseUp += ActiveEditor_MouseUp;
        }
    }

    /// <summary>
    /// Unsubscribes before selecting, so later clicks inside the same editor place the caret
    /// normally.
    /// </summary>
    private void ActiveEditor_MouseUp(object? sender, MouseEventArgs e)
    {
        ((BaseEdit)sender).MouseUp -= ActiveEditor_MouseUp;
        ((BaseEdit)sender).SelectAll();
    }      

    /// <summary>
    /// The favourite column has no field; each row gets the button editor matching its IsFavorite
    /// state.
    /// </summary>
    private void GridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        if (e.Column == colIsFavorite && gridView1.GetRow(e.RowHandle) is Resource resource)
        {
            e.RepositoryItem = resource.IsFavorite ? btnFavorite : btnNotFavorite;
        }
    }

    /// <summary>
    /// Applies to columns whose SortMode is Custom. When exactly one of two rows is a favourite the
    /// result is set and marked handled: ascending with the favourite first gives -1, descending
    /// gives 1. Rows alike in IsFavorite fall through to the default comparison.
    /// </summary>
    private void GridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
        var r1 = e.RowObject1 as Resource;
        if (r1 != null)
        {
            var r2 = e.RowObject2 as Resource;
            if (r2 != null)
            {
                if (r1.IsFavorite && !r2.IsFavorite)
                {
                    e.Result = e.SortOrder == ColumnSortOrder.Ascending ? -1 : 1;
                    e.Handled = true;
                }
                if (!r1.IsFavorite && r2.IsFavorite)
                {
                    e.Result = e.SortOrder == ColumnSortOrder.Ascending ? 1 : -1;
                    e.Handled = true;
                }
            }
        }
    }

    /// <summary>
    /// Both favourite editors share this handler; only saved resources (non-empty Id) toggle, and
    /// refiltering redraws the star and reruns the favourite sort.
    /// </summary>
    private async Task btnFavorite_ButtonClickAsync(object sender, ButtonPressedEventArgs e)
    {
        var resource = bindSrcResource.Current as Resource;
        if (resource is not null && resource.Id != Guid.Empty)
        {
            resource.IsFavorite = !resource.IsFavorite;
            bindSrcResource.RaiseListChangedEvents = false;
            try
            {
                await _command.SaveResourceAsync(resource);
            }
            finally
            {
                bindSrcResource.RaiseListChangedEvents = true;
            }
            FilterResources();
        }
    }

    /// <summary>
    /// Picking a group copies its markup and, if set, its resource type into the current resource,
    /// and time-based types also set the timer unit, matching the defaults given in
    /// BindSrcResource_AddingNew.
    /// </summary>
    private void RepositoryItemLookUpEditResourceGroup_EditValueChanged(object? sender, EventArgs e)
    {
        var group = ((LookUpEdit?)sender)?.GetSelectedDataRow() as ResourceGroup;
        if (group != null)
        {
            var resource = bindSrcResource.Current as Resource;
            if (resource != null)
            {
                resource.MarkupPercent = group.DefaultMarkupPercent;
                if (group.ResourceType > ResourceType.None)
                {
                    resource.ResourceType = group.ResourceType;
                }
                if (group.ResourceType is ResourceType.TimeFixedRate or ResourceType.TimeBasedRate)
                {
                    resource.UnitName = Unit.TimerName;
                }
            }
        }
    }

    /// <summary>
    /// The "ADD" button creates a group through the group view's popup; if the lookup is empty a
    /// new row is started first, and the fresh group's Id is put into the reopened editor.
    /// </summary>
    private async Task repositoryItemLookUpEditResourceGroup_ButtonPressedAsync(object sender, ButtonPressedEventArgs e)
    {
        if (e.Button.Tag?.ToString() == "ADD")
        {
            var resourceGroup = await _resourceGroupView.AddGroupPopupAsync();
            if (resourceGroup != null)
            {
                if (((LookUpEdit)sender).EditValue == null)
                {
                    gridView1.AddNewRow();
                }
                gridView1.ShowEditor();
                gridView1.ActiveEditor.EditValue = resourceGroup.Id;
            }
        }
    }

    /// <summary>
    /// After the bank dialog returns OK, banks and then groups are reloaded.
    /// </summary>
    private async Task editResBankButton_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        using IAddBankView view = _command.GetAddBankView();
        if (view.Show() == DialogResult.OK)
        {
            await WithProgressBarAsync(_command.LoadResourceBanksAsync);
            if (_resourceGroupView != null)
            {
                await _resourceGroupView.ReloadGroupsAsync();
            }
        }
    }

    /// <summary>
    /// isProject is read before the position moves, so it describes the previously selected bank.
    /// Moving to the project bank shows project resources and swaps in the global cost column;
    /// leaving it for another bank reverses this; switching between two other banks swaps nothing.
    /// </summary>
    private void repositoryItemLookUpEdit_ResBank_EditValueChanged(object? sender, EventArgs e)
    {
        var lookUp = sender as LookUpEdit;
        if (lookUp != null)
        {
            if (lookUp.EditValue is Guid id)
            {
                Guid guid = id;
                bool isProject = CurrentResourceBank?.Id == ResourceBank.ProjectId;
                // DownChanged is detached while Down is set here so
                // HideResourcesButton_DownChanged does not run and overwrite the values just
                // chosen.
                HideResourcesButton.DownChanged -= HideResourcesButton_DownChanged;
                if (guid == ResourceBank.ProjectId)
                {
                    HideProjectResources = false;
                    HideResourcesButton.Caption = DR.HideProjectRes;
                    HideResourcesButton.Down = false;
                    gridView1.Columns.Remove(colProjectUnitCost);
                    gridView1.Columns.Add(colGlobalUnitCost);
                }
                else if (isProject)
                {
                    HideProjectResources = true;
                    HideResourcesButton.Caption = DR.ShowProjectRes;
                    HideResourcesButton.Down = true;
                    gridView1.Columns.Remove(colGlobalUnitCost);
                    gridView1.Columns.Add(colProjectUnitCost);
                }
                HideResourcesButton.DownChanged += HideResourcesButton_DownChanged;

                // The bank binding is positioned by the lookup's item index, then both subviews
                // get the new bank and buttons are reset.
                bindSrcResourceBank.Position = lookUp.ItemIndex;
                _resourceGroupView?.SetBank(CurrentResourceBank);
                _resourceSelectorView?.SetBank(CurrentResourceBank);

                SetViewState();
            }
        }
    }

    /// <summary>
    /// Down means project resources are hidden; the caption names the opposite action, and the
    /// group view is given the bank again.
    /// </summary>
    private void HideResourcesButton_DownChanged(object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        HideProjectResources = HideResourcesButton.Down;
        HideResourcesButton.Caption = HideProjectResources ? DR.ShowProjectRes : DR.HideProjectRes;
        _resourceGroupView?.SetBank(CurrentResourceBank);
    }

    /// <summary>
    /// Down means select mode: editing is off and every column's cells turn grey;
    /// SetViewMode(false) leaves the button state alone.
    /// </summary>
    private void ModeSwitchButton_DownChanged(object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        Editable = !ModeSwitchButton.Down;
        foreach (GridColumn col in gridView1.Columns)
        {
            col.AppearanceCell.BackColor = Editable ? Color.White : SystemColors.ControlLight;
        }
        SetViewMode(false);
    }

    private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        _command.ShowHelp(!ProjectMode
            ? HelpChapters.Housing_ResourceBank
            : HelpChapters.Housing_ResourceBankResTab);
    }

    /// <summary>
    /// Adds all selected rows to the budget, flagged as package-based when the package tab is
    /// active.
    /// </summary>
    private void btnAddResToBudget_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        var resources = GetSelectedResources();
        _command.AddResourcesToBudget(resources, panelContainer1.ActiveChild == dockPackages);
        FilterResources();
    }

    /// <summary>
    /// Renaming is refused for unsaved rows; the user must confirm the form and a warning, then the
    /// names are saved without list events, the grid is refreshed, and the command is told about
    /// the rename last.
    /// </summary>
    private async Task btnEditResName_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        var resourceRow = gridView1.GetRow(gridView1.FocusedRowHandle);
        if (resourceRow is Resource resource && resource.Id != Guid.Empty)
        {
            using var form = new ChangeResourceName();
            form.ResourceName = resource.Name;
            form.ResourceShortName = resource.ShortName;
            if (form.Show() == DialogResult.OK && ShowOkCancelWarning(DR.PreviousResName))
            {
                resource.Name = form.ResourceName;
                resource.ShortName = form.ResourceShortName;
                // Prevent automatic refresh of resource-grid
                bindSrcResource.RaiseListChangedEvents = false;

                try
                {
                    await _command.SaveResourceAsync(resource);
                }
                finally
                {
                    // Reset the events to trigger automatic refresh of resource-grid
                    bindSrcResource.RaiseListChangedEvents = true;
                }
                gridView1.RefreshData();

                await _command.ChangeResourceNameAsync(resource);
            }
        }
    }

    /// <summary>
    /// The clicked item's Tag becomes the filter and its caption labels the sub-menu.
    /// </summary>
    private void btnActiveFilter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        _filter = (ActiveFilter)e.Item.Tag;
        btnActiveFilter.Caption = e.Item.Caption;
        FilterResources();
    }

    /// <summary>
    /// On release the group list is unfiltered before refiltering; on press the grid is filtered
    /// first, because the group list is then limited to the groups of the resources now bound.
    /// </summary>
    private void btnOnlyRelated_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (!btnOnlyRelated.Down)
        {
            btnOnlyRelated.Caption = DR.ShowRelatedResources;
            _resourceGroupView.FilterEmptyGroups(null);
        }
        FilterResources();
        if (btnOnlyRelated.Down )
        {
            btnOnlyRelated.Caption = DR.ShowAllResources;
            _resourceGroupView.FilterEmptyGroups(((List<Resource>)bindSrcResource.DataSource).Select(p => p.ResourceGroupId).Distinct().ToArray());
        }        
    }

    /// <summary>
    /// The chosen Excel file is loaded into the import view, which is shown modal and maximised in
    /// a window workspace titled with the file name.
    /// </summary>
    private void btnImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        using OpenFileDialog openFileDlg = new OpenFileDialog();
        openFileDlg.Multiselect = false;
        openFileDlg.Filter = FileFilters.Excel;
        openFileDlg.Title = DR.BrowseExcelFile;
        openFileDlg.RestoreDirectory = true;
        if (openFileDlg.ShowDialog() == DialogResult.OK)
        {
            using var view = _command.GetImportView();
            view.LoadDocument(openFileDlg.FileName);
            view.CreateControl();            
            view.Dock = DockStyle.Fill;
            WindowWorkspace workspace = (WindowWorkspace)_command.GetWorkspace();
            var size = view.Size;
            var fileName = openFileDlg.FileName;
            workspace.Show(view, info =>
            {
                info.ControlBox = true;
                info.Modal = true;
                info.Icon = Images.Properties.Resources.meldevan;
                info.Text = Path.GetFileName(fileName);
                info.ClientSize = size;
                info.StartPosition = FormStartPosition.CenterParent;
                info.WindowState = FormWindowState.Maximized;
                info.FormBorderStyle = FormBorderStyle.Sizable;
            });
        }
    }

    /// <summary>
    /// Resends the current bank to the group view.
    /// </summary>
    public void ReloadBank()
    {
        _resourceGroupView.SetBank(CurrentResourceBank);
    }

    /// <summary>
    /// Example: normal bank, Active filter, project resources hidden, group G focused, related-only
    /// off; the result is the active non-project resources of G.
    /// </summary>
    public void FilterResources(bool preventHide = false)
    {
        // No focused package or group counts as the "all" entry.
        var pid = FocusedPackage?.Id ?? ResourcePackage.AllId;
        var groupId = FocusedGroup?.Id ?? ResourceGroup.AllId;

        var resList = Resources.AsEnumerable();
        // The project bank shows only project resources and ignores the active filter.
        if (CurrentResourceBank?.Id == ResourceBank.ProjectId)
        {
            resList = resList.Where(p => p.ProjectId.HasValue);
        }
        else
        {
            resList = _filter switch
            {
                ActiveFilter.Active => resList.Where(p => p.IsActive),
                ActiveFilter.Inactive => resList.Where(p => !p.IsActive),
                _ => resList,
            };
        }
        // Runs after the bank branch; while the project bank is current the bank handler clears
        // this flag, so project resources are not removed again.
        if (HideProjectResources)
        {
            resList = resList.Where(p => !p.ProjectId.HasValue);
        }

        if (_useGroupFilter)
        {
            if (groupId == ResourceGroup.AllId)
            {
                if (ProjectMode)
                {
                    _resourceGroupView.FilterEmptyGroups(null);
                }                
                // With "all groups", resources are still limited to the groups the group view
                // currently lets through, except in the project bank.
                if (CurrentResourceBank?.Id != ResourceBank.ProjectId)
                {
                    var gkeys = _resourceGroupView.FilteredGroups.Select(p => p.Id).ToArray();
                    resList = resList.Where(p => gkeys.Contains(p.ResourceGroupId));
                }
                groupFilteredBy.Text = $"{Properties.Resources.ResourceGroup}: {Properties.Resources.All}";
            }
            else
            {
                resList = resList.Where(p => p.ResourceGroupId == groupId);
                groupFilteredBy.Text = $"{Properties.Resources.ResourceGroup}: {FocusedGroup?.Name}";
            }
        }
        else
        {
            Guid[] ids;
            // With "all packages" every resource in any package is shown, duplicates removed; a
            // focused package shows its members only.
            if (pid == ResourcePackage.AllId)
            {
                ids = _resourcePackageView.Packages.SelectMany(p => p.Resources.Select(p => p.ResourceId)).Distinct().ToArray();
                groupFilteredBy.Text = $"{Properties.Resources.ResourcePackage}: {Properties.Resources.All}";
            }
            else
            {
                ids = FocusedPackage?.Resources.Select(p => p.ResourceId).ToArray() ?? [];
                groupFilteredBy.Text = $"{Properties.Resources.ResourcePackage}: {FocusedPackage?.Name}";
            }

            resList = resList.Where(p => ids.Contains(p.Id));
        }
        // Keeps resources that have related resources or appear as a related resource of any
        // resource in the full list.
        if (btnOnlyRelated.Down)
        {
            var kids = Resources.SelectMany(p => p.Children.Select(w => w.RelatedResourceId)).ToArray();
            resList = resList.Where(p => p.Children.Any() || kids.Contains(p.Id)); 
        }

        var list = resList.ToList();

        // A new list is bound each time, so the grid never edits Resources through its own list.
        bindSrcResource.DataSource = list;
        // In project mode with "all groups", the group view is narrowed to the groups present in
        // the result.
        if (ProjectMode && groupId == ResourceGroup.AllId && _useGroupFilter)
        {
            _resourceGroupView.FilterEmptyGroups(list.Select(p => p.ResourceGroupId).Distinct().ToArray());
        }
        // An empty result clears the selector's selection.
        if (bindSrcResource.Count == 0 && _resourceSelectorView != null)
        {
            _resourceSelectorView.SetSelectedResources(null);
        }
        // In project mode the sliding panel is hidden after filtering unless told otherwise, and a
        // focused package has all its rows selected, ready to add to the budget.
        if (ProjectMode)
        {
            if (!preventHide && panelContainer1.IsHandleCreated)
            {
                panelContainer1.HideSliding();
            }
            if (pid != ResourcePackage.AllId)
            {
                gridView1.SelectAll();
            }
        }
    }

    /// <summary>
    /// With changeButton true the button state is pushed from Editable; the caption always names
    /// the mode the button switches to.
    /// </summary>
    public void SetViewMode(bool changeButton)
    {
        if (changeButton)
        {
            ModeSwitchButton.Down = !Editable;
        }
        ModeSwitchButton.Caption = Editable ? DR.ToSelectMode : DR.ToEditMode;
        SetViewState();
    }

    public List<Resource> GetSelectedResources()
    {
        return gridView1.GetSelectedRows<Resource>();
    }

    /// <summary>
    /// Global write right comes from either the general or the project-level right; the budget
    /// button needs the budget calculation right and is disabled outside project mode.
    /// </summary>
    public void CheckRights()
    {
        _globalResWriteEnabled = _command.HasWriteRight(Domain.Enums.Right.ResourcesGlobal) || _command.HasProjectWriteRight(Domain.Enums.Right.ResourcesGlobal);
        if (ProjectMode)
        {
            _projectResWriteEnabled = _command.HasWriteRight(Domain.Enums.Right.ResourcesProject);
            btnAddResToBudget.Enabled = _command.HasWriteRight(Domain.Enums.Right.ProjectBudgetCalculations);
        }
        else
        {
            btnAddResToBudget.Enabled = false;
        }
        SetViewState();
    }

    /// <summary>
    /// Deleting needs the project resource right in the project bank and the global right in any
    /// other bank; without a current bank nothing can be deleted.
    /// </summary>
    private bool CanDeleteSelectedResources()
    {
        var cb = CurrentResourceBank;
        return cb != null && ((cb.Id == ResourceBank.ProjectId && _projectResWriteEnabled)
            || (cb.Id != ResourceBank.ProjectId && _globalResWriteEnabled));
    }

    /// <summary>
    /// Nothing happens without rights or selection; after deletion the grid is refiltered.
    /// </summary>
    private async Task TryDeleteSelectedResourcesAsync()
    {
        if (CanDeleteSelectedResources())
        {
            List<Resource> resources = gridView1.GetSelectedRows<Resource>();
            if (resources.Count > 0)
            {
                await _command.DeleteResourcesAsync(resources);
                FilterResources();
            }
        }
    }

    /// <summary>
    /// The group lookup in the grid offers the group view's groups without the "all" entry.
    /// </summary>
    private void LoadGroups()
    {
        var groups = _resourceGroupView?.Groups;        
        bindSrcResourceGroup.DataSource = groups?.Where(p => p.Id != ResourceGroup.AllId)?.ToList();
    }

    /// <summary>
    /// Write access starts from the global right plus a current bank. In project mode the project
    /// bank uses the project right and may show the mode button when not in addition mode; other
    /// banks force select mode and show the hide button, and the "all" bank needs both rights.
    /// </summary>
    private void SetViewState()
    {
        bool resWriteEnabled = _globalResWriteEnabled && CurrentResourceBank != null;
        ModeSwitchButton.Visibility = BarItemVisibility.Never;
        HideResourcesButton.Visibility = BarItemVisibility.Never;
        if (ProjectMode)
        {
            if (CurrentResourceBank?.Id == ResourceBank.ProjectId)
            {
                resWriteEnabled = _projectResWriteEnabled;
                if (resWriteEnabled && !_command.IsAddition())
                {
                    ModeSwitchButton.Visibility = BarItemVisibility.Always;
                }
            }
            else
            {
                ModeSwitchButton.Down = true;
                HideResourcesButton.Visibility = BarItemVisibility.Always;
                if (CurrentResourceBank?.Id == ResourceBank.AllId)
                {
                    resWriteEnabled = _globalResWriteEnabled && _projectResWriteEnabled;
                }
            }
            btnOnlyRelated.Visibility = BarItemVisibility.Never;
            btnImport.Visibility = BarItemVisibility.Never;
        }
        // The grid, the new item row and renaming all require write access and edit mode together.
        editResBankButton.Enabled = resWriteEnabled;
        btnImport.Enabled = resWriteEnabled && _command.HasWriteRight(Domain.Enums.Right.ResourcesImport);
        btnEditResName.Enabled = resWriteEnabled && Editable;
        gridView1.OptionsBehavior.Editable = resWriteEnabled && Editable;
        gridView1.OptionsView.NewItemRowPosition = gridView1.OptionsBehavior.Editable ? NewItemRowPosition.Bottom : NewItemRowPosition.None;
        // In the project bank a locked budget freezes unit and markup; these flags are not reset
        // here.
        if (resWriteEnabled && Editable && CurrentResourceBank?.Id == ResourceBank.ProjectId)
        {
            bool locked = IsBudgetLocked;
            colUnitName.OptionsColumn.AllowEdit = !locked;
            colMarkupPercent.OptionsColumn.AllowEdit = !locked;
        }
    }

    /// <summary>
    /// Shows the affected parent resources and their groups; only Yes counts as confirmation.
    /// </summary>
    private bool ConfirmChange(List<Resource> parents)
    {
        using var view = new UnitCostChangeConfirm();
        view.Groups = _resourceGroupView?.Groups;
        view.Resources = parents;
        return view.Show() == DialogResult.Yes;
    }
}
