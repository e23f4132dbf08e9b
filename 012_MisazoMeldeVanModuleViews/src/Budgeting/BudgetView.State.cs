/*
 * Keeps the budget grid and its docked panels consistent with the focused row, the current
 * revision, the addition and the user's rights. Row reads go through grid row handles and the
 * binding source, and SetMenuLock and SetViewStateAsync turn that state into enabled tools and
 * new-row availability. The post number editor and the revision panel are created lazily and wired
 * to callbacks that re-filter budgets, then pass the resulting keys to the project resources view.
 * Child views such as _calculationsView, _descriptionsView, _priceRequestView, _postnrEditor and
 * _notesView may be null, and the methods that forward to them then do nothing or return a
 * completed task.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Autofac.Core;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraTab;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.ActiveDirectory;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Extensions;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.Budgeting.Calculations;
using Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;
using Misazo.MeldeVan.Module.Views.Budgeting.Forms;
using Misazo.MeldeVan.Module.Views.Budgeting.Notes;
using Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest;
using Misazo.MeldeVan.Module.Views.Budgeting.ProjectResources;
using Misazo.MeldeVan.Module.Views.Budgeting.Revision;
using Misazo.MeldeVan.Module.Views.PostnrEditor;


namespace Misazo.MeldeVan.Module.Views.Budgeting
{
    public partial class BudgetView : UserControlWithProgressBar, IBudgetView
    {

        /// <summary>
        /// Returns null unless the grid has a non-negative focused row handle and the binding
        /// source has a position. DevExpress gives group rows and the new-item row negative
        /// handles, so those never yield a budget.
        /// </summary>
        public Budget GetCurrentBudgetRow()
        {
            Budget budget = null;
            if (gridView1.FocusedRowHandle >= 0 && budgetBindingSource.Position >= 0)
            {
                budget = budgetBindingSource.Current as Budget;
            }
            return budget;
        }

        /// <summary>
        /// Works on grid row handles, so it follows the grid's current sort and filter order. For
        /// example, focused handle 3 with direction -1 reads handle 2. Past either end, or on a
        /// non-Budget row, the cast gives null.
        /// </summary>
        private Budget GetNextBudgetFromCurrent(int direction)
        {
            var nextRowHandle = gridView1.FocusedRowHandle + direction;
            return gridView1.GetRow(nextRowHandle) as Budget;
        }

        /// <summary>
        /// Selected rows win over the focused row. With no selection, the focused budget is wrapped
        /// in a list. The result is never null, but it is empty when nothing is focused.
        /// </summary>
        public List<Budget> GetSelectedBudgets()
        {
            var selectedBudgets = gridView1.GetSelectedRows<Budget>();
            if (selectedBudgets.Any())
            {
                return selectedBudgets;
            }

            var result = new List<Budget>();
            var currentBudget = GetCurrentBudgetRow();
            if (currentBudget != null)
            {
                result.Add(currentBudget);
            }
            return result;
        }

        /// <summary>
        /// Ordered by SortIndex so the primary sort comes first, and true means ascending. The
        /// unbound description column is reported under the Budget.Description name instead of its
        /// own field name. For example, description descending and then another column ascending
        /// gives [("Description", false), (thatField, true)].
        /// </summary>
        public KeyValuePair<string, bool>[] GetBudgetSortInfo()
        {
            return gridView1.SortedColumns.OrderBy(p => p.SortIndex).Select(p => new KeyValuePair<string, bool>(p == colUnbDescription ? nameof(Budget.Description) : p.FieldName, p.SortOrder == ColumnSortOrder.Ascending)).ToArray();
        }

        /// <summary>
        /// Null while the calculations view has not been created.
        /// </summary>
        public KeyValuePair<string, bool>[] GetCalculationSortInfo()
        {
            return _calculationsView?.GetSortInfo();
        }

        public void SetFocusedBudget(Guid budgetId)
        {
            gridView1.ClearSelection();
            // Only budgets in FilteredBudgets are considered. An id outside the filter clears the
            // selection and leaves the focus unchanged.
            var budget = FilteredBudgets.FirstOrDefault(lb => lb.Id == budgetId);
            if (budget  != null)
            {
                // The binding source index is converted to a grid row handle, because the two
                // differ once the grid is sorted or grouped.
                int sourceRowHandle = budgetBindingSource.IndexOf(budget);
                var rowHandle = gridView1.GetRowHandle(sourceRowHandle);
                gridView1.SelectRow(rowHandle);

                gridView1.SetFocusedRowModified();
                gridView1.FocusedRowHandle = rowHandle;
            }
        }

        private void SetMenuLock()
        {
            var post = GetCurrentBudgetRow();

            // The first gate needs a focused budget and either no revision or a revision numbered
            // at least MaxRevisions - 1. With MaxRevisions 3, revision 2 passes and revision 1
            // does not.
            bool enabled = post != null && (CurrentRevision == null || CurrentRevision.MaxRevisions - 1 <= CurrentRevision.RevisionNr);
            if (enabled)
            {
                // With an addition, its read-only state decides; without one, the project's budget
                // lock decides.
                enabled = (_addition != null && !IsReadOnlyAddition()) || (_addition == null && !Project.IsBudgetLocked);
            }

            CoverTools_PostCover.Enabled = enabled;
            CoverTools_AdjustPrice.Enabled = enabled;
            // Resource cover depends neither on the focused budget nor on the revision, only on
            // there being no addition, an unlocked budget and the calculation write right.
            CoverTools_ResourceCover.Enabled = _addition == null && !Project.IsBudgetLocked && CanWriteCalculation();
            CoverTools_MarkupPercent.Enabled = enabled && CanWriteCalculation();

            if (enabled)
            {
                // Post cannot be null here, because enabled is only true when a budget was found
                // above. An invoiced post disables both price locking and rounding.
                enabled = !post.IsInvoiced;
            }

            lock_cost.Enabled = enabled && CanWritePrice();
            if (enabled)
            {
                // A price-locked post still allows toggling the lock but disables rounding.
                enabled = !post.IsPriceLocked;
            }

            ProjectTools_Rounding.Enabled = CanWritePrice() && enabled;
        }

        public void RefreshBudgetGridData()
        {
            // Totals are recalculated before the grid re-reads its data, so the refreshed rows and
            // summaries show the new totals.
            CalculateTotals();
            gridView1.RefreshData();
            budgetGridControl.Refresh();
            gridView1.UpdateCurrentRow();
        }

        public (bool Continue, bool Renumber) OpenDeleteBudget()
        {
            using (var form = new DeleteBudget())
            {
                // The dialog opens with the previous choice, kept in _renumberingRequired across
                // calls.
                form.SetDefault(_renumberingRequired);
                if (form.Show() == DialogResult.OK)
                {
                    // Choice 0 means renumber. Cancelling returns (false, false) and keeps the
                    // stored choice.
                    _renumberingRequired = form.GetSelection() == 0;

                    return (true, _renumberingRequired);
                }
            }
            return (false, false);
        }

        private IRevisionView ShowRevisionPanel()
        {
            // OpenInRightDock is given a factory, so the callbacks below are wired each time a
            // view is built by it.
            _revisionView = this.OpenInRightDock(() =>
            {
                var view = _command.GetRevisionView();
                view.OnAsyncRevisionsEliminated(async (_, _) =>
                {
                    // After revisions are removed, the view drops back to no revision, reloads
                    // budgets and descriptions, refreshes the editor if it exists and closes this
                    // panel.
                    CurrentRevision = null;

                    await _command.ReloadBudgetsAndDescriptionsAsync();

                    if (_postnrEditor != null)
                    {
                        await _postnrEditor.RefreshDataAsync();
                    }

                    _rightDock.Close(view);
                });

                view.OnAsyncFocusedRevisionChanged(async (_,args) =>
                {
                    // The async handler can run after the control is disposed, so it checks first.
                    // Resource id filters are cleared before re-filtering so the new revision
                    // starts unfiltered by resources.
                    if (!IsDisposed)
                    {
                        CurrentRevision = args.Revision;
                        _selectedProjectResourceIds = null;
                        var keys = await FilterBudgetsAsync();
                        await SetViewStateAsync();
                        _postnrEditor?.SetRevision(args.Revision);
                        _projectResourcesView?.Filter(keys);
                    }
                });
              
                return view;
            }, Properties.Resources.Revision);
            return _revisionView;
        }

        public async Task SetRevisionAsync(Guid revisionId, bool openRevision)
        {
            // An open revision panel is refreshed and re-focused. A closed one is opened only when
            // openRevision is true. Otherwise the editor is told there is no revision.
            var view = _rightDock.View<IRevisionView>();
            if (view != null)
            {
                await view.RefreshDataAsync();
                view.SelectRevision(revisionId);
                _rightDock.Activate(view);
            }
            else if (openRevision)
            {
                view = ShowRevisionPanel();
                view.SelectRevision(revisionId);
            }
            else
            {
                _postnrEditor?.SetRevision(null);
            }
        }

        public Task SetViewStateAsync()
        {
            // The new-item row shows at the bottom only while a new budget may be added.
            gridView1.OptionsView.NewItemRowPosition = CanAddNewBudget() ? NewItemRowPosition.Bottom : NewItemRowPosition.None;

            SetMenuLock();

            _calculationsView?.CheckUiState();
            if (_descriptionsView == null)
            {
                return Task.CompletedTask;
            }

            return _descriptionsView.SetViewStateAsync();
        }

        private bool CanReadCalculation()
        {
            // An addition grants read access without checking the calculation right.
            return _addition != null || _command.HasReadRight(Domain.Enums.Right.ProjectBudgetCalculations);
        }

        public Task ReloadPriceRequestsAsync()
        {
            if (_priceRequestView == null)
            {
                return Task.CompletedTask;
            }

            return _priceRequestView.ReloadViewAsync();
        }

        public Task ReloadPostNrEditorAsync()
        {
            if (_postnrEditor == null)
            {
                return Task.CompletedTask;
            }

            return _postnrEditor.RefreshDataAsync();
        }

        public async Task ProjectModifiedAsync()
        {
            if (_descriptionsView != null)
            {
                await _descriptionsView.ProjectModifiedAsync();
            }
        }

        public void ToggleFloatingPanels(bool show = false)
        {
            // Only panels floating in their own form are affected. Calling with no argument hides
            // them.
            foreach (DockPanel panel in dockManager1.Panels)
            {
                if (panel.Dock == DockingStyle.Float && panel.FloatForm != null)
                {
                    if (show)
                    {
                        panel.FloatForm.Show();
                    }
                    else
                    {
                        panel.FloatForm.Hide();
                    }
                }
            }
        }

        public void ShowUnreadNotes()
        {
            // The notes panel is activated and shown even when the notes view does not exist yet.
            panelContainer1.ActiveChild = dockPanel4;
            panelContainer1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;

            if (_notesView == null)
            {
                // The request is remembered in a flag until the notes view is created.
                _showUnreadNotes = true;
            }
            else
            {
                _notesView.ShowUnreadNotes();
            }
        }

        private void Initialize()
        {
            // _rightDock wraps dockManager1 and hosts the revision panel and the other right-side
            // views.
            _rightDock = new DockManagerTabbedWorkspace(dockManager1);
            // Eleven numeric columns are collected in one list so they can be handled together.
            _budgetNumericColumns = new List<GridColumn>(11)
            {
                colMarkupPercent,
                colContributionMargin,
                colContributionMarginPercent,
                colPostCost,
                colVATRate,
                colRoundingPrecision,
                colVATIncluded,
                colUnitCost,
                colPostPrice,
                colUnitPrice,
                colVATAmount
            };

            gridView1.ShowingEditor += gridView1_ShowingEditor;
            gridView1.CustomDrawCell += gridView1_CustomDrawCell;
            gridView1.CustomRowCellEdit += GridView1_CustomRowCellEdit;
            gridView1.CustomSummaryCalculate += gridView1_CustomSummaryCalculate;
            gridView1.CustomColumnSort += gridView1_CustomColumnSort;
            gridView1.ValidateRow += gridView1_ValidateRow;
            gridView1.CellValueChanging += gridView1_CellValueChanging;
            gridView1.FocusedColumnChanged += gridView1_FocusedColumnChanged;
            gridView1.CustomColumnDisplayText += gridView1_CustomColumnDisplayText;
            gridView1.MouseDown += gridView1_MouseDown;
            // Async handlers are attached through extension methods instead of plain event
            // subscription.
            gridView1.OnAsyncCustomUnboundColumnData(gridView1_CustomUnboundColumnDataAsync);
            gridView1.OnAsyncValidatingEditor(gridView1_ValidatingEditorAsync);
            gridView1.OnAsyncFocusedRowChanged(gridView1_FocusedRowChangedAsync);
            gridView1.OnAsyncSelectionChanged(GridView1_SelectionChangedAsync);
            gridView1.OnAsyncColumnFilterChanged(gridView1_ColumnFilterChangedAsync);
            gridView1.OnAsyncMouseUp(gridView1_MouseUpAsync);
            gridView1.OnAsyncKeyDown(gridView1_KeyDownAsync);
            // The rounding lookup lists RoundingAppliedTo items.
            repositoryRoundingLookUp.DataSource = RoundingAppliedTo.None.ToListItem(false);
            tabControlProject.TabIndex = 1;
            Disposed += OnDisposed;
        }

        private Task InitPostNrEditorAsync()
        {
            // Repeated calls reuse the editor that already exists.
            if (_postnrEditor != null)
            {
                return Task.CompletedTask;
            }

            _postnrEditor = _command.GetPostNrEditor();
            _postnrEditor.Dock = DockStyle.Fill;
            _postnrEditor.OnAsyncChapterKeyDown(EditorChapterKeyDownAsync);
            _postnrEditor.OnAsyncAddBudgetRow((_, args) => AddNewBudgetRowAsync(args.Chapter, args.PostType));
            // The editor asks whether any filtered budget belongs to one of the given chapter ids.
            _postnrEditor.HasBudgets += keys => FilteredBudgets.Any(p => keys.Contains(p.PostnrChapterId));
            _postnrEditor.OnAsyncMovePost(async (_, args) =>
            {
                var post = GetCurrentBudgetRow();
                switch (args.Direction)
                {
                    // Up reorders the current post with the row above it in grid order, and Down
                    // with the row below. Either neighbour may be null at the ends.
                    case Direction.Up:
#pragma warning disable VSTHRD102
                        var nextBudget = GetNextBudgetFromCurrent(-1);
#pragma warning restore VSTHRD102
                        await _command.ChangePostOrderAsync(post, nextBudget);
                        break;
                    case Direction.Down:
#pragma warning disable VSTHRD102
                        var previousBudget = GetNextBudgetFromCurrent(1);
#pragma warning restore VSTHRD102
                        await _command.ChangePostOrderAsync(post, previousBudget);
                        break;
                }

                // The list is re-filtered after the reorder, then the moved post is focused again
                // by id, because its row handle may have changed.
                await FilterBudgetsAsync();

                if (post != null)
                {
                    SetFocusedBudget(post.Id);
                }
            });
            _postnrEditor.RaiseBudgetListChangedEvents += RaiseChangeEventsLocal;
            // The control is created and docked only after all callbacks are attached.
            _postnrEditor.CreateControl();
            dockPanel1.ControlContainer.Controls.Add((Control)(object)_postnrEditor);

            _postnrEditor.OnAsyncChapterSelected((_, args) => FilterFromLeftAsync(new SelectedChapterArgs(args.ChapterId, args.Children), null, null));
            // With an addition, the editor is also given that addition before the task completes.
            return _addition == null ? Task.CompletedTask : _postnrEditor.SetAdditionAsync(_addition);

        }

        private async Task FilterFromLeftAsync(SelectedChapterArgs chapter, Guid? tenderId = null, Guid[] resourceIds = null)
        {
            // Both filters are always overwritten, so a call without a tender or resource ids
            // clears the earlier ones. The price request view is reset whenever no tender is
            // given.
            _selectedContractTenderId = tenderId;
            _selectedProjectResourceIds = resourceIds;
            if (!tenderId.HasValue) _priceRequestView?.Reset();

            if (chapter is not null)
            {
                // A chapter replaces SelectedChapter, and the budget keys left after filtering
                // narrow the project resources view.
                SelectedChapter = chapter;
                var keys = await FilterBudgetsAsync();
                _projectResourcesView?.Filter(keys);
            }
            else
            {
                // Without a chapter, the resources view is reset only when no resource ids were
                // passed in, so a resource-driven filter keeps its selection.
                if (_selectedProjectResourceIds == null)
                {
                    _projectResourcesView?.Reset();
                }

                await FilterBudgetsAsync();
            }
        }
    }
}
