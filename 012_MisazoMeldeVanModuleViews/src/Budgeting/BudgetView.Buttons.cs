/*
 * Handles the toolbar and dock-panel events of the budget grid: it flags selected budgets as
 * active or completed, filters, changes rounding, opens side views in docks, imports and exports
 * Excel files, shows grid tooltips, connects and syncs with the connected project, adapts buttons
 * per market and disposes everything. Bulk edits follow one pattern: change events are turned off,
 * the selected Budget objects are changed and saved through _command, events are turned back on in
 * a finally block, and then the affected column is shown and the grid refreshed. Side views are
 * created on first use and kept in fields. Later activations reuse them, SetAdditionAsync pushes a
 * new addition to those that exist, and OnDisposed disposes them.
 */
using System.Data;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Extensions;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.Budgeting.Calculations;
using Misazo.MeldeVan.Module.Views.Budgeting.CostGroups;
using Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;
using Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;
using Misazo.MeldeVan.Module.Views.Budgeting.Forms;
using Misazo.MeldeVan.Module.Views.Budgeting.Import;
using Misazo.MeldeVan.Module.Views.Budgeting.Notes;
using Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest;
using Misazo.MeldeVan.Module.Views.Budgeting.ProjectResources;
using Misazo.MeldeVan.Module.Views.Budgeting.Revision;
using Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges;

namespace Misazo.MeldeVan.Module.Views.Budgeting;

