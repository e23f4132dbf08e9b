/*
 * Holds the budget grid's editing rules and the handlers for adding, deleting, copying and pasting
 * budget posts. Write rights are resolved through CanWrite. It checks the project budget rights
 * when _addition is null, and otherwise the additions right plus whether the addition is still
 * editable. Many of the Can* checks, BudgetShowReadonly and CheckRights build on it. Both delete
 * operations send their changes through _command between RaiseChangeEventsLocal(false) and
 * RaiseChangeEventsLocal(true), so the binding source does not push list changes to the grid
 * mid-update, and then raise BudgetModified. Budgets arrive through SetAllBudgetsAsync into
 * _allBudgets, which FilterBudgetsAsync narrows for display.
 */
#nullable disable

using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;
using DevEx = global::DevExpress;
using Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;

namespace Misazo.MeldeVan.Module.Views.Budgeting;

public partial class BudgetView : UserControlWithProgressBar, IBudgetView
{
    /// <summary>
    /// Adds posts for the given work code ids, but only when at least one id is given and
    /// CanAddNewBudget allows it; a null or empty id array returns an already completed task.
    /// </summary>
    private Task AddWorkCodePostsAsync(AddWorkCodePostsArgs args)
    {
        if (args.WorkCodeIds?.Length > 0 && CanAddNewBudget())
        {
            // AMA posts are added without a chapter, while process posts need one.
            if (args.IsAma)
            {
                return _command.AddNewAmaPostsAsync(args.WorkCodeIds);
            }
            // With no postnr editor, or no current chapter in it, the posts go to the
            // pseudo-chapter identified by PostnrChapter.AllPostsId.
            PostnrChapter chapter = _postnrEditor?.GetCurrentChapter() ?? new PostnrChapter { Id = PostnrChapter.AllPostsId };
            return _command.AddNewProcessPostsAsync(chapter, default, args.WorkCodeIds);
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// ForceInitialize comes first so the grid's columns exist before their sort mode is changed.
    /// With ColumnSortMode.Custom the grid leaves the row order to a custom sort handler instead of
    /// comparing cell values.
    /// </summary>
    private void InitAfterLoad()
    {
        budgetGridControl.ForceInitialize();
        foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridView1.Columns)
        {
            col.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        }
        // The view only listens for the main parent form closing when such a form exists.
        if (MainParentForm != null)
        {
            MainParentForm.FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
        }
        RegisterToolTipButtons();
        dockManager1.ForceInitialize();
        SetProjectCheckButtons();
    }

    /// <summary>
    /// In project mode a new post needs an unlocked budget, text redaction allowed and write access
    /// to budget descriptions. In addition mode it needs an editable addition and write access to
    /// additions.
    /// </summary>
    private bool CanAddNewBudget()
    {
        if (_addition == null)
        {
            return !Project.IsBudgetLocked
                && Project.IsTextRedigationAllowed
                && _command.HasWriteRight(Domain.Enums.Right.ProjectBudgetDescription);
        }
        else
        {
            return !this.IsReadOnlyAddition()
                && _command.HasWriteRight(Domain.Enums.Right.ProjectAdditions);
        }
    }

    private void RegisterToolTipButtons()
    {
        ProjectTools_ResourceView.ItemClick += ProjectTools_ResourceView_ItemClick;
        ProjectTools_CostGroups.ItemClick += ProjectTools_CostGroups_ItemClick;
        ProjectTools_Rounding.OnAsyncItemClick(ProjectTools_Rounding_ItemClickAsync);
    }

    /// <summary>
    /// Copies the focused column's value from the row directly above into the focused row, through
    /// reflection on the column's FieldName. FocusedRowHandle &gt; 0 guarantees a row above exists.
    /// </summary>
    private void CopyPasteValueAbove_Post()
    {
        if (gridView1.GetRow(gridView1.FocusedRowHandle) is Budget actualBudgetRow && gridView1.FocusedRowHandle > 0)
        {
            Budget prevBudgetRow = gridView1.GetRow(gridView1.FocusedRowHandle - 1) as Budget;
            bool showReadOnly = BudgetShowReadonly(actualBudgetRow, gridView1.FocusedColumn);
            // Nothing is copied when the row above is not a Budget, when no column is focused, or
            // when the target cell counts as read-only under BudgetShowReadonly.
            if (prevBudgetRow == null || gridView1.FocusedColumn == null || showReadOnly)
            {
                return;
            }
            PropertyInfo prevProp = prevBudgetRow.GetType().GetProperty(gridView1.FocusedColumn.FieldName);
            if (prevProp == null)
            {
                return;
            }
            PropertyInfo actualProp = actualBudgetRow.GetType().GetProperty(gridView1.FocusedColumn.FieldName);
            if (actualProp != null)
            {
                actualProp.SetValue(actualBudgetRow, prevProp.GetValue(prevBudgetRow));//kopiere der hvis feltet ikkje er lese
            }
            // The editor, the cell and the row are all refreshed, because the value was set
            // directly on the object and not through the grid.
            gridView1.RefreshEditor(true);
            gridView1.RefreshRowCell(gridView1.FocusedRowHandle, gridView1.FocusedColumn);
            gridView1.RefreshRow(gridView1.FocusedRowHandle);
        }
    }

    /// <summary>
    /// A null result from AddNewPostAsync means no post was created. Otherwise the budgets and
    /// descriptions are reloaded and the view state is reset before the new post's description is
    /// activated, so that the new row is present when it is focused.
    /// </summary>
    private async Task AddNewBudgetRowAsync(PostnrChapter chapter, ChapterPostType postType)
    {
        Budget newBudget = await _command.AddNewPostAsync(chapter, postType);
        if (newBudget != null)
        {
            await _command.ReloadBudgetsAndDescriptionsAsync();
            await SetViewStateAsync();
            ActivateDescription(newBudget.Id);
        }
    }

    /// <summary>
    /// Handler for the Ctrl+N shortcut. It adds a normal post (the default post type) to the
    /// current chapter, or to the all-posts pseudo-chapter, and does nothing when CanAddNewBudget
    /// is false.
    /// </summary>
    private Task AddNormalPostWithCtrlNAsync()
    {
        PostnrChapter chapter = _postnrEditor?.GetCurrentChapter()
            ?? new PostnrChapter { Id = PostnrChapter.AllPostsId };
        return CanAddNewBudget()
            ? AddNewBudgetRowAsync(chapter, default)
            : Task.CompletedTask;
    }

    private async Task TryDeleteSelectedBudgetsAsync()
    {
        // The selection is captured before deleting so the removed posts can be matched by Id and
        // dropped from _allBudgets afterwards.
        var selected = GetSelectedBudgets();
        RaiseChangeEventsLocal(false);
        bool result = await _command.DeleteBudgetsAsync(GetSelectedBudgets());
        RaiseChangeEventsLocal(true);
        if (result)
        {
            _allBudgets.RemoveAll(p => selected.Any(w => w.Id == p.Id));
            await FilterBudgetsAsync();
            BudgetModified.Invoke(this, EventArgs.Empty);
        }
        // The descriptions panel is pointed at whatever row is focused after the attempt, whether
        // or not the delete succeeded.
        if (_descriptionsView != null)
        {
            var focuedBudget = GetCurrentBudgetRow();
            await _descriptionsView.SetBudgetAsync(focuedBudget);
        }
    }

    /// <summary>
    /// Strips the work code from the focused post. It empties the description both in the
    /// descriptions panel and in the DescriptionPlains cache, clears WorkCode, SourceWorkCode and
    /// Standard, saves the post, then clears and deletes its stored description.
    /// </summary>
    private async Task DeleteCurrentBudgetWorkcodeAsync()
    {
        if (GetCurrentBudgetRow() is Budget b)
        {
            if (_descriptionsView != null)
            {
                await _descriptionsView.SaveDescriptionPlainAsync(b.Id, string.Empty);
            }
            if (b.DescriptionTextId != null)
            {
                if (this.DescriptionPlains.ContainsKey(b.DescriptionTextId.Value))
                {
                    this.DescriptionPlains[b.DescriptionTextId.Value] = string.Empty;
                }
            }
            RaiseChangeEventsLocal(false);
            b.WorkCode = null;
            b.SourceWorkCode = null;
            b.Standard = null;
            await _command.SaveBudgetAsync(b, false);
            b.BudgetDescription.Clear();
            await _command.DeleteBudgetDescriptionAsync(b.Id);
            RaiseChangeEventsLocal(true);
            BudgetModified.Invoke(this, EventArgs.Empty);
            gridView1.RefreshData();
        }
    }

    /// <summary>
    /// Returns true when the cell for post b in column col must be read-only. The checks run in
    /// order and the first match decides, so the active flag stays editable even on expired posts,
    /// and every other column is locked once ExpiredRevNr is set. Any column not matched by a rule
    /// is editable, except that the prognosed percent and quantity columns are locked until
    /// measurement is completed.
    /// </summary>
    private bool BudgetShowReadonly(Budget b, DevExpress.XtraGrid.Columns.GridColumn col)
    {
        bool canWriteDesc = CanWriteDesc();
        bool canWritePrice = CanWritePrice();
        if (col == _colIsActive)
        {
            return false;
        }
        if (b.ExpiredRevNr.HasValue)// read only post in Addition
        {
            return true;
        }
        if (col == colCanBePriced)
        {
            return b.IsForbidden(Project) || b.IsCostLocked || b.Calculation.Count != 0;//Calculation.Count must be invoked instead of HasCalculations because of deferred binding issue
        }
        // Identifiers, cost groups, work code and standard columns, contribution margins and VAT
        // columns are never edited in the grid.
        if (new[] { colPostID, colUnbCostGroup, colWorkCode, colWorkcodeStandardID, colContributionMargin, colContributionMarginPercent, colVATAmount, colVATIncluded }.Contains(col))
        {
            return true;
        }
        // The price lock checkbox is read-only for posts that cannot be priced. On a locked budget
        // it stays editable only for posts belonging to an addition.
        if (col == colIsPriceLocked)
        {
            if (b.CanBePriced)
            {
                if (Project.IsBudgetLocked)
                {
                    return !b.AdditionId.HasValue;//Je lengre mogleg å låse prisane i tilleggsdelar (unb) når kontrakta er inngått
                }
                return false;
            }
            else
            {
                return true;
            }
        }
        // The post number is editable only on posts without a postnr chapter or first sequence
        // number, that are not forbidden, when text redaction is allowed and the user may write
        // prices.
        if (col == colPostNr)
        {
            var postNrRoReadOnly = true;
            // not allowed to edit posts with post chapters
            if (b.PostnrChapterId == null && b.SequenceNr1 == null && !b.IsForbidden(Project) && Project.IsTextRedigationAllowed)//gamle Budsjettet og delt
            {
                postNrRoReadOnly = !canWritePrice;
            }
            return postNrRoReadOnly;
        }
        // This check runs before the general description rule: once a plain description text is
        // present, the description cell is always read-only, whatever the rights.
        if (col == colUnbDescription && !string.IsNullOrEmpty(GetBudgetPlain(b)))//tekst er lasta
        {
            return true;
        }
        if (col.Name.StartsWith("dynCol"))//ledig historie for utvidingsfelt (som cobox har); denne låser i tillegg til Budget-views (pris og desc) dei importerte produksjon-resources ( då begge felt er read-only )
        {
            return !canWriteDesc;
        }
        if (col == colUnbDescription)
        {
            return b.IsTextLocked(Project) || !canWriteDesc;
        }
        // Quantity is locked when the post carries PriceInfoQuantities or when CanEditQuantity
        // refuses it.
        if (col == colQuantity)
        {
            return b.PriceInfoQuantities != null || !CanEditQuantity(b);
        }
        if (col == colUnit)
        {
            return (b.IsTextLocked(Project))
                || !b.CanBePriced
                || !canWriteDesc;
        }
        if (new[] { colUnitCost, }.Contains(col))
        {
            return b.IsCostLocked
                || b.HasCalculations
                || !b.CanBePriced
                || !canWritePrice;
        }
        // Post cost has the same rules as unit cost, and is also locked at zero quantity.
        if (new[] { colPostCost, }.Contains(col))
        {
            return b.IsCostLocked
                || b.HasCalculations
                || !b.CanBePriced
                || b.Quantity == 0
                || !canWritePrice;
        }
        if (new[] { colMarkupPercent, colRoundingPrecision, colRoundingAppliedTo, colRisk1Percent, colRisk2Percent }.Contains(col))
        {
            return b.IsForbidden(Project)
                || !b.CanBePriced
                || !canWritePrice;
        }
        // Post and unit prices are edited only while cost is locked, so for example a priceable
        // post with IsCostLocked false keeps its price cells read-only.
        if (col == colPostPrice)
        {
            return b.IsForbidden(Project)
                || b.Quantity == 0
                || !b.IsCostLocked//post cost cannot be ddited when unit cost is opened for editing by validatoion error - restriction known in development process
                || !b.CanBePriced
                || !canWritePrice;
        }
        if (col == colUnitPrice)
        {
            return b.IsForbidden(Project)
                || !b.IsCostLocked//post cost cannot be ddited when unit cost is opened for editing by validatoion error - restriction known in development process
                || !b.CanBePriced
                || !canWritePrice;
        }
        if (col == colIsAlternative)
        {
            return b.IsForbidden(Project)// for now. but specific unb views should be built on the same data - so data is redy for posts not to be caluclated by the project view (for ex since they have preview status in unb preview and so on)
                || !b.CanBePriced
                || !canWriteDesc
                || b.HasInvoiceRows
                || !b.AdditionId.HasValue && !Project.IsTextRedigationAllowed;
        }
        if (col == colIsOptional)
        {
            return b.IsTextLocked(Project)
                || !b.CanBePriced
                || !canWriteDesc
                || b.IsAlternative
                || b.HasInvoiceRows
                || b.IsForbidden(Project)// for now. but specific unb views should be built on the same data - so data is redy for posts not to be caluclated by the project view (for ex since they have preview status in unb preview and so on)
                || b.ExpiredRevNr.HasValue;//optional should not be allowed to cahnge, if the posts are from deleted (not revised) section of the pbb
        }
        if (col == colIsCompleted)
        {
            return !b.CanBePriced
                || !canWritePrice;
        }
        if (col == colSequenceNr1 || col == colSequenceNr2)
        {
            return b.IsTextLocked(Project) // read-only if project is locked
                || !canWriteDesc;
        }
        return
            (col == colPrognosedPercent || col == colPrognosedQuantity)
            && !b.IsMeasurementCompleted;
    }

    /// <summary>
    /// Quantity edits need a non-null post with neither text, price nor cost locked, that can be
    /// priced, and both description and price write rights.
    /// </summary>
    private bool CanEditQuantity(Budget b)
    {
        return b != null
            && !b.IsTextLocked(Project)
            && !b.IsPriceLocked
            && !b.IsCostLocked
            && b.CanBePriced
            && this.CanWriteDesc()
            && this.CanWritePrice();
    }

    /// <summary>
    /// Switches list-change notifications for both this grid's binding source and the calculations
    /// view, if one is open. Callers pass false before a batch change and true after it.
    /// </summary>
    private void RaiseChangeEventsLocal(bool raise)
    {
        RaiseChangeEventsGlobal(raise);
        _calculationsView?.RaiseChangeEventsGlobal(raise);
    }

    private void RaiseChangeEventsGlobal(bool stat)
    {
        budgetBindingSource.RaiseListChangedEvents = stat;
    }

    /// <summary>
    /// Enables toolbar and menu items from the current rights. Several items follow the read right
    /// on budget descriptions, shared through ProjectTools_CostGroups.Enabled.
    /// </summary>
    private void CheckRights()
    {
        var canDescOrPrices = CanWriteDescOrPrices();
        var canCalculation = CanWriteCalculation();
        var canPrice = CanWritePrice();

        CoverTools.Enabled = canPrice;

        gridView1.OptionsBehavior.Editable = canDescOrPrices || canCalculation;//je må tillate å opne raden om ein kalkyle er readonly for å vise at det finns kalkyler som ikkje skal endrast (komme over nokon forbudne prisar) - indikasjon ligg i visse(1.) celle
        barButtonItem7.Enabled = canDescOrPrices;//new wc post
        barButtonItem6.Enabled = this.CanWrite(Domain.Enums.Right.ProjectBudgetDescription);
        lock_description.Enabled = this.CanWriteDesc();
        fix_price.Enabled = canPrice;
        lock_budget.Enabled = canPrice;
        lock_cost.Enabled = canPrice;
        // The lock menu is enabled when at least one of its four lock actions is enabled.
        LockButton.Enabled = lock_description.Enabled || fix_price.Enabled || lock_budget.Enabled || lock_cost.Enabled;
        bool canProdRes = _command.HasReadRight(Domain.Enums.Right.ResourcesProject);
        ProjectTools_ResourceView.Enabled = canProdRes;
        bool canWriteImport = _command.HasReadRight(Domain.Enums.Right.ProjectBudgetCalculations);
        expAutosearch.Enabled = canWriteImport;
        ProjectTools_CostGroups.Enabled = _command.HasReadRight(Domain.Enums.Right.ProjectBudgetDescription);
        ProjectTools_Revision.Enabled = ProjectTools_CostGroups.Enabled;
        barWorkCodes.Enabled = ProjectTools_CostGroups.Enabled;
        btnToExcel.Enabled = ProjectTools_CostGroups.Enabled;
        bbI_PostnrPlan.Enabled = ProjectTools_CostGroups.Enabled;
        ProjectTools_Rounding.Enabled = canPrice;
        bool sellCheckRight = _command.HasReadRight(Domain.Enums.Right.ProjectBudgetPrices | Domain.Enums.Right.ProjectBudgetCalculations);
        barButtonCheckBudget.Enabled = sellCheckRight;
        // For an addition the tools menu depends only on the addition being editable. For the
        // project it is enabled when any of the tools inside it is available.
        if (_addition != null)
        {
            ProjectTools.Enabled = !this.IsReadOnlyAddition();
            barSubItem1.Enabled = !this.IsReadOnlyAddition();
            barButtonItem13.Enabled = !this.IsReadOnlyAddition() && _command.HasWriteRight(Domain.Enums.Right.ProjectAdditions);
        }
        else
        {
            ProjectTools.Enabled = canProdRes || canWriteImport || sellCheckRight || ProjectTools_CostGroups.Enabled || canPrice;
        }
    }

    /// <summary>
    /// Returns the docked view of type TView, creating it with getView and docking it on the right
    /// only when none is docked yet. Otherwise the existing view is activated, so each view type
    /// appears at most once.
    /// </summary>
    private TView OpenInRightDock<TView>(Func<TView> getView, string title)
        where TView : class, IView
    {
        TView existingView = _rightDock.View<TView>();
        if (existingView == null)
        {
            existingView = getView();
            _rightDock.Show(existingView, info =>
            {
                info.Dock = DockingStyle.Right;
                info.TabText = title;
                info.Text = title;
                info.TabsPosition = TabsPosition.Left;
                // When floated the panel is 350 pixels wide and as tall as this control.
                info.FloatSize = new System.Drawing.Size(350, Height);
            });
        }
        else
        {
            _rightDock.Activate(existingView);
        }
        return existingView;
    }

    /// <summary>
    /// Groups the post numbers of invoiced or price-locked posts under a reason text and shows them
    /// in a warning memo. A post that is both invoiced and price-locked is listed under both
    /// reasons.
    /// </summary>
    private static void ShowPriceRestrictionWarning(List<Budget> list)
    {
        var dic = new Dictionary<string, List<string>>();
        foreach (var p in list.Where(p => p.IsInvoiced || p.IsPriceLocked))
        {
            if (p.IsInvoiced)
            {
                AddPostNr(Resources.PostIsInvoiced, p.PostNr, dic);
            }
            if (p.IsPriceLocked)
            {
                AddPostNr(Resources.PriceIsLocked, p.PostNr, dic);
            }
        }
        using var warningMemo = new WarningMemo();
        warningMemo.Caption = Resources.ReviewBlockingPosts;
        warningMemo.Warning = Resources.PricesCannotChange;
        // The memo takes arrays, so each reason's list is converted before it is composed.
        warningMemo.ComposeMemo(dic.ToDictionary(c => c.Key, c => c.Value.ToArray()));
        warningMemo.Show();
    }

    /// <summary>
    /// Only shows the completed column when it is hidden, never hides it. If the post number column
    /// is visible at index 2, the completed column goes to index 3; otherwise it becomes the first
    /// column.
    /// </summary>
    private void ToggleIsCompletedColumn()
    {
        if (!colIsCompleted.Visible)
        {
            colIsCompleted.VisibleIndex = colPostNr.Visible ? colPostNr.VisibleIndex + 1 : 0;
        }
    }

    /// <summary>
    /// Pasting calculations needs an editable addition or the project, no revision selected, and a
    /// focused post that can be priced and is neither invoiced nor cost-locked. It also needs
    /// calculations on the clipboard and the right to write calculations.
    /// </summary>
    private bool CanPasteCalculations()
    {
        var focused = GetCurrentBudgetRow();
        if (!this.IsReadOnlyAddition()//tileggsdelen blir ikkje endra på lenger
            && this.CurrentRevision == null
            && focused != null
            && focused.CanBePriced
            && !focused.IsInvoiced//til no var ikkje invoiceinfo informert om i blokked
            && !focused.IsCostLocked)//nokre av postane i invoice er kostlocka
        {
            if (_calculationsView?.HasCalculationsInClipboard() ?? false)
            {
                return this.CanWriteCalculation();
            }
        }
        return false;
    }

    /// <summary>
    /// Pasting posts needs no revision selected, either an editable addition or an open,
    /// text-editable project, description write access and at least one budget on the clipboard.
    /// </summary>
    private bool CanPastePosts()
    {
        if (!this.IsReadOnlyAddition()//tileggsdelen blir ikkje endra på lenger
            && this.CurrentRevision == null
            && (_addition != null
            || Project.IsTextRedigationAllowed && !Project.IsBudgetLocked)
            && this.CanWriteDesc()
            && _command.GetClipboardBudgets()?.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Moving to another chapter has the same addition and project conditions as pasting posts. In
    /// addition, every selected post must be priceable and not invoiced.
    /// </summary>
    private bool CanMovePostToChapter()
    {
        if (!this.IsReadOnlyAddition()//tileggsdelen blir ikkje endra på lenger
            && this.CurrentRevision == null && (_addition != null || Project.IsTextRedigationAllowed && !Project.IsBudgetLocked)
            && GetSelectedBudgets().All(p => p.CanBePriced && !p.IsInvoiced))
        {
            return true;
        }
        return false;
    }

    private bool CanReadDescription()
    {
        return _addition != null || _command.HasReadRight(Domain.Enums.Right.ProjectBudgetDescription | Domain.Enums.Right.ProjectBudgetPrices);
    }

    private bool CanWriteDesc()
    {
        return this.CanWrite(Domain.Enums.Right.ProjectBudgetDescription);
    }

    private bool CanWriteDescOrPrices()
    {
        return this.CanWrite(Domain.Enums.Right.ProjectBudgetDescription | Domain.Enums.Right.ProjectBudgetPrices);
    }

    /// <summary>
    /// Deleting needs description or price write access, an addition or an open, text-editable
    /// project, and no invoiced post in the selection.
    /// </summary>
    private bool CanDeletePosts()
    {
        if (CanWriteDescOrPrices()
            && (_addition != null || Project.IsTextRedigationAllowed && !Project.IsBudgetLocked)
            && GetSelectedBudgets().All(p => !p.IsInvoiced))
        {
            return true;
        }
        return false;
    }

    private bool CanReadPrice()
    {
        return _addition != null || _command.HasReadRight(Domain.Enums.Right.ProjectBudgetPrices | Domain.Enums.Right.ProjectBudgetCalculations);
    }

    private bool CanWritePrice()
    {
        return this.CanWrite(Domain.Enums.Right.ProjectBudgetPrices | Domain.Enums.Right.ProjectBudgetCalculations);
    }
    private bool CanWriteCalculation()
    {
        return this.CanWrite(Domain.Enums.Right.ProjectBudgetCalculations);
    }

    /// <summary>
    /// In addition mode budgetRight is not consulted: writing depends only on the addition being
    /// editable and the right to write additions.
    /// </summary>
    private bool CanWrite(Right budgetRight)
    {
        return _addition == null
            ? _command.HasWriteRight(budgetRight)
            : !this.IsReadOnlyAddition() && _command.HasWriteRight(Domain.Enums.Right.ProjectAdditions);
    }

    /// <summary>
    /// An addition is read-only once a newer version of it exists or while its Id is Guid.Empty.
    /// </summary>
    private bool IsReadOnlyAddition()
    {
        return _addition != null && (_addition.HasNextVersion || _addition.Id == Guid.Empty);
    }

    /// <summary>
    /// Prefers the loaded DescriptionText, then falls back to the DescriptionPlains cache keyed by
    /// DescriptionTextId, and returns null when neither is available.
    /// </summary>
    private string GetBudgetPlain(Budget b)
    {
        if (b.DescriptionText != null)
        {
            return b.DescriptionText.Plain;
        }
        else if (b.DescriptionTextId.HasValue && this.DescriptionPlains.TryGetValue(b.DescriptionTextId.Value, out var plain))
        {
            return plain;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Turns text into a single line: each newline becomes a space and tabs and carriage returns
    /// are dropped, so "a\r\nb\tc" becomes "a bc". A null input gives an empty string.
    /// </summary>
    private static string TransformPlain(string text)
    {
        return PlainRegex().Replace(text ?? string.Empty, m => m.Value == "\n" ? " " : string.Empty);
    }

    /// <summary>
    /// Replaces the full budget list and then refilters it. The cost lock toggle mirrors the first
    /// budget's IsCostLocked, and is unchecked when the list is null or empty.
    /// </summary>
    public async Task SetAllBudgetsAsync(List<Budget> budgets)
    {
        _allBudgets = budgets;
        this.lock_cost.Checked = budgets?.FirstOrDefault()?.IsCostLocked ?? false;
        await FilterBudgetsAsync();
    }

    [GeneratedRegex("[\\t\\n\\r]")]
    private static partial Regex PlainRegex();

    /// <summary>
    /// Disposes the designer-created components before the base class cleanup, and only on an
    /// explicit dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
