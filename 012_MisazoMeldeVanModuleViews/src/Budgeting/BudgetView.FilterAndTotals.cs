/*
 * Narrows the full budget list to the rows the grid shows, then rebuilds the totals and the notes
 * list from that result, and handles opening the work-code panel and applying a chosen work code
 * to the focused budget. Data flows from _allBudgets through a chain of filters into
 * budgetBindingSource, then from the grid's rows into the _budgetTotals dictionary.
 * CalculateTotals reads gridView1 rows, so it must run after the binding source has been
 * refreshed. Both work-code paths mute change events while they write, and restore them in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Module.Extensions;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;

namespace Misazo.MeldeVan.Module.Views.Budgeting;

/// <summary>
/// View for editing budgets.
/// </summary>
public partial class BudgetView : UserControlWithProgressBar, IBudgetView
{
    /// <summary>
    /// Returns the ids of the budgets it kept, or null without touching the grid when _allBudgets
    /// is null. Each filter below narrows the previous result.
    /// </summary>
    private async Task<Guid[]> FilterBudgetsAsync()
    {
        if (_allBudgets == null)
        {
            return null;
        }

        IEnumerable<Budget> list = _allBudgets.AsEnumerable();

        if (CurrentRevision != null)
        {
            if (CurrentRevision.ViewManuallyAddedPosts)
            {
                // Manually added posts are those with no XmlProjectId.
                list = list.Where(p => string.IsNullOrEmpty(p.XmlProjectId));
            }
            else
            {
                // Keeps posts of the revision's project added at or before this revision.
                list = list.Where(p => p.XmlProjectId == CurrentRevision.XmlProjectId && p.AddedRevNr <= CurrentRevision.RevisionNr);

                if (CurrentRevision.ViewAllPosts)
                {
                    // Keeps posts still live at this revision. For revision 3, a post expired at 3
                    // is dropped and one expired at 4 is kept.
                    list = list.Where(p => !p.ExpiredRevNr.HasValue || p.ExpiredRevNr > CurrentRevision.RevisionNr);
                }
                else
                {
                    // Parent ids are taken from all budgets, not just the filtered ones. An
                    // expired post that some other budget names as its parent is then left out of
                    // the expired set.
                    var parentKeys = _allBudgets.Where(p => p.ParentId.HasValue).Select(p => p.ParentId.Value).ToArray();

                    // The three flags are ORed. New posts have no parent and changed posts have
                    // one, both added in this revision. If all three flags are off, the list ends
                    // up empty.
                    list = list.Where(p =>
                        (CurrentRevision.ViewNewPosts && p.AddedRevNr == CurrentRevision.RevisionNr && !p.ParentId.HasValue) ||
                        (CurrentRevision.ViewChangedPosts && p.AddedRevNr == CurrentRevision.RevisionNr && p.ParentId.HasValue) ||
                        (CurrentRevision.ViewExpiredPosts && p.ExpiredRevNr == CurrentRevision.RevisionNr && !parentKeys.Contains(p.Id)));
                }
            }
        }
        else
        {
            // With no revision selected, only posts that have not expired are listed.
            list = list.Where(p => !p.ExpiredRevNr.HasValue);

            // Only the first flag that is set takes effect, checked in this order: not calculated,
            // frequency, invalid.
            if (_checkBudgetArgs != null && !_checkBudgetArgs.ShowAllPosts)
            {
                if (_checkBudgetArgs.ShowNotCalcPosts)
                {
                    // Finds priceable posts that have a quantity but a zero price.
                    list = list.Where(c => c.PostPrice == 0m && c.CanBePriced && c.Quantity != 0m);
                }
                else if (_checkBudgetArgs.ShowFrequencyPosts)
                {
                    list = list.Where(c => c.Calculation.Any(cc => cc.Frequency.Length > 0));
                }
                else if (_checkBudgetArgs.ShowInvalidPosts)
                {
                    list = list.Where(p => HasPriceDeviation(p.Id, p.PostPrice));
                }
            }
        }

        // The active filter applies only while its menu is visible. With neither button down,
        // nothing is filtered.
        if (menuIsActive.Visibility == BarItemVisibility.Always)
        {
            if (btnActive.Down)
            {
                list = list.Where(p => p.IsActive);
            }
            else if (btnNotActive.Down)
            {
                list = list.Where(p => !p.IsActive);
            }
        }

        // If the selected chapter is neither the without-chapter entry nor has children, no
        // chapter filter is applied.
        if (SelectedChapter.ChapterId == PostnrChapter.WithoutChapterId)
        {
            list = list.Where(p => !p.PostnrChapterId.HasValue);
        }
        else if (SelectedChapter.Children is { Length: > 0 })
        {
            list = list.Where(c => c.PostnrChapterId.HasValue && SelectedChapter.Children.Contains(c.PostnrChapterId.Value));
        }

        // The tender filter takes precedence over the resource filter. A Guid.Empty tender id
        // keeps every budget that has any tender calculation.
        if (_selectedContractTenderId.HasValue)
        {
            list = list.Where(p => BudgetsWithTenderCalculations.Any(w =>
                w.Item1 == p.Id && (_selectedContractTenderId == Guid.Empty || w.Item2 == _selectedContractTenderId)));
        }
        else if (_selectedProjectResourceIds != null)
        {
            var budgetIds = await _command.GetResourceBudgetsAsync(_selectedProjectResourceIds);
            list = list.Where(p => budgetIds.Contains(p.Id));
        }

        if (btnCompleted.Down)
        {
            list = list.Where(p => p.IsCompleted);
        }
        else if (btnNotCompleted.Down)
        {
            list = list.Where(p => !p.IsCompleted);
        }

        // The Where chain is lazy and runs only here, so its predicates read CurrentRevision and
        // the buttons as they stand at this point.
        var result = list.ToList();
        budgetBindingSource.DataSource = result;
        budgetBindingSource.CurrencyManager?.Refresh();
        // Totals are computed before the summary update so the grid shows current values. The
        // notes view reads FilteredBudgets.
        CalculateTotals();
        SetBudgetsToNotesView();
        gridView1.UpdateTotalSummary();
        // Re-raises the focused-row change so panels tied to the focused budget follow the new row
        // set.
        await gridView1_FocusedRowChangedAsync(gridView1, new FocusedRowChangedEventArgs(0, gridView1.FocusedRowHandle));
        gridView1.MakeRowVisible(gridView1.FocusedRowHandle);

        return result.Select(p => p.Id).ToArray();
    }

    /// <summary>
    /// Passes only the budgets that have notes, sorted by the command's comparer. Nothing is passed
    /// when no notes view is open.
    /// </summary>
    private void SetBudgetsToNotesView()
    {
        _notesView?.SetOrderedFilteredBudgets(FilteredBudgets
            .Where(p => !string.IsNullOrEmpty(p.Notes))
            .OrderBy<Budget, IBudgetComparable>(p => p, _command.GetBudgetComparer())
            .ToList());
    }

    /// <summary>
    /// Rebuilds _budgetTotals from the rows the grid currently holds. If the grid has no rows, the
    /// dictionary is left empty with no keys.
    /// </summary>
    private void CalculateTotals()
    {
        _budgetTotals = new Dictionary<string, decimal>();

        var budgets = new List<Budget>();
        for (int i = 0; i < gridView1.RowCount; i++)
        {
            if (gridView1.GetRow(i) is Budget budget)
            {
                budgets.Add(budget);
            }
        }

        if (budgets.Count == 0)
        {
            return;
        }

        // Optional and alternative posts are excluded from every total.
        var values = budgets
            .Where(b => !b.IsOptional && !b.IsAlternative)
            .Select(p => new
            {
                p.Quantity,
                p.PostCost,
                p.PostPrice,
                p.ContributionMargin,
                p.VatAmount,
                p.VatIncluded,
                p.MarkupAmount,
                p.Risk1Amount,
                p.Risk2Amount
            })
            .ToList();

        var postCost = values.Sum(p => p.PostCost);
        var postPrice = values.Sum(p => p.PostPrice);
        // Contribution margin and risk amounts count only rows with a non-zero quantity, while
        // cost, price and markup count all rows.
        var contributionMargin = values.Where(p => p.Quantity != 0m).Sum(p => p.ContributionMargin);
        var markupAmount = values.Sum(p => p.MarkupAmount);
        var risk1Amount = values.Where(p => p.Quantity != 0m).Sum(p => p.Risk1Amount);
        var risk2Amount = values.Where(p => p.Quantity != 0m).Sum(p => p.Risk2Amount);

        _budgetTotals.Add("MarkupAmount", markupAmount);
        _budgetTotals.Add("Risk1Amount", risk1Amount);
        _budgetTotals.Add("Risk2Amount", risk2Amount);
        // Percentages are relative to post cost, and a zero cost gives 0. For example, risk 50 on
        // cost 1000 gives 5.
        _budgetTotals.Add("Risk1Percent", postCost == 0m ? 0m : risk1Amount / postCost * 100m);
        _budgetTotals.Add("Risk2Percent", postCost == 0m ? 0m : risk2Amount / postCost * 100m);
        _budgetTotals.Add("TotalCoverPercent", postCost == 0m ? 0m : contributionMargin / postCost * 100m);
        _budgetTotals.Add("PostCost", postCost);
        _budgetTotals.Add("PostPrice", values.Sum(p => p.PostPrice));
        _budgetTotals.Add("ContributionMargin", contributionMargin);
        _budgetTotals.Add("Quantity", values.Sum(p => p.Quantity));
        _budgetTotals.Add("VatIncluded", values.Sum(p => p.VatIncluded));
        _budgetTotals.Add("VatAmount", values.Sum(p => p.VatAmount));
        _budgetTotals.Add("MarkupPercent", postCost == 0m ? 0m : markupAmount / postCost * 100m);
        // This percentage is relative to price instead. A margin of 200 on a price of 1000 gives
        // 20.
        _budgetTotals.Add("ContributionMarginPercent", postPrice == 0m ? 0m : contributionMargin / postPrice * 100m);
    }

    /// <summary>
    /// Focus must land on the budget and the column before ShowEditor, which opens the editor in
    /// the focused cell.
    /// </summary>
    private void ActivateDescription(Guid budgetId)
    {
        SetFocusedBudget(budgetId);
        gridView1.FocusedColumn = colUnbDescription;
        gridView1.ShowEditor();
    }

    /// <summary>
    /// Decides whether the work-code panel may open for the focused budget. When selectCode is
    /// true, stricter standard checks apply.
    /// </summary>
    private async Task ShowWorkCodesAsync(bool selectCode)
    {
        var budget = GetCurrentBudgetRow();
        var hasNoStandard = string.IsNullOrEmpty(budget?.Standard);
        var standard = Standards.FirstOrDefault(p => p.Value == budget?.Standard);

        if (selectCode && budget?.Standard == "Prosess-V:1")
        {
            this.ShowWarning(Resources.ThisWorkcodeIsCustom, null);
            return;
        }

        // Stops if the budget names a standard that is not found in Standards.
        if (standard == null && selectCode && !hasNoStandard)
        {
            this.ShowWarning(Resources.NoStandardFound, null);
            return;
        }

        // The panel opens without further checks when there is no standard, the standard is
        // custom, or no code is being selected. Otherwise the standard must be installed, and
        // either the license check must pass or the standard must be a process or AMA standard.
        // The license is queried only when it is needed.
        var canShow = standard == null || standard.IsCustom || !selectCode;
        if (!canShow)
        {
            canShow = standard.Installed && (await _command.HasNsLicenseAsync() || standard.IsProcess || standard.IsAma);
        }

        if (canShow)
        {
            var view = this.OpenInRightDock<IWorkCodeView>(() =>
            {
                var workCodeView = _command.GetWorkCodeView();
                AsyncEventHandling.OnAsyncApplyWorkCodeToBudget(workCodeView, ApplyWorkCodeToBudgetAsync);
                workCodeView.HasSelectedBudget += () => GetCurrentBudgetRow() != null;
                AsyncEventHandling.OnAsyncAddWorkCodePosts(workCodeView, (_, args) => AddWorkCodePostsAsync(args));
                return workCodeView;
            }, Resources.Workcodes);

            // Change events stay off while the budget's source work code is restored, and the
            // finally block turns them back on even if the restore throws.
            RaiseChangeEventsGlobal(false);
            try
            {
                await _command.TryRestoreBudgetSourceWorkCodeAsync(budget);
            }
            finally
            {
                RaiseChangeEventsGlobal(true);
            }
            await view.ShowWorkCodeAsync(budget, selectCode);
        }
        else if (_command.HasWriteRight(Domain.Enums.Right.SettingsWorkCode))
        {
            this.ShowWarning(string.Format(Resources.MissingStandardCheckSettings2, budget?.Standard), null);
        }
        else
        {
            this.ShowWarning(Resources.MissingStandardContactAdmin, null);
        }
    }

    /// <summary>
    /// Handles a work code chosen in the panel. Because &amp;&amp; binds tighter than ||, an
    /// invoiced budget is always refused, while a locked budget or disallowed text editing only
    /// blocks when _addition is null.
    /// </summary>
    private async Task ApplyWorkCodeToBudgetAsync(object sender, WorkCodeTextEditArgs args)
    {
        if (!CanWriteDesc())
        {
            return;
        }

        var budget = GetCurrentBudgetRow();
        var project = _command.GetProject();
        if (budget == null)
        {
            return;
        }

        if (!budget.CanBePriced)
        {
            this.ShowError(Resources.DoNotAllowToAddWK, null);
            return;
        }

        if (budget.IsInvoiced || _addition == null && (project.IsBudgetLocked || !project.IsTextRedigationAllowed))
        {
            this.ShowWarning(Resources.WKAddingDisabled, null);
            return;
        }

        // For process standards, the post number is the chapter code path plus the source code,
        // for example path 2.3 with code 10 gives 2.3.10. It must not clash with another budget's
        // PostNr.
        if (Standard.Create(args.Edit.Standard).IsProcess)
        {
            var newPostNr = args.Edit.SourceCode;
            if (budget.PostnrChapterId.HasValue)
            {
                var chapterTree = await _command.GetChapterTreeAsync();
                newPostNr = chapterTree.GetCodePath(budget.PostnrChapterId, ".") + "." + newPostNr;
            }

            if (AllBudgets.Any(p => p.PostNr == newPostNr && p.Id != budget.Id))
            {
                this.ShowWarning(string.Format(Resources.Post0AlreadyExist, newPostNr), null);
                return;
            }
        }

        // Replacing an existing work code requires the user's confirmation.
        if (!string.IsNullOrEmpty(budget.WorkCode) && !ShowOkCancelWarning(Resources.ChangePostQuestion, null))
        {
            return;
        }

        // For the RS unit, a quantity outside the allowed set is reset to 1.
        if (args.Edit.UnitName == Unit.RsName && !_allowedRsQuantities.Contains(budget.Quantity))
        {
            budget.Quantity = 1m;
        }

        // Local change events are muted while the descriptions view saves the edit, generates the
        // text and resets its state. The grid and metadata are refreshed only after events are
        // restored.
        RaiseChangeEventsLocal(false);
        try
        {
            await _descriptionsView.SaveWorkCodeTextEditAsync(args.Edit);
            await _descriptionsView.GenerateDescriptionAsync(args.Text);
            await _descriptionsView.SetViewStateAsync();
        }
        finally
        {
            RaiseChangeEventsLocal(true);
        }
        RefreshBudgetGridData();
        _command.FireRefreshMetadata();
    }
}
