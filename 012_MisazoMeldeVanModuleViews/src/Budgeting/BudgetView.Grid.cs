/*
 * Drives the budget post grid. Its handlers decide which cells may be edited, supply the unbound
 * column values, validate rows and editor values, map keyboard shortcuts, paint cells and fill the
 * footer totals. Moving focus to another row pushes the focused budget to the descriptions and
 * calculations views and then reselects calculations by project resource or contract tender.
 * Changing the selection pushes the budget and the selected rows to the auto-search view. The
 * handlers share the lookup collections (DescriptionPlains, CostGroups, BudgetsConnectedToTender,
 * BudgetsWithTenderCalculations) and _budgetTotals, which the footer summary reads after the
 * totals are recalculated.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Controls;
using GridView = Misazo.MeldeVan.Controls.GridView;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.Budgeting.Calculations;
using Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;
using Misazo.MeldeVan.Xml;
using RepositoryItem = DevExpress.XtraEditors.Repository.RepositoryItem;
using RepositoryItemCheckEdit = DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.ClipboardSource.SpreadsheetML;
using MeldeVanResources = Misazo.MeldeVan.Module.Properties.Resources;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Module.Views.Budgeting;

public partial class BudgetView : UserControlWithProgressBar, IBudgetView
{
    private void gridView1_ShowingEditor(object sender, CancelEventArgs e)
    {
        // Negative handles belong to non-data rows such as group rows and the new-item row.
        // Editing there is cancelled, so new posts come from the mouse-up handler rather than
        // inline typing.
        var rowHandle = gridView1.FocusedRowHandle;

        if (rowHandle < 0)
        {
            e.Cancel = true;
            return;
        }

        // If the row is not a Budget, e.Cancel is left unchanged. Otherwise BudgetShowReadonly
        // decides, and the unbound description column is also locked for budgets whose standard is
        // NS.
        if (gridView1.GetRow(rowHandle) is Budget budget)
        {
            var cancel = BudgetShowReadonly(budget, gridView1.FocusedColumn);
            if (!cancel && gridView1.FocusedColumn == colUnbDescription)
            {
                var bdg = gridView1.GetRow(gridView1.FocusedRowHandle) as Budget;
                cancel = bdg != null && Standard.Create(bdg.Standard).IsNs;
            }

            e.Cancel = cancel;
        }
    }

    /// <summary>
    /// Serves both directions of the unbound columns. It returns early while DescriptionPlains is
    /// still null, so every unbound cell stays empty until the descriptions are loaded.
    /// </summary>
    private async Task gridView1_CustomUnboundColumnDataAsync(object? sender, CustomColumnDataEventArgs e)
    {
        var row = e.Row;
        if (row is not Budget budget || DescriptionPlains == null)
        {
            return;
        }

        if (e.IsGetData)
        {
            if (e.Column == colUnbDescription)
            {
                e.Value = TransformPlain(GetBudgetPlain(budget));
            }
            else if (e.Column == colUnbCostGroup)
            {
                // Shows an empty string when CostGroups is null or no group has the budget's
                // CostGroupId.
                e.Value = CostGroups?.FirstOrDefault(p => p.Id == budget.CostGroupId)?.Description ?? string.Empty;
            }
            else if (e.Column == colAddedToTender)
            {
                e.Value = BudgetsConnectedToTender.Contains(budget.Id);
            }
            else if (e.Column == colHasTenderCalculations)
            {
                // True when any tender-calculation entry points at this budget, whatever its
                // tender.
                e.Value = BudgetsWithTenderCalculations.Any(p => p.BudgetId == budget.Id);
            }
        }
        else if (e.IsSetData && e.Column == colUnbDescription)
        {
            // Writing the description goes through the descriptions view. Without that view the
            // edited text is dropped.
            if (_descriptionsView != null)
            {
                await _descriptionsView.SaveDescriptionPlainAsync(budget.Id, e.Value.ToString());
                // RefreshData makes the grid fetch the description again through the IsGetData
                // branch above, so the cell shows the saved text.
                gridView1.RefreshData();
            }
        }
    }

    /// <summary>
    /// Runs only for valid rows that still have an empty Id, which means freshly entered posts. It
    /// marks them added if needed and gives them a time-ordered version 7 Guid.
    /// </summary>
    private void gridView1_ValidateRow(object sender, ValidateRowEventArgs e)
    {
        if (e.Row is Budget bdg && bdg.Id == Guid.Empty && e.Valid)
        {
            if (!bdg.IsAdded())
            {
                bdg.MarkAsAdded();
            }

            // The Id assignment and MarkAsModified sit between the false and true calls of
            // RaiseChangeEventsLocal. PostId is set after the true call, as the string form of the
            // new Id.
            RaiseChangeEventsLocal(false);
            bdg.Id = Guid.CreateVersion7();
            bdg.MarkAsModified();
            RaiseChangeEventsLocal(true);
            bdg.PostId = bdg.Id.ToString();
        }
    }

    /// <summary>
    /// Returns at once while the control is being torn down, so the child views are not updated
    /// from a disposed grid.
    /// </summary>
    private async Task gridView1_FocusedRowChangedAsync(object? sender, FocusedRowChangedEventArgs? e)
    {
        if (IsDisposed || Disposing)
        {
            return;
        }
        
        var budget = GetCurrentBudgetRow();
        
        // The budget can be null when no data row is focused. Both views still get it,
        // descriptions first and then calculations, each awaited in turn.
        if (_descriptionsView != null)
        {
            await _descriptionsView.SetBudgetAsync(budget);
        }

        if (_calculationsView != null)
        {
            await _calculationsView.SetBudgetAsync(budget);
        }

        if (budget != null)
        {
            // Selecting by project resources wins over selecting by contract tender. Only one of
            // the two selections is applied.
            if (_selectedProjectResourceIds != null)
            {
                _calculationsView?.SelectCalculations(_selectedProjectResourceIds, null);
            }
            else if (_selectedContractTenderId.HasValue)
            {
                // A tender id of Guid.Empty means any tender. For example, with Guid.Empty and two
                // entries for this budget holding calculations {a} and {b, c}, all of a, b and c
                // are selected.
                var matchingCalculations =
                    BudgetsWithTenderCalculations.Where(p =>
                            p.BudgetId == budget.Id && (_selectedContractTenderId == Guid.Empty || p.ContractTenderId == _selectedContractTenderId))
                        .ToArray();

                if (matchingCalculations.Length > 0)
                {
                    _calculationsView?.SelectCalculations(null, matchingCalculations.SelectMany(p => p.CalculationIds).ToArray());
                }
            }
        }

        // The menu lock is refreshed after every focus change, whether or not a budget is focused.
        SetMenuLock();
    }

    /// <summary>
    /// Forwards the focused budget together with the whole selection. When there is no budget or no
    /// auto-search view, it returns a completed task.
    /// </summary>
    private Task GridView1_SelectionChangedAsync(object sender, SelectionChangedEventArgs e)
    {
        var budget = GetCurrentBudgetRow();
        if (budget != null && _expAutoSearchView != null)
        {
            return _expAutoSearchView.SetBudgetAsync(budget, GetSelectedBudgets());
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Lets Ctrl+N in the chapter editor add a normal post, just as it does inside the grid.
    /// </summary>
    private Task EditorChapterKeyDownAsync(object? sender, KeyEventArgs e)
    {
        if (e is { Control: true, KeyCode: Keys.N })
        {
            return AddNormalPostWithCtrlNAsync();
        }

        return Task.CompletedTask;
    }

    private async Task gridView1_KeyDownAsync(object sender, KeyEventArgs e)
    {
        if (e.Control)
        {
            switch (e.KeyCode)
            {
                // Ctrl+C copies every selected post, not just the focused one.
                case Keys.C:
                    await _command.CopyPostsAsync(GetSelectedBudgets());
                    e.Handled = true;
                    break;

                case Keys.V:
                    e.Handled = true;
                    // BudgetModified is raised only when the paste reports that something changed.
                    if (await _command.PastePostsAsync(false))
                    {
                        BudgetModified(this, System.EventArgs.Empty);
                    }

                    break;

                // Ctrl+Z is marked handled without any action, so the grid does not process it.
                case Keys.Z:
                    e.Handled = true;
                    break;

                case Keys.P:
                    gridView1.FocusedColumn = colPostNr;
                    gridView1.ShowEditor();
                    e.Handled = true;
                    break;

                // Unlike Ctrl+P, Ctrl+M does not set Handled, so the key still reaches the grid
                // after the quantity editor opens.
                case Keys.M:
                    gridView1.FocusedColumn = colQuantity;
                    gridView1.ShowEditor();
                    break;

                case Keys.N:
                    await AddNormalPostWithCtrlNAsync();
                    break;

                case Keys.K:
                    // Copying all calculations happens only when fewer than two posts are
                    // selected. The paste under Ctrl+L, by contrast, goes to every selected post.
                    if (GetSelectedBudgets().Count < 2)
                    {
                        _calculationsView?.CopyAllCalculations();
                    }

                    break;

                case Keys.L:
                    if (_calculationsView != null)
                    {
                        await _calculationsView.PasteAllCalculationsAsync(GetSelectedBudgets());
                    }

                    break;

                case Keys.D:
                    CopyPasteValueAbove_Post();
                    break;
            }
        }
        else if (e.Alt)
        {
            if (e.KeyCode == Keys.N)
            {
                // Alt+N moves down one row and wraps from the last row back to the first.
                if (!gridView1.IsLastRow)
                {
                    gridView1.MoveNext();
                }
                else
                {
                    gridView1.MoveFirst();
                }
            }
        }
        else
        {
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    break;

                // Home and End make the first or last row the only selected row and focus it. When
                // the grid has no rows, lastRow is -1.
                case Keys.Home:
                    gridView1.ClearSelection();
                    gridView1.SelectRow(0);
                    gridView1.SetFocusedRowModified();
                    gridView1.FocusedRowHandle = 0;
                    break;

                case Keys.End:
                    gridView1.ClearSelection();
                    int lastRow = gridView1.RowCount - 1;
                    gridView1.SelectRow(lastRow);
                    gridView1.SetFocusedRowModified();
                    gridView1.FocusedRowHandle = lastRow;
                    break;

                case Keys.Delete:
                    // Posts are deleted only when the grid control itself has focus and the
                    // permission check passes.
                    if (budgetGridControl.IsFocused && CanDeletePosts())
                    {
                        await TryDeleteSelectedBudgetsAsync();
                    }

                    break;
            }
        }
    }

    private void GridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        // A check box in the new-item row is swapped for a plain repository item, so no check box
        // is drawn there before a post exists.
        if (gridView1.IsNewItemRow(e.RowHandle) && e.RepositoryItem is RepositoryItemCheckEdit)
        {
            e.RepositoryItem = new RepositoryItem();
        }
        else
        {
            // Work code and standard cells get the icon editor in two cases: a work code is set
            // but the standard is empty, or the standard is neither "Prosess-V:1" nor any value in
            // Standards.
            if ((e.Column == colWorkCode || e.Column == colWorkcodeStandardID) && gridView1.GetRow(e.RowHandle) is Budget budget
                                        && ((!string.IsNullOrEmpty(budget.WorkCode) && string.IsNullOrEmpty(budget.Standard))
                                            || (!string.IsNullOrEmpty(budget.Standard) &&
                                                budget.Standard != "Prosess-V:1" && Standards.All(p => p.Value != budget.Standard))))
            {
                e.RepositoryItem = repositoryTextIcon;
            }
        }
    }

    /// <summary>
    /// Appearance is set in layers, and each later step overrides the earlier ones. The order runs
    /// read-only gray, alternative, optional, then selection and focus, then revision text colour,
    /// then bold quantity.
    /// </summary>
    private void gridView1_CustomDrawCell(object? sender, RowCellCustomDrawEventArgs e)
    {
        var handle = e.RowHandle;

        if (gridView1.GetRow(handle) is not Budget budget)
        {
            return;
        }

        if (BudgetShowReadonly(budget, e.Column))
        {
            e.Appearance.BackColor = Color.LightGray;
        }

        if (budget.IsAlternative == true)
        {
            e.Appearance.BackColor = Color.DarkBlue;
            e.Appearance.ForeColor = Color.White;

            // On alternative posts these price and margin columns get dark blue text. On the dark
            // blue background that text matches the fill unless the optional step below changes
            // the background.
            if (e.Column == colPostCost || e.Column == colMarkupPercent || e.Column == colContributionMargin ||
                e.Column == colContributionMarginPercent || e.Column == colVATAmount || e.Column == colVATIncluded || e.Column == colPostPrice)
            {
                e.Appearance.ForeColor = Color.DarkBlue;
            }
        }

        // Optional replaces the background set for alternatives, but the white or dark blue text
        // stays. An alternative post that is also optional shows that text on light blue.
        if (budget.IsOptional == true)
        {
            e.Appearance.BackColor = Color.LightBlue;
        }

        if (e.Appearance.BackColor == Color.LightGray && e.Appearance.ForeColor == Color.White)
        {
            e.Appearance.ForeColor = Color.Black;
        }

        if (sender is GridView gridView)
        {
            var selectedRows = gridView.GetSelectedRows();
            // When nothing is selected, the focused row is painted as if it were selected. The
            // focused cell then gets its own lighter blue.
            if (selectedRows.Any(h => h == e.RowHandle) || (!selectedRows.Any() && e.RowHandle == gridView.FocusedRowHandle))
            {
                e.Appearance.BackColor = Color.RoyalBlue;
                e.Appearance.ForeColor = Color.White;
            }

            if (e.RowHandle == gridView.FocusedRowHandle && e.Column == gridView.FocusedColumn)
            {
                e.Appearance.BackColor = Color.CornflowerBlue;
                e.Appearance.ForeColor = Color.White;
            }
        }

        // compare AddedRevNr and show in different colors
        var revision = CurrentRevision;
        if (revision != null)
        {
            // Unless the revision shows all posts, the text colour encodes the post's origin.
            // Green means added in this revision with no parent, chocolate means added in this
            // revision with a parent, and red means added in any other revision. Lighter shades
            // are used on the focused row to stay readable on blue.
            if (!revision.ViewAllPosts)
            {
                bool focused = e.RowHandle == gridView1.FocusedRowHandle;
                e.Appearance.ForeColor = budget.AddedRevNr == CurrentRevision.RevisionNr
                    ? budget.ParentId == null
                        ? focused ? Color.LightGreen : Color.Green
                        : focused ? Color.PeachPuff : Color.Chocolate
                    : focused ? Color.MistyRose : Color.Red;
            }
        }

        // Quantity is bolded for posts that carry PriceInfoQuantities.
        if (e.Column == colQuantity && budget.PriceInfoQuantities != null)
        {
            e.Appearance.FontStyleDelta = FontStyle.Bold;
        }
    }

    private void gridView1_CustomSummaryCalculate(object? sender, CustomSummaryEventArgs e)
    {
        // Only at the Finalize stage is the footer value replaced with the precomputed total for
        // that field name. Without read rights for calculations or prices, TotalValue is never
        // assigned.
        if (e.Item is GridSummaryItem summaryItem &&
            e.SummaryProcess == CustomSummaryProcess.Finalize &&
            _budgetTotals != null && _budgetTotals.TryGetValue(summaryItem.FieldName, out decimal value))
        {
            if (CanReadCalculation() || CanReadPrice())
            {
                e.TotalValue = value;
            }
        }
    }

    /// <summary>
    /// Check-box columns are written into the budget while the value is still changing, and the row
    /// is refreshed. This lets CustomDrawCell repaint alternative and optional colours at once. The
    /// column is taken from FocusedColumn.
    /// </summary>
    private void gridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
    {
        var budget = gridView1.GetRow(e.RowHandle) as Budget;

        if (budget == null)
        {
            return;
        }

        if (gridView1.FocusedColumn == colIsCompleted)
        {
            budget.IsCompleted = (bool)e.Value;
            gridView1.RefreshRow(e.RowHandle);
            return;
        }

        if (gridView1.FocusedColumn == colIsAlternative)
        {
            budget.IsAlternative = (bool)e.Value;
            gridView1.RefreshRow(e.RowHandle);
            return;
        }

        if (gridView1.FocusedColumn == colIsOptional)
        {
            budget.IsOptional = (bool)e.Value;
            gridView1.RefreshRow(e.RowHandle);
            return;
        }

        if (gridView1.FocusedColumn == colCanBePriced)
        {
            budget.CanBePriced = (bool)e.Value;
            gridView1.RefreshRow(e.RowHandle);
            // Toggling CanBePriced also makes the calculations view recheck its UI state.
            _calculationsView?.CheckUiState();
            return;
        }
    }

    private async Task gridView1_ValidatingEditorAsync(object sender, BaseContainerValidateEditorEventArgs e)
    {
        if (gridView1.GetRow(gridView1.FocusedRowHandle) is not Budget bdg)
        {
            return;
        }

        // A non-empty sequence number 1 must be unique among SequenceId1 values. An empty one is
        // rejected when SequenceNr2 is filled or the budget has no chapter.
        if (gridView1.FocusedColumn == colSequenceNr1)
        {
            var nr = e.Value?.ToString();
            if (!string.IsNullOrEmpty(nr))
            {
                e.Valid = !_command.HasSequenceNr(nr, PostnrType.SequenceId1, bdg);
                if (!e.Valid)
                {
                    e.ErrorText = MeldeVanResources.SequenceNumberCannotHaveDuplicates;
                }
            }
            else if (!string.IsNullOrEmpty(bdg.SequenceNr2) || !bdg.PostnrChapterId.HasValue)
            {
                e.Valid = false;
                e.ErrorText = MeldeVanResources.ValueNotNull;
            }
        }

        // A non-empty sequence number 2 must be unique among SequenceId2 values. An empty one is
        // allowed unless sequence number 1 is repeated.
        if (gridView1.FocusedColumn == colSequenceNr2)
        {
            var nr = e.Value?.ToString();
            if (!string.IsNullOrEmpty(nr))
            {
                e.Valid = !_command.HasSequenceNr(nr, PostnrType.SequenceId2, bdg);
                if (!e.Valid)
                {
                    e.ErrorText = MeldeVanResources.SequenceNumberCannotHaveDuplicates;
                }
            }
            else if (!string.IsNullOrEmpty(bdg.SequenceNr1))
            {
                e.Valid = !_command.IsSequenceNr1Repeated(bdg); // for null fields
                if (!e.Valid)
                {
                    e.ErrorText = MeldeVanResources.ValueNotNull;
                }
            }
        }

        if (gridView1.FocusedColumn == colQuantity)
        {
            // For posts in the Rs unit, the typed quantity must be one of _allowedRsQuantities.
            // Text that does not parse as a decimal passes this check.
            if (bdg.UnitName == Unit.RsName && e.Value != null)
            {
                if (decimal.TryParse(e.Value.ToString(), out decimal quantity) && !_allowedRsQuantities.Contains(quantity))
                {
                    e.Valid = false;
                    e.ErrorText = MeldeVanResources.RsPostWrongQuantity;
                }
            }
        }

        // The same rule applies from the other side: switching a post to the Rs unit is rejected
        // when its current quantity is not allowed.
        if (gridView1.FocusedColumn == colUnit)
        {
            if (e.Value != null && e.Value.ToString() == Unit.RsName && !_allowedRsQuantities.Contains(bdg.Quantity))
            {
                e.Valid = false;
                e.ErrorText = MeldeVanResources.RsPostWrongQuantity;
            }
        }
    }

    private void gridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
    {
        var bdg = gridView1.GetRow(gridView1.FocusedRowHandle) as Budget;

        // Entering the description column opens its editor straight away, subject to the
        // ShowingEditor checks.
        if (bdg != null && gridView1.FocusedColumn == colUnbDescription)
        {
            gridView1.ShowEditor();
        }
    }

    private void gridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
        // Post numbers are ordered by the command's budget comparer. All other columns keep the
        // grid's default sort.
        if (e.Column == colPostNr)
        {
            e.Handled = true;

            e.Result = _command.GetBudgetComparer().Compare((Budget)e.RowObject1, (Budget)e.RowObject2);
        }
    }

    private void gridView1_MouseDown(object sender, MouseEventArgs e)
    {
        var hi = gridView1.CalcHitInfo(e.Location);

        // These columns, plus any unbound Boolean column, toggle with a single click instead of
        // needing one click to focus and another to toggle.
        var plainBoolColumns = new List<GridColumn>
            { colIsAlternative, colIsOptional, colIsCompleted, _colIsActive };

        if (hi.InRowCell)
        {
            if (plainBoolColumns.Contains(hi.Column) || hi.Column.UnboundType == UnboundColumnType.Boolean)
            {
                gridView1.FocusedRowHandle = hi.RowHandle;
                gridView1.FocusedColumn = hi.Column;
                gridView1.ClearSelection();
                gridView1.SelectRow(hi.RowHandle);

                // If ShowingEditor cancelled editing, no CheckEdit is active and the click falls
                // through unchanged.
                gridView1.ShowEditor();
                if (gridView1.ActiveEditor is not CheckEdit ce)
                {
                    return;
                }

                ce.Toggle();
                // The mouse event is marked handled, so the grid does not process the click as
                // well.
                DXMouseEventArgs.GetMouseArgs(e).Handled = true;
            }
        }
    }

    private Task gridView1_MouseUpAsync(object sender, MouseEventArgs e)
    {
        var hi = gridView1.CalcHitInfo(new Point(e.X, e.Y));

        var vi = (GridViewInfo)gridView1.GetViewInfo();
        var ci = vi.GetGridCellInfo(hi);
        if (ci != null)
        {
            var bdg = gridView1.GetRow(ci.RowHandle) as Budget;

            // With no post number editor or no current chapter, the new post goes under the
            // all-posts pseudo chapter.
            var parentChapter = _postnrEditor?.GetCurrentChapter() ?? new PostnrChapter { Id = PostnrChapter.AllPostsId };

            // A new post is added only for a click on the new-item row, which has no Budget behind
            // it, and only when adding is permitted.
            if (bdg == null && ci.RowInfo is { IsNewItemRow: true } && CanAddNewBudget())
            {
                return AddNewBudgetRowAsync(parentChapter, ChapterPostType.NormalPost);
            }
        }

        return Task.CompletedTask;
    }

    private async Task gridView1_ColumnFilterChangedAsync(object sender, System.EventArgs e)
    {
        // After filtering, the focused-row logic runs again for the current handle so the child
        // views follow the row that is now focused. Totals are recalculated before
        // UpdateTotalSummary, which calls CustomSummaryCalculate to read them.
        await gridView1_FocusedRowChangedAsync(gridView1, new FocusedRowChangedEventArgs(0, gridView1.FocusedRowHandle));
        CalculateTotals();
        gridView1.UpdateTotalSummary();
    }
}
