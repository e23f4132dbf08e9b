/*
 * Handles grid, binding-source and toolbar events for the budget view, and routes nearly all data
 * work through `_command`. When the user edits a budget row in the grid, the change is checked,
 * saved and followed by totals, summary and calculation refreshes. Toolbar actions open dialogs or
 * docked views, choose a set of budgets (all active, selected or filtered) and send their ids to
 * `_command`; most raise `BudgetModified` afterwards. Shared state such as `_checkBudgetArgs`,
 * `_calculatedPrices`, `_addition` and the docked views links these handlers to the filtering
 * code. Code that mutates budgets is wrapped in `RaiseChangeEventsLocal(false)` … `(true)`.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Module.Extensions;
using Misazo.MeldeVan.Module.Views.Budgeting.AmaImport;
using Misazo.MeldeVan.Module.Views.Budgeting.Calculations;
using Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget;
using Misazo.MeldeVan.Module.Views.Budgeting.Forms;
using Misazo.MeldeVan.Module.Views.Budgeting.ResourceCover;
using Misazo.MeldeVan.Module.Views.PostnrLevels;
using Misazo.MeldeVan.Module.Views.PostSelector;
using Misazo.MeldeVan.Module.Views.PostSelector.Addition;
using IDialog = Misazo.MeldeVan.Controls.IDialog;

namespace Misazo.MeldeVan.Module.Views.Budgeting
{
    public partial class BudgetView
    {
        #region Grid Event Handlers

        private void gridView1_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // A negative list-source index means the row has no backing budget item, so its
            // default text is left unchanged.
            if (e.ListSourceRowIndex < 0)
            {
                return;
            }
            // Price-related columns are blanked without returning, so the quantity and standard
            // checks below still run for the same cell.
            if (_budgetNumericColumns.Contains(e.Column))
            {
                if (!CanReadPrice())
                {
                    e.DisplayText = string.Empty;
                }
            }
            // Quantity is hidden only when both description and calculation are unreadable; either
            // permission alone is enough to show it.
            if (e.Column == colQuantity && !CanReadDescription() && !CanReadCalculation())
            {
                e.DisplayText = string.Empty;
                return;
            }
            if (e.Column == colWorkcodeStandardID)
            {
                // For custom standards the raw code is replaced by the name of the first
                // `Standards` entry whose `Value` equals the cell value; non-custom codes keep
                // their default text.
                if (Standard.Create(e.Value as string).IsCustom)
                {
                    e.DisplayText = Standards.FirstOrDefault(p => p.Value == e.Value as string)?.Name;
                }
            }
        }

        private void budgetBindingSource_AddingNew(object sender, AddingNewEventArgs e)
        {
            // The budget from `_command` is flagged as modified before the binding source receives
            // it as the new row.
            var budget = _command.GetNewBudget();
            budget?.MarkAsModified();
            e.NewObject = budget;
        }

        private async Task budgetBindingSource_ListChangedAsync(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                // Moving `Position` to the new index makes the added row current.
                case ListChangedType.ItemAdded:
                    ((BindingSource)sender).Position = e.NewIndex;
                    break;
                case ListChangedType.ItemChanged:
                    // `e.NewIndex` is used as an index into `FilteredBudgets`, so the bound list
                    // and `FilteredBudgets` must keep the same order.
                    var budget = FilteredBudgets[e.NewIndex];
                    // Change events stay off while the budget is corrected, saved and refreshed,
                    // and are switched back on at the end of this case.
                    RaiseChangeEventsLocal(false);

                    // The branches are tried in order: unit name, then notes, then any other
                    // field. Only the last branch recalculates totals and refreshes the grid and
                    // calculations.
                    if (budget.IsModified(p => p.UnitName))
                    {
                        // A budget with a non-custom standard must keep its source work code's
                        // unit. The code tries to restore a missing work code first, then reverts
                        // a different unit and warns the user.
                        if (!string.IsNullOrEmpty(budget.Standard) && !Standard.Create(budget.Standard).IsCustom)
                        {
                            if (string.IsNullOrEmpty(budget.SourceWorkCode))
                            {
                                await _command.TryRestoreBudgetSourceWorkCodeAsync(budget);
                            }

                            if (!string.IsNullOrEmpty(budget.SourceWorkCode))
                            {
                                var unitName = await _command.GetWorkCodeUnitAsync(budget.SourceWorkCode);
                                // For example, if the work code's unit is "m2" and the user picked
                                // "m3", `UnitName` is set back to "m2" before saving.
                                if (!string.IsNullOrEmpty(unitName) && unitName != budget.UnitName)
                                {
                                    budget.UnitName = unitName;
                                    this.ShowWarning(Properties.Resources.SelectDifferrentUnitForbidden);
                                }
                            }
                        }
                        // The unit and notes branches save with `false`, while the general branch
                        // saves with `true`.
                        await _command.SaveBudgetAsync(budget, false);
                    }
                    else if (budget.IsModified(p => p.Notes))
                    {
                        await _command.SaveBudgetAsync(budget, false);
                        // After the save, the notes view is reloaded from the budgets so it shows
                        // the edited note.
                        SetBudgetsToNotesView();
                    }
                    else
                    {
                        // if user have edited SequenceNr1 or SequenceNr2, we have generate missing levels
                        if (budget.IsModified(p => p.SequenceNr2))
                        {
                            // `SequenceNr2` is checked first. If both numbers changed, only the
                            // `true` level check runs, followed by one `SequenceNrChangedAsync`
                            // call.
                            await _command.EnsureSequenceLevelExistsAsync(true);
                            await _command.SequenceNrChangedAsync(budget);
                        }
                        else if (budget.IsModified(p => p.SequenceNr1))
                        {
                            await _command.EnsureSequenceLevelExistsAsync(false);
                            await _command.SequenceNrChangedAsync(budget);
                        }

                        await _command.SaveBudgetAsync(budget, true);

                        BudgetModified.Invoke(this, EventArgs.Empty);
                        // Totals are recalculated before the footer summary is updated and the
                        // grid data is refreshed, so the summary shows the new values.
                        CalculateTotals();
                        gridView1.UpdateTotalSummary();
                        gridView1.RefreshData();

                        // The calculations view is refreshed only if it has already been created.
                        if (_calculationsView is not null)
                        {
                            await _calculationsView.RefreshBudgetAsync(budget);
                        }
                    }
                    RaiseChangeEventsLocal(true);
                    break;
            }
        }

        #endregion

        #region Tools

        private void ProjectTools_Revision_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            ShowRevisionPanel();
        }

        private async Task CoverTools_PostCover_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            // The dialog is told whether risk covers apply. Missing project settings count as
            // false.
            using var dlg = new SetCoverOnPosts(ProjectSettings?.UseRiskCovers ?? false);
            if (dlg.Show() == System.Windows.Forms.DialogResult.OK)
            {
                // If the user confirms without entering a percent, nothing is changed.
                if (dlg.MarkupPercent is not null)
                {
                    // Scope comes from the dialog: all active budgets, the selected grid rows, or
                    // otherwise the currently filtered list.
                    var filteredBgs = dlg.Selected switch
                    {
                        BudgetSelected.AllActive => AllActiveBudgets,
                        BudgetSelected.Choosen => GetSelectedBudgets(),
                        _ => FilteredBudgets,
                    };
                    // If any budget in scope is invoiced or price-locked, the whole operation
                    // stops after a warning, and no budget is changed.
                    if (filteredBgs.Any(p => p.IsInvoiced || p.IsPriceLocked))
                    {
                        ShowPriceRestrictionWarning(filteredBgs);
                        return;
                    }
                    // Only ids are sent, together with the percent and cover type. The view is
                    // then notified and metadata is refreshed.
                    await _command.ChangeBudgetMarkupPercentAsync(filteredBgs.Select(p => p.Id).ToArray(), dlg.MarkupPercent.Value, dlg.CoverType);
                    BudgetModified.Invoke(this, EventArgs.Empty);
                    _command.FireRefreshMetadata();
                }
            }
        }

        private async Task CoverTools_ResourceCover_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            using IResourceCoverView dlg = _command.GetResourceCoverView();
            if (dlg.Show() == System.Windows.Forms.DialogResult.OK)
            {
                // After confirmation, budgets and descriptions are reloaded and the resource bank
                // is refreshed, because the cover change may affect all of them.
                await _command.ReloadBudgetsAndDescriptionsAsync();
                BudgetModified.Invoke(this, EventArgs.Empty);
                _command.FireReloadResBank();
                _command.FireRefreshMetadata();
            }
        }

        private async Task CoverTools_AdjustPrice_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            // Optional and alternative posts are removed from all three scopes, so they never
            // count toward the totals or receive an adjusted price.
            var filteredBgsSelected = GetSelectedBudgets().Where(p => !p.IsOptional && !p.IsAlternative).ToList();
            var filteredBgs = FilteredBudgets.Where(p => !p.IsOptional && !p.IsAlternative).ToList();
            var allActiveBgs = AllActiveBudgets.Where(p => !p.IsOptional && !p.IsAlternative).ToList();
            var selectedKeys = filteredBgsSelected.Select(c => c.Id).ToArray();
            var filteredKeys = filteredBgs.Select(c => c.Id).ToArray();
            using var dlg = new AdjustPrice();
            dlg.PostPriceTotalSelected = filteredBgsSelected.Sum(c => c.PostPrice);
            dlg.PostPriceTotalInChapter = filteredBgs.Sum(c => c.PostPrice);
            // The "all without" totals add up the active posts outside the selection or filter.
            // For example, with active post prices 100, 200 and 300 and only the 100 post
            // selected, the selected total is 100 and the total without selected is 500.
            dlg.PostPriceTotalAllWoSelected = allActiveBgs.Where(p => !selectedKeys.Contains(p.Id)).Sum(c => c.PostPrice);
            dlg.PostPriceTotalAllWoSelectedInChapter = allActiveBgs.Where(p => !filteredKeys.Contains(p.Id)).Sum(c => c.PostPrice);
            if (dlg.Show() == System.Windows.Forms.DialogResult.OK)
            {
                var filteredBgs2 = dlg.Selected switch
                {
                    BudgetSelected.AllActive => allActiveBgs,
                    BudgetSelected.Choosen => filteredBgsSelected,
                    _ => filteredBgs,
                };

                // The same invoiced or price-locked check as for markup applies, here on the
                // filtered active scope.
                if (filteredBgs2.Any(p => p.IsInvoiced || p.IsPriceLocked))
                {
                    ShowPriceRestrictionWarning(filteredBgs2.ToList());
                    return;
                }

                // The dialog's `TotalPrice` is passed as the target for the chosen post ids.
                await _command.AdjustPriceAsync(filteredBgs2.Select(p => p.Id).ToArray(), dlg.TotalPrice);
                BudgetModified.Invoke(this, EventArgs.Empty);
                _command.FireRefreshMetadata();
            }
        }

        private async Task CoverTools_MarkupPercent_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            using var dlg = new CollectMarkupPercent();
            if (dlg.Show() == System.Windows.Forms.DialogResult.OK)
            {
                var filteredBgs = dlg.Selected switch
                {
                    BudgetSelected.AllActive => AllActiveBudgets,
                    BudgetSelected.Choosen => GetSelectedBudgets(),
                    _ => FilteredBudgets,
                };
                // `BudgetModified` is raised only when the operation run under the progress bar
                // reports success.
                if (await WithProgressBarAsync(() => _command.ChangeCalculationMarkupPercentAsync(filteredBgs.Select(p => p.Id).ToArray())))
                {
                    BudgetModified.Invoke(this, EventArgs.Empty);
                }
            }
        }

        #endregion Tools

        #region Pages

        private Task barListItem1_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            return ShowWorkCodesAsync(false);
        }

        private async Task barButtonItem3_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            // XML import is refused only when the project's connected status is not
            // `NotConnected`, `_command` reports connected posts and no `_addition` is open.
            // Otherwise the import runs and raises `BudgetModified` through its callback.
            if (Project.GeminiConnectedProjectStatus != GeminiConnectedProjectStatus.NotConnected && await _command.HasConnectedPostsAsync() && _addition is null)
            {
                this.ShowWarning(Properties.Resources.ImportNotPossible);
            }
            else
            {
                _command.ImportFromXml(() => BudgetModified.Invoke(this, EventArgs.Empty));
            }
        }

        private void btnImportAma_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens a single-file Excel picker. The import view is disposed when the handler
            // exits.
            using var dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Multiselect = false;
            dlg.Filter = FileFilters.Excel;
            dlg.Title = Properties.Resources.BrowseExcelFile;
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                using var view = _command.GetAmaImportView();
                view.LoadDocument(dlg.FileName);
                view.CreateControl();
                view.Dock = System.Windows.Forms.DockStyle.Fill;
                // The import view opens as a maximized modal window in the workspace, titled with
                // the chosen file's name.
                _command.GetWorkspace().Show(view, c =>
                {
                    var modalSmartPartInfo = (WindowSmartPartInfo)c;
                    modalSmartPartInfo.ControlBox = true;
                    modalSmartPartInfo.Modal = true;
                    modalSmartPartInfo.Icon = Images.Properties.Resources.meldevan;
                    modalSmartPartInfo.Text = System.IO.Path.GetFileName(dlg.FileName);
                    modalSmartPartInfo.ClientSize = view.Size;
                    modalSmartPartInfo.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    modalSmartPartInfo.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    modalSmartPartInfo.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                });
                // `BudgetModified` is raised after `Show` returns, whatever happened in the import
                // view.
                BudgetModified.Invoke(this, EventArgs.Empty);
            }
        }

        private async Task BtnExportAma_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            // The export document is built before the save dialog opens. Errors raised by the
            // dialog or by saving are shown as an error message.
            var doc = await _command.ExportAmaAsync();
            try
            {
                using var dlg = new System.Windows.Forms.SaveFileDialog();
                dlg.Filter = FileFilters.Xlsx;
                // The proposed file name comes from the document's own save options.
                dlg.FileName = doc.Options.Save.DefaultFileName;
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    await doc.SaveDocumentAsync(dlg.FileName);
                }
            }
            catch (Exception exc)
            {
                this.ShowError(exc.Message);
            }
        }

        //Export (XML)
        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Focusing the grid and closing the editor commits any pending cell edit, so the
            // export includes it.
            gridView1.Focus();
            gridView1.CloseEditor();
            _command.ExportBudgetsToXml();
        }

        //Paste posts
        private void barButtonItem13_ItemClick(object sender, ItemClickEventArgs e)
        {
            using var dlg = _command.GetPostSelectorView();
            // Selected posts are first copied through `_command` and then pasted. `BudgetModified`
            // is raised only if the paste reports success.
            dlg.OnAsyncPostsSelected(async (_, args) =>
            {
                await _command.CopyPostsAsync(args.Posts);
                if (await _command.PastePostsAsync(true))
                {
                    BudgetModified.Invoke(this, EventArgs.Empty);
                }
            });
            dlg.Show();
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closes the active cell editor before printing, for the same reason as the XML
            // export.
            gridView1.Focus();
            gridView1.CloseEditor();
            _command.Print();
        }
        #endregion Pages

        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the help chapter for post number levels.
            _command.ShowHelp(HelpChapters.PostnrLevels);
        }

        private void tabControlProject_CustomHeaderButtonClick(object sender, DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventArgs e)
        {
            // Only the header button tagged "Help" is handled, and only the text and calculations
            // tabs have help chapters. Other pages do nothing.
            if (e.Button.Tag.ToString() == "Help")
            {
                var page = e.ActivePage as DevExpress.XtraTab.XtraTabPage;
                if (page == tabPageText)
                {
                    _command.ShowHelp(HelpChapters.Text);
                }
                else if (page == tabPageCalculations)
                {
                    _command.ShowHelp(HelpChapters.MarkupCalc);
                }
            }
        }

        #region Edit

        #region Check Budget

        private void barButtonCheckBudget_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The factory builds the check-budget view and wires its callbacks. Reloading stores
            // the check arguments and fetches calculated prices only when invalid posts are
            // requested. Disposal clears the arguments. Both refilter the grid, so closing the
            // dock brings back the normal filter.
            _checkBudgetView = this.OpenInRightDock<ICheckBudgetView>(() =>
            {
                var bv = _command.GetCheckBudgetView();
                bv.OnAsyncReloadBudget(async (_, args) =>
                {
                    _checkBudgetArgs = args;
                    if (args.ShowInvalidPosts)
                    {
                        _calculatedPrices = await _command.GetCalculatedPricesAsync();
                    }
                    await FilterBudgetsAsync();
                });
                bv.OnAsyncDisposed(async (_, _) =>
                {
                    _checkBudgetArgs = null;
                    await FilterBudgetsAsync();
                });
                return bv;
            }, Properties.Resources.CheckBudget);
        }

        #endregion

        #region View Budget as a tree
        private async Task bbI_PostnrPlan_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _postnrLevelsView = this.OpenInRightDock<IPostnrLevelsView>(_command.GetPostNrLevelsView, Properties.Resources.PostnrLevels);
            // The view's mode gets two flags: read-only when descriptions can't be written, and
            // whether no budget has an XML project id (also true when budgets aren't loaded).
            _postnrLevelsView.SetMode(!CanWriteDesc(), _allBudgets?.All(p => string.IsNullOrEmpty(p.XmlProjectId)) ?? true);
            if (_addition is not null)
            {
                // An open addition is passed to the levels view so it works on that addition.
                await _postnrLevelsView.SetAdditionAsync(_addition);
            }
            // The levels view asks this callback for the chapter selected in this view.
            _postnrLevelsView.GetSelectedChapterId += () => SelectedChapter.ChapterId;
        }
        #endregion View Budget as a tree

        #endregion

        #region filter active

        private async Task FilterActiveAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Budgets are refiltered first, then the active column's visibility is toggled.
            await FilterBudgetsAsync();
            ToggleIsActiveColumn();
        }

        private async Task btnMarkActive_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Change events are suppressed while selected budgets are set active and saved. The
            // `finally` block turns them back on even if saving fails.
            RaiseChangeEventsLocal(false);
            try
            {
                var filteredBudgets = GetSelectedBudgets().ToList();
                filteredBudgets.ForEach(p => p.IsActive = true);
                await _command.JustSaveBudgetsAsync(filteredBudgets);
            }
            finally
            {
                RaiseChangeEventsLocal(true);
            }
            // After events are restored, the active column is toggled and the grid data refreshed
            // to show the new flags.
            ToggleIsActiveColumn();
            gridView1.RefreshData();
        }

        #endregion
    }
}