public partial class BudgetView : UserControlWithProgressBar, IBudgetView
{
    /// <summary>
    /// Clears IsActive on every selected budget and saves them in one call; the finally block turns
    /// change events back on even if the save throws.
    /// </summary>
    private async Task btnUnmarkActive_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        RaiseChangeEventsLocal(false);
        try
        {
            List<Budget> selectedBudgets = GetSelectedBudgets().ToList();
            selectedBudgets.ForEach(p => p.IsActive = false);
            await _command.JustSaveBudgetsAsync(selectedBudgets);
        }
        finally
        {
            RaiseChangeEventsLocal(true);
        }
        // Shows the IsActive column if it was hidden, so the user can see the flag that just
        // changed, then redraws the rows.
        ToggleIsActiveColumn();
        gridView1.RefreshData();
    }

    /// <summary>
    /// Only ever shows the column, never hides it. It goes right after colPostNr when that column
    /// is visible (colPostNr at index 2 puts IsActive at 3), otherwise first; if it is already
    /// visible nothing moves.
    /// </summary>
    private void ToggleIsActiveColumn()
    {
        if (!_colIsActive.Visible)
        {
            _colIsActive.VisibleIndex = colPostNr.Visible ? colPostNr.VisibleIndex + 1 : 0;
        }
    }

    /// <summary>
    /// The three completion filter buttons share this body: which subset is shown is decided inside
    /// FilterBudgetsAsync, and the IsCompleted column is then updated to match.
    /// </summary>
    private async Task btnCompletedAll_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        await FilterBudgetsAsync();
        ToggleIsCompletedColumn();
    }

    private async Task btnCompleted_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        await FilterBudgetsAsync();
        ToggleIsCompletedColumn();
    }

    private async Task btnNotCompleted_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        await FilterBudgetsAsync();
        ToggleIsCompletedColumn();
    }

    private async Task btnMarkCompleted_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Without price-writing rights the click does nothing at all, not even a refresh.
        if (CanWritePrice())
        {
            RaiseChangeEventsLocal(false);
            try
            {
                // Budgets that cannot be priced are dropped before the flag is set, so they keep
                // their state and are not saved; with 5 selected and 2 not priceable, 3 are
                // changed and saved.
                List<Budget> selectedBudgets = GetSelectedBudgets().Where(p => p.CanBePriced).ToList();
                selectedBudgets.ForEach(p => p.IsCompleted = true);
                await _command.JustSaveBudgetsAsync(selectedBudgets);
            }
            finally
            {
                RaiseChangeEventsLocal(true);
            }
            ToggleIsCompletedColumn();
            gridView1.RefreshData();
        }
    }

    /// <summary>
    /// Mirror of the mark-completed handler: same rights check and CanBePriced filter, but it sets
    /// IsCompleted to false.
    /// </summary>
    private async Task btnUnmarkCompleted_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (CanWritePrice())
        {
            RaiseChangeEventsLocal(false);
            try
            {
                List<Budget> selectedBudgets = GetSelectedBudgets().Where(p => p.CanBePriced).ToList();
                selectedBudgets.ForEach(p => p.IsCompleted = false);
                await _command.JustSaveBudgetsAsync(selectedBudgets);
            }
            finally
            {
                RaiseChangeEventsLocal(true);
            }
            ToggleIsCompletedColumn();
            gridView1.RefreshData();
        }
    }

    /// <summary>
    /// Refilters the grid on every panel switch; the returned budget keys are only used to seed the
    /// project resources view when it is first created.
    /// </summary>
    private async Task PanelContainer1_ActiveChildChangedAsync(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
    {
        var budgetKeys = await FilterBudgetsAsync();

        if (e.Panel.ActiveChild == dockPanel1)
        {
            await InitPostNrEditorAsync();

            // _postnrEditor may still be null after initialisation, hence the null-conditional
            // call.
            _postnrEditor?.BestFit();
        }
        else if (e.Panel.ActiveChild == dockPanel2) // Price Request
        {
            // The price request view is created only on the first activation of its panel;
            // CreateControl runs before it is added to the container.
            if (_priceRequestView == null)
            {
                _priceRequestView = _command.GetPriceRequestView();
                _priceRequestView.Dock = DockStyle.Fill;
                _priceRequestView.CreateControl();
                dockPanel2.ControlContainer.Controls.Add((Control)_priceRequestView);

                // A contract change in that view filters the grid by the contract's tender id;
                // with no contract the filter gets null.
                _priceRequestView.OnAsyncContractChanged((_, args) => FilterFromLeftAsync(null, args.Contract?.TenderId));
            }
        }
        else if (e.Panel.ActiveChild == dockPanel3) // Project Resources
        {
            if (_projectResourcesView == null)
            {
                _projectResourcesView = _command.GetProjectResourcesView();
                // Budget keys are given only at creation; later updates reach this view through
                // SetAdditionAsync.
                _projectResourcesView.BudgetKeys = budgetKeys;
                _projectResourcesView.Dock = DockStyle.Fill;
                _projectResourcesView.CreateControl();
                dockPanel3.ControlContainer.Controls.Add((Control)_projectResourcesView);

                // Selecting resources filters the grid to budgets that use those resource ids.
                _projectResourcesView.OnAsyncResourceSelected((_, args) => FilterFromLeftAsync(null, resourceIds: args.ResourceIds));
            }
        }
        else if (e.Panel.ActiveChild == dockPanel4) // Notes
        {
            if (_notesView == null)
            {
                _notesView = _command.GetNotesView();
                _notesView.Dock = DockStyle.Fill;
                _notesView.CreateControl();
                // The notes view gets its budgets only once it reports ready. A pending request to
                // show unread notes is handled then, and the flag is cleared so it happens only
                // once.
                _notesView.RunAfterViewReady(() =>
                {
                    SetBudgetsToNotesView();

                    if (_showUnreadNotes)
                    {
                        _showUnreadNotes = false;
                        _notesView.ShowUnreadNotes();
                    }

                    return Task.CompletedTask;
                });

                // Picking a note highlights it in the descriptions view when that view is open and
                // focuses the budget row the note belongs to.
                _notesView.NoteSelected += (id, budgetId) =>
                {
                    _descriptionsView?.HighlightNote(id);
                    SetFocusedBudget(budgetId);
                };

                dockPanel4.ControlContainer.Controls.Add((Control)_notesView);
            }
        }
    }

    /// <summary>
    /// Runs only when the dialog returns OK; the rounding settings from the dialog are applied to
    /// the chosen budget set on the command side.
    /// </summary>
    private async Task ProjectTools_Rounding_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        using ChangeRounding form = new ChangeRounding();
        if (form.Show() == DialogResult.OK)
        {
            List<Budget> selectedBudgetns = new List<Budget>();
            // Selection 0 uses all active budgets, 1 the selected rows and 2 the filtered rows;
            // any other value leaves the list empty, so an empty id array is passed on.
            switch (form.Selected)
            {
                case 0:
                    selectedBudgetns = AllActiveBudgets;
                    break;
                case 1:
                    selectedBudgetns = GetSelectedBudgets();
                    break;
                case 2:
                    selectedBudgetns = FilteredBudgets;
                    break;
            }

            var budgetIds = selectedBudgetns.Select(p => p.Id).ToArray();

            await _command.ChangeRoundingAsync(budgetIds, form.RoundingAppliedTo, form.Precision);
            // After the change the modified event is raised and metadata is refreshed so other
            // parts pick up the new rounding.
            BudgetModified.Invoke(this, System.EventArgs.Empty);
            _command.FireRefreshMetadata();
        }
    }

    private void ProjectTools_CostGroups_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // OpenInRightDock receives a factory for the view and the dock caption; the factory wires
        // the view before returning it.
        this.OpenInRightDock(
            () =>
            {
                var view = _command.GetCostGroupView();
                view.OnAsyncCostGroupSelected(async (_, args) =>
                {
                    // Change events are off while the cost group selection is applied to the
                    // budgets.
                    RaiseChangeEventsLocal(false);
                    await _command.CostGroupSelectedAsync(args.CostGroupId);
                    RaiseChangeEventsLocal(true);
                });

                // Shows the cost group column at colQuantity's current index, which pushes the
                // quantity column one place right; if quantity is hidden it goes first.
                if (!colUnbCostGroup.Visible)
                {
                    colUnbCostGroup.VisibleIndex = colQuantity.Visible ? colQuantity.VisibleIndex : 0;
                    colUnbCostGroup.BestFit();
                }

                return view;
            },
            Resources.CostGroups);
    }

    private void expAutosearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // The returned view is kept in _expAutoSearchView so OnDisposed can dispose it.
        _expAutoSearchView = this.OpenInRightDock(
            () =>
            {
                // The view starts from the budget row that is current when it opens.
                var view = _command.GetExpAutoSearchView(GetCurrentBudgetRow());
                view.OnAsyncApplyExpToPost(async (_, args) =>
                {
                    await _command.ApplyExpToPostAsync(args.Calculations, args.ByProject);
                    BudgetModified.Invoke(this, System.EventArgs.Empty);

                    // The calculations view is only refreshed when it has been opened; it reloads
                    // its surrounding data first, then the current budget row.
                    if (_calculationsView != null)
                    {
                        await _calculationsView.ReloadPeripheryAsync();
                        await _calculationsView.RefreshBudgetAsync(GetCurrentBudgetRow());
                    }
                });

                return view;
            },
            Resources.ExpAutoSearch);
    }

    private void ProjectTools_ResourceView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Hands the right dock to the resource bank request so it can be shown there.
        _command.FireShowResourceBank(_rightDock);
    }

    private void ToExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        using (var dlg = new SaveFileDialog())
        {
            dlg.Filter = Infrastructure.Constants.FileFilters.Xlsx;
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // TextExportMode.Value exports the cell values rather than their display text.
                DevExpress.XtraPrinting.XlsxExportOptions xlsxExportOptions = new DevExpress.XtraPrinting.XlsxExportOptions(DevExpress.XtraPrinting.TextExportMode.Value);
                try
                {
                    gridView1.ExportToXlsx(dlg.FileName, xlsxExportOptions);
                }
                catch (Exception ex)
                {
                    // Export errors are shown to the user as a message instead of being passed up.
                    this.ShowError(ex.Message);
                }
            }
        }
    }

    private void ToolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
        // Checks for disposal because tooltip requests can arrive while the grid is being torn
        // down.
        if (e.SelectedControl == budgetGridControl && !budgetGridControl.IsDisposed)
        {
            var view = budgetGridControl.GetViewAt(e.ControlMousePosition) as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view != null)
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
                if (hitInfo.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell)
                {
                    // The two work code columns only get a tooltip when the mouse is over their
                    // context image, not over the whole cell.
                    if (hitInfo.Column == colWorkCode || hitInfo.Column == colWorkcodeStandardID)
                    {
                        DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo cell = view.GetViewInfo().GetGridCellInfo(hitInfo);
                        DevExpress.XtraEditors.ViewInfo.TextEditViewInfo info = (DevExpress.XtraEditors.ViewInfo.TextEditViewInfo)cell.ViewInfo;
                        System.Drawing.Point pt = e.ControlMousePosition;
                        // Moves the mouse point into cell coordinates, since it is compared with
                        // the editor's ContextImageBounds.
                        pt.Offset(-cell.Bounds.X, -cell.Bounds.Y);
                        if (info != null)
                        {
                            if (info.ContextImageBounds.Contains(pt))
                            {
                                e.Info = new DevExpress.Utils.ToolTipControlInfo(hitInfo.RowHandle, Resources.InvalidStandard);
                            }
                        }
                    }
                    else if (hitInfo.Column == colUnbDescription)
                    {
                        // The description column shows the budget's plain text as a tooltip; rows
                        // that are not Budget objects get none.
                        Budget budget = view.GetRow(hitInfo.RowHandle) as Budget;
                        if(budget != null)
                        {
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(hitInfo.RowHandle, GetBudgetPlain(budget));
                        }
                    }
                }
            }
        }
    }

    private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        // Only a close by the user disposes the view; other close reasons leave it alive.
        if (e.CloseReason == CloseReason.UserClosing)
        {
            Dispose();
        }
    }

    /// <summary>
    /// Grid handlers are detached first so none can fire on half-disposed state. The binding source
    /// and the lookup lists are then cleared, the grid is disposed, and the side views follow;
    /// those views are created lazily, hence the null checks.
    /// </summary>
    private void OnDisposed(object sender, System.EventArgs e)
    {
        gridView1.ShowingEditor -= gridView1_ShowingEditor;
        gridView1.CustomDrawCell -= gridView1_CustomDrawCell;
        gridView1.CustomRowCellEdit -= GridView1_CustomRowCellEdit;
        gridView1.CustomSummaryCalculate -= gridView1_CustomSummaryCalculate;
        gridView1.CustomColumnSort -= gridView1_CustomColumnSort;
        gridView1.ValidateRow -= gridView1_ValidateRow;
        gridView1.CellValueChanging -= gridView1_CellValueChanging;
        gridView1.FocusedColumnChanged -= gridView1_FocusedColumnChanged;
        gridView1.CustomColumnDisplayText -= gridView1_CustomColumnDisplayText;
        gridView1.MouseDown -= gridView1_MouseDown;
        budgetBindingSource.AddingNew -= budgetBindingSource_AddingNew;

        // Clearing the data source lets the binding release the budget list before the grid is
        // disposed.
        budgetBindingSource.DataSource = null;
        DescriptionPlains = null;
        CostGroups = null;

        gridView1.Dispose();

        if (_postnrEditor != null)
        {
            _postnrEditor.Dispose();
            _postnrEditor = null;
        }

        _calculationsView?.Dispose();
        _descriptionsView?.Dispose();
        _priceRequestView?.Dispose();
        _projectResourcesView?.Dispose();
        _checkBudgetView?.Dispose();
        _expAutoSearchView?.Dispose();
        _revisionView?.Dispose();
        _postnrLevelsView?.Dispose();

        dockManager1.Dispose();
    }

    private void btnImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        using (OpenFileDialog dlg = new OpenFileDialog())
        {
            dlg.Multiselect = false;
            dlg.Filter = Infrastructure.Constants.FileFilters.Excel;
            dlg.Title = Resources.BrowseExcelFile;
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The import view is disposed by the using block once the workspace Show call
                // returns.
                using (IImportView view = _command.GetImportView())
                {
                    view.LoadDocument(dlg.FileName);

                    view.CreateControl();
                    view.Dock = DockStyle.Fill;

                    // Opens the import view as a modal, maximised, resizable window titled with
                    // the chosen file name.
                    _command.GetWorkspace().Show(view, c =>
                    {
                        WindowSmartPartInfo info = (WindowSmartPartInfo)c;
                        info.ControlBox = true;
                        info.Modal = true;
                        info.Icon = Images.Properties.Resources.meldevan;
                        info.Text = Path.GetFileName(dlg.FileName);
                        info.ClientSize = view.Size;
                        info.StartPosition = FormStartPosition.CenterParent;
                        info.WindowState = FormWindowState.Maximized;
                        info.FormBorderStyle = FormBorderStyle.Sizable;
                    });

                    // The modified event is raised after the window, whatever was done inside it.
                    BudgetModified.Invoke(this, System.EventArgs.Empty);
                }
            }
        }
    }

    private async Task btnGeminiConnected_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        var contractInfo = await _command.GetConnectedContractStatusAsync();

        // Becomes true only in the addition branch when the sync-changes dialog ends with OK.
        bool reloadRequired = false;

        if(_addition == null)
        {
            var projectStatus = contractInfo.ProjectStatus;
            var contractStatus = contractInfo.ContractStatus;
            // Connects when neither project nor contract is connected, or when the project is up
            // to date, the contract is not connected and a master project exists; that last case
            // is handled here, before the sync branch below could take it.
            if ((projectStatus == GeminiConnectedProjectStatus.NotConnected && contractStatus == GeminiConnectedContractStatus.NotConnected)
                || (projectStatus == GeminiConnectedProjectStatus.UpToDate && contractStatus == GeminiConnectedContractStatus.NotConnected && contractInfo.HasMasterProject))
            {
                await ConnectGeminiProjectAsync();
            }
            else if (projectStatus == GeminiConnectedProjectStatus.UpToDate && (contractStatus == GeminiConnectedContractStatus.UpToDate || contractStatus == GeminiConnectedContractStatus.NotConnected))
            {
                await SyncGeminiChangesAsync();
            }
        }
        else
        {
            // With an addition, the sync-changes dialog is only offered for an up-to-date project;
            // otherwise the button is disabled.
            if (contractInfo.ProjectStatus == GeminiConnectedProjectStatus.UpToDate)
            {
                using (var syncChangesView = await _command.GetGeminiSyncChangesViewAsync())
                {
                    // The dialog can come back null, in which case nothing is reloaded.
                    if (syncChangesView != null && syncChangesView.Show() == DialogResult.OK)
                    {
                        reloadRequired = true;
                    }
                }
            }
            else
            {
                btnGeminiConnected.Enabled = false;
            }
        }

        if(reloadRequired)
        {
            await _command.ReloadProjectAsync();

            // The status is read again after the reload because the sync may have changed it.
            contractInfo = await _command.GetConnectedContractStatusAsync();
            string msg = null;
            // Only one warning is shown, chosen in this order: project deleted, project closed,
            // contract deleted, contract closed.
            if (contractInfo.ProjectStatus == GeminiConnectedProjectStatus.DeletedAtCommunication)
            {
                msg = Resources.ProjectDeletedFromGeminiConnected;
            }
            else if (contractInfo.ProjectStatus == GeminiConnectedProjectStatus.ClosedAtCommunication)
            {
                msg = Resources.ProjectClosed;
            }
            else if (contractInfo.ContractStatus == GeminiConnectedContractStatus.DeletedAtCommunication)
            {
                msg = Resources.ContractDeletedFromGeminiConnected;
            }
            else if (contractInfo.ContractStatus == GeminiConnectedContractStatus.ClosedAtCommunication)
            {
                msg = Resources.ContractClosed;
            }

            if(!string.IsNullOrEmpty(msg))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(msg, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }

    public void SetupMarket(ProductMarket market)
    {
        // The SIDES market hides four bar items, wires the active filter and mark buttons, and
        // adds the IsActive column to the grid; other markets hide the AMA import and export and
        // the IsActive menu instead.
        if (market == ProductMarket.SIDES)
        {
            barButtonItem7.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnImport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnToExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            btnActiveAll.OnAsyncItemClick(FilterActiveAsync, true);
            btnActive.OnAsyncItemClick(FilterActiveAsync, true);
            btnNotActive.OnAsyncItemClick(FilterActiveAsync, true);
            btnMarkActive.OnAsyncItemClick(btnMarkActive_ItemClickAsync, true);
            btnUnmarkActive.OnAsyncItemClick(btnUnmarkActive_ItemClickAsync, true);
            _colIsActive.FieldName = "IsActive";
            _colIsActive.Caption = Resources.IsActive;
            _colIsActive.Width = 50;
            // The column is added here; ToggleIsActiveColumn later gives it a visible position.
            gridView1.Columns.Add(_colIsActive);
        }
        else
        {
            btnImportAma.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnExportAma.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            menuIsActive.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

        }
    }

    public async Task SetAdditionAsync(Addition addition, bool loadBudget)
    {
        // The addition is stored and passed to the command first, and the resource and tender
        // filters are reset, so the reload and the side views work with the new addition.
        _addition = addition;
        _command.AdditionChanged(addition);
        _selectedProjectResourceIds = null;
        _selectedContractTenderId = null;

        if (loadBudget)
        {
            await _command.ReloadBudgetsAndDescriptionsAsync();
        }

        // In addition mode one button is swapped for another and the three project lock buttons
        // are hidden.
        barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        barButtonItem13.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

        lock_budget.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        lock_description.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        fix_price.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

        if(_descriptionsView != null)
        {
            // The descriptions view gets a read-only flag computed from the addition rather than
            // the addition itself.
            await _descriptionsView.SetAdditionModeAsync(IsReadOnlyAddition());
        }
        
        _calculationsView?.SetAddition(addition);

        if(_postnrEditor != null)
        {
            await _postnrEditor.SetAdditionAsync(_addition);
        }

        if(_checkBudgetView != null)
        {
            await _checkBudgetView.SetAdditionAsync(_addition);
        }

        if(_revisionView != null)
        {
            await _revisionView.SetAdditionAsync(_addition);
        }

        if(_postnrLevelsView != null)
        {
            await _postnrLevelsView.SetAdditionAsync(_addition);
        }

        if(_projectResourcesView != null)
        {
            // Project resources get the ids of the currently filtered budgets, computed after the
            // optional reload.
            await _projectResourcesView.SetAdditionAsync(_addition, FilteredBudgets.Select(p => p.Id).ToArray());
        }

        // Rights and view state are set last so they see the new addition and the updated side
        // views.
        CheckRights();
        await SetViewStateAsync();
    }

    public void SetProjectCheckButtons()
    {
        lock_budget.Checked = this.Project.IsBudgetLocked;
        // The lock-description button is checked when text editing is not allowed, so its meaning
        // is the opposite of the project flag.
        lock_description.Checked = !this.Project.IsTextRedigationAllowed;
        fix_price.Checked = this.Project.IsPriceFixed;
    }
}
