/*
 * Keeps the outgoing invoice screen in step with whatever invoice and invoice item are focused in
 * the grids. Focused rows are read straight from the grid views, and the invoice and item lists
 * are filtered into binding sources. Controls are enabled, shown or relabelled from the focused
 * invoice's type, its closed state and the user's write and export rights. Docked helper views are
 * built the first time their panel is shown. The three binding sources have their list-changed
 * events switched off around loads and deletes, and `_isInRole`, set by `EnableControls`, is later
 * read by `SetPrePayments` and `SetGeneralDataControls`.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout.Utils;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Invoicing.Views.OutgoingInvoice
{
    using OutgoingInvoice = Misazo.MeldeVan.Domain.Entities.OutgoingInvoice;

    public partial class OutgoingInvoiceView
        : UserControlWithProgressBar, IOutgoingInvoiceView
    {
        /// <summary>
        /// Builds each docked helper view the first time its panel becomes active and keeps it in a
        /// field, so later activations reuse the same instance.
        /// </summary>
        private void PanelContainer1_ActiveChildChanged(
            object sender,
            DockPanelEventArgs e
        )
        {
            if (e.Panel.ActiveChild == dockPanel1)
            {
                // Initialize Post Number Editor
                if (_postnrEditor == null)
                {
                    // `DisableTree` is applied only in this creation branch, so the tree state
                    // reflects the invoice focused when the editor was first built.
                    _postnrEditor = _command.GetPostnrEditor();
                    _postnrEditor.Dock = DockStyle.Fill;
                    _postnrEditor.ReadOnly = true;
                    _postnrEditor.CreateControl();
                    _postnrEditor.ChapterSelected += EditorChapterSelected;
                    // The cast throws `InvalidCastException` if the returned editor is not a
                    // `Control`.
                    dockPanel1.ControlContainer.Controls.Add((Control)_postnrEditor);

                    var invoice = GetFocusedOutgoingInvoice();

                    if (invoice != null)
                    {
                        // Passes true only for Addition invoices: an Addition invoice gets a
                        // disabled tree, and every other type passes false.
                        _postnrEditor.DisableTree(
                            invoice.OutgoingInvoiceType == OutgoingInvoiceType.Addition
                        );
                    }
                }

                // Runs on every activation of this panel, not only the first.
                _postnrEditor.BestFit();
            }
            else if (e.Panel.ActiveChild == dockPanel2)
            {
                // The check stops the shared chat control from being added a second time when the
                // panel is reactivated.
                if (!groupNotes.Controls.Contains(_chat))
                {
                    groupNotes.Controls.Add(_chat);
                }

                if (_budgetChat == null)
                {
                    // If no item is focused, budget is null and the budget chat starts empty.
                    var budget = GetFocusedOutgoingInvoiceItem()?.Budget;

                    _budgetChat = _command.GetChatView();
                    _budgetChat.Dock = DockStyle.Fill;
                    _budgetChat.DoSaveBudget = true;

                    groupPostNotes.Controls.Add((Control)_budgetChat);

                    // The budget captured above is set only once the chat view reports it is
                    // ready.
                    _budgetChat.RunAfterViewReady(() => _budgetChat.SetBudgetAsync(budget));
                }
            }
        }

        /// <summary>
        /// Writes the chat text into the focused item's `Notes`; if no invoice or no item is
        /// focused, the text is not stored anywhere.
        /// </summary>
        private void chat1_Added(object sender, EventArgs e)
        {
            var invoice = GetFocusedOutgoingInvoice();
            var invoiceItem = GetFocusedOutgoingInvoiceItem();

            if (invoice != null && invoiceItem != null)
            {
                invoiceItem.Notes = _chat.Text;
            }
        }

        private void NavigateOrgNr()
        {
            // The contacts tab is selected first so that the field receiving focus is on the
            // visible page.
            tabControlInvoice.SelectedTabPage = tabContacts;
            _contactsView.FocusOrgNr();
        }

        private Task RefreshPostnrEditorAsync()
        {
            // Returns a completed task until the post number panel has been opened, so callers can
            // await it unconditionally.
            return _postnrEditor == null ? Task.CompletedTask : _postnrEditor.RefreshDataAsync();
        }

        private void DisableBindingEvents(bool disable)
        {
            // All three sources are switched together; callers pair true with false, as the
            // try/finally in `ReloadInvoicesAsync` does.
            bindSrcOutgoingInvoice.RaiseListChangedEvents = !disable;
            bindSrcOutgoingInvoiceItem.RaiseListChangedEvents = !disable;
            bindSrcOutgoingInvoiceSubItem.RaiseListChangedEvents = !disable;
        }

        // Methods to simplify GetCurrent access
        private OutgoingInvoice GetFocusedOutgoingInvoice()
        {
            // The `as` cast yields null when no row is focused or the row is not an
            // `OutgoingInvoice`; callers check for null.
            return OutgoingInvoiceGridView.GetRow(OutgoingInvoiceGridView.FocusedRowHandle)
                as OutgoingInvoice;
        }

        private OutgoingInvoiceItem GetFocusedOutgoingInvoiceItem()
        {
            return OutgoingInvoiceItemGridView.GetRow(OutgoingInvoiceItemGridView.FocusedRowHandle)
                as OutgoingInvoiceItem;
        }

        private void SetInvoiceMenu()
        {
            // Both regularization menu entries stay enabled only while no invoice is of type
            // Regularization. For example, [FromAllowance, Regularization] disables both, and a
            // null `Invoices` leaves both enabled.
            var regx = true;
            Invoices?.ForEach(p =>
            {
                if (p.OutgoingInvoiceType == OutgoingInvoiceType.Regularization)
                {
                    regx = false;
                }
            });

            taxedRegularItem.Enabled = regx;
            taxedClosingItem.Enabled = regx;
        }

        private void RefreshInvoiceTable()
        {
            // The grid is refreshed first, then the text bindings are rebuilt, then the
            // price-difference flags are recomputed.
            OutgoingInvoiceGridView.RefreshData();
            RefreshTextFields();
            CheckBudgetPostPrices();
        }

        private void RefreshInvoiceItemTable()
        {
            OutgoingInvoiceItemGridView.RefreshData();
        }

        private void RefreshInvoiceSubItemTable()
        {
            OutgoingInvoiceSubItemGridView.RefreshData();
        }

        public async Task ReloadDisputedBudgetsAsync()
        {
            DisputedBudgets = await _command.GetDisputedBudgetsAsync();
        }

        public async Task ReloadAdditionsAsync()
        {
            Additions = await _command.GetAdditionsAsync();
        }

        public async Task ReloadInvoicesAsync()
        {
            // Item lists are emptied before the new invoices arrive, so the item grids show
            // nothing stale while loading.
            FilteredInvoiceItems = [];
            InvoiceSubItems = [];
            Invoices = await _command.GetInvoicesAsync();
            var outgoingInvoice = GetFocusedOutgoingInvoice();

            // Events stay off while items load, and the finally block turns them back on even if
            // the load throws.
            DisableBindingEvents(true);
            try
            {
                await _command.LoadInvoiceItemsAsync(outgoingInvoice);
            }
            finally
            {
                DisableBindingEvents(false);
            }
        }

        private void CheckBudgetPostPrices()
        {
            OutgoingInvoice prev = null;

            // Walks the non-addition invoices in `SequenceNr` order and flags each one whose
            // `BudgetPostPrice` differs from the one before it. For prices 100, 100, 120 the flags
            // are false, false, true; the first invoice is always false.
            foreach (var invoice in Invoices.Where(p => !p.IsAddition).OrderBy(p => p.SequenceNr))
            {
                invoice.BudgetPostPriceDifferFromPrev =
                    prev != null && prev.BudgetPostPrice != invoice.BudgetPostPrice;

                prev = invoice;
            }
        }

        private bool CanDeleteFocusedInvoice()
        {
            var invoice = GetFocusedOutgoingInvoice();
            // Deleting needs a focused invoice that is not closed and a user who can write.
            return invoice != null && !invoice.IsClosed && CanWrite;
        }

        private async Task TryDeleteFocusedInvoiceAsync()
        {
            if (!CanDeleteFocusedInvoice())
            {
                return;
            }

            // Cache old focus items
            var index = OutgoingInvoiceItemGridView.FocusedRowHandle;

            // Nothing is changed unless the user confirms the warning.
            if (ShowYesNoWarning(Resources.DeleteInvoiceClaim))
            {
                // Tabs are compared by `Name`; if the calculations tab is showing, the first tab
                // is selected before deleting.
                if (tabControlInvoice.SelectedTabPage.Name == xtraTabCalculations.Name)
                {
                    tabControlInvoice.SelectedTabPageIndex = 0;
                }

                // Events are off during the delete, and each path below turns them back on: the
                // catch block, the success branch and the failure branch.
                DisableBindingEvents(true);
                var invoice = GetFocusedOutgoingInvoice();
                DeleteOutgoingInvoiceResult deleteResponse;
                try
                {
                    deleteResponse =
                        await WithProgressBarAsync(() => _command.DeleteOutgoingInvoiceAsync(invoice));
                }
                catch
                {
                    // A failed delete turns binding events back on, so later edits are saved.
                    DisableBindingEvents(false);
                    throw;
                }

                // On success the invoice is removed from the local list instead of reloading, and
                // an empty list also clears the item lists. Any other result reloads all data and
                // returns, skipping the focus handling below.
                if (deleteResponse.DeleteResult == InvoiceDeleteResult.Success)
                {
                    Invoices.Remove(invoice);
                    if (Invoices.Count == 0)
                    {
                        FilteredInvoiceItems = [];
                        InvoiceSubItems?.Clear();
                    }

                    SetInvoiceMenu();
                    // Events are re-enabled before the refreshes, because `RefreshTextFields`
                    // reads the flag and restores whatever state it finds.
                    DisableBindingEvents(false);
                    RefreshInvoiceTable();
                    RefreshInvoiceItemTable();
                    RefreshInvoiceSubItemTable();
                }
                else
                {
                    DisableBindingEvents(false);
                    await LoadDataAsync();
                    return;
                }

                SetButtons();
                // `FilterInvoices` replaces the invoice data source, which can move the focused
                // rows.
                FilterInvoices();

                // Get New current
                var current = OutgoingInvoiceItemGridView.FocusedRowHandle;

                // When the item grid's focused handle is the same as before the delete, the focus
                // handler is called directly with that handle as both old and new. This makes
                // dependent views load for the row now at that position; otherwise the time work
                // view drops its invoice.
                if (index == current)
                {
                    await OutgoingInvoiceGridViewFocusedRowChangedAsync(
                        OutgoingInvoiceItemGridView,
                        new FocusedRowChangedEventArgs(index, current)
                    );
                }
                else if (_timeWorkView is not null)
                {
                    _timeWorkView.OutgoingInvoice = null;
                }

                // The prognosis reloads whichever branch ran.
                await LoadPrognosisAsync();
            }
        }

        private void RefreshTextFields()
        {
            // The flag is remembered so events are turned back on at the end only if they were on
            // at entry.
            var eventsEnabled = bindSrcOutgoingInvoice.RaiseListChangedEvents;

            if (bindSrcOutgoingInvoice.RaiseListChangedEvents)
            {
                bindSrcOutgoingInvoice.RaiseListChangedEvents = false;
            }

            // Passing false re-reads the values without signalling a schema change.
            bindSrcOutgoingInvoice.ResetBindings(metadataChanged: false);

            // Each binding collection is cleared first because WinForms throws when a second
            // binding targets the same property. The prepayment total is display-only (`Never`),
            // while the remaining amount writes back on each property change.
            prepCurPeriodTxt.DataBindings.Clear();
            prepCurPeriodTxt.DataBindings.Add(
                new Binding(
                    "EditValue",
                    bindSrcOutgoingInvoice,
                    "PrepaymentTotalAmount",
                    formattingEnabled: true,
                    DataSourceUpdateMode.Never
                )
            );

            totalPrepTxt.DataBindings.Clear();
            totalPrepTxt.DataBindings.Add(
                new Binding(
                    "EditValue",
                    bindSrcOutgoingInvoice,
                    "PrepaymentRemainedAmount",
                    formattingEnabled: true,
                    DataSourceUpdateMode.OnPropertyChanged
                )
            );

            if (eventsEnabled)
            {
                bindSrcOutgoingInvoice.RaiseListChangedEvents = true;
            }
        }

        private void SetGroupsVisibility()
        {
            var invoice = GetFocusedOutgoingInvoice();

            if (invoice != null)
            {
                // Seven layout items are shown for every type except Addition; with no focused
                // invoice, their visibility is left as it was.
                var visibility = invoice.OutgoingInvoiceType != OutgoingInvoiceType.Addition;

                layoutItemDepositedOf.Visibility = visibility
                    ? LayoutVisibility.Always
                    : LayoutVisibility.Never;
                layoutItem3.Visibility = visibility
                    ? LayoutVisibility.Always
                    : LayoutVisibility.Never;
                layoutItem4.Visibility = visibility
                    ? LayoutVisibility.Always
                    : LayoutVisibility.Never;

                layoutItem10.Visibility = visibility
                    ? LayoutVisibility.Always
                    : LayoutVisibility.Never;

                layoutItem12.Visibility = visibility
                    ? LayoutVisibility.Always
                    : LayoutVisibility.Never;

                layoutItem13.Visibility = visibility
                    ? LayoutVisibility.Always
                    : LayoutVisibility.Never;

                layoutItem14.Visibility = visibility
                    ? LayoutVisibility.Always
                    : LayoutVisibility.Never;
            }
        }

        private void SetTotalTexts()
        {
            var invoice = GetFocusedOutgoingInvoice();
            if (invoice != null)
            {
                // Regularization invoices get the plain deposit label.
                if (invoice.OutgoingInvoiceType == OutgoingInvoiceType.Regularization)
                {
                    layoutItemDepositedOf.Text = Resources.Deposit;
                }
                else
                {
                    // When `DepositAmount` equals `MaxDeposit`, the label shows `BudgetPostPrice`;
                    // otherwise it shows `TotalAmount`. Either way the amount is formatted
                    // together with `DepositPeriodPercent`.
                    var amountText = invoice.DepositAmount == invoice.MaxDeposit ? invoice.BudgetPostPrice : invoice.TotalAmount;
                    layoutItemDepositedOf.Text = string.Format(
                        Resources.DepositedOf,
                        invoice.DepositPeriodPercent,
                        amountText
                    );
                }
            }
            else
            {
                // With no focused invoice, the label is set to a single space.
                layoutItemDepositedOf.Text = " ";
            }

            // Without a focused invoice, the totals bind to a fresh `OutgoingInvoice`, so the
            // fields show its default values instead of having no source.
            bindSrcTotals.DataSource = GetFocusedOutgoingInvoice() ?? new OutgoingInvoice();
        }

        private void SetActiveTabPage(short index)
        {
            // The index is applied only when the tab control exists and has pages. The autofill
            // percent is reset to 100 on every call.
            if (tabControlInvoice != null && tabControlInvoice.TabPages.Count > 0)
            {
                tabControlInvoice.SelectedTabPageIndex = index;
            }

            editAutoFillPerc.EditValue = 100m;
        }

        private void PrepareComponents()
        {
            // Prepayment fields and chat start disabled. `SetPrePayments` can re-enable the
            // prepayment fields, and the chat stays off until `EnableControls` or
            // `SetGeneralDataControls` runs.
            prepaymentTxt.Enabled = false;
            prepPeriodsTxt.Enabled = false;
            _chat.Enabled = false;

            SetButtons();
            SetPrePayments();
        }

        private void EnableControls()
        {
            // Every control here follows `CanWrite`. Because `SetButtons` also sets
            // `TakeMetadataBtn`, whichever of the two runs last decides that button.
            OutgoingInvoiceGridView.OptionsBehavior.Editable = CanWrite;
            OutgoingInvoiceItemGridView.OptionsBehavior.Editable = CanWrite;
            OutgoingInvoiceSubItemGridView.OptionsBehavior.Editable = CanWrite;

            barSubItem_NewInvoice.Enabled = CanWrite;

            _chat.Enabled = CanWrite;
            TakeMetadataBtn.Enabled = CanWrite;
            memoEdit1.Enabled = CanWrite;
            memoEdit4.Enabled = CanWrite;
            prepaymentTxt.Enabled = CanWrite;
            prepPeriodsTxt.Enabled = CanWrite;
            xtraTabPageTimer.PageEnabled = CanWrite;
            tabPageInvoicingPlan.PageEnabled = CanWrite;

            // Caches the write right that `SetPrePayments` and `SetGeneralDataControls` combine
            // with the invoice state.
            _isInRole = CanWrite;
        }

        private async Task SetNotesPostNrTextAsync()
        {
            var invoice = GetFocusedOutgoingInvoice();
            var invoiceItem = GetFocusedOutgoingInvoiceItem();

            // Notes show only when both an invoice and an item are focused; otherwise the chat is
            // emptied.
            _chat.Text = (invoice != null && invoiceItem != null) ? invoiceItem.Notes : string.Empty;

            // The budget chat exists only after its panel has been opened; when no item is focused
            // it receives a null budget.
            if (_budgetChat != null) 
                await _budgetChat.SetBudgetAsync(invoiceItem?.Budget);
        }

        private void SetPrePayments()
        {
            var invoice = GetFocusedOutgoingInvoice();

            // Prepayments are editable only on the first invoice (`SequenceNr` 1), when it is open
            // and of type FromAllowance. For example, `SequenceNr` 2 leaves both fields disabled.
            var prePaymentsEditable =
                invoice != null &&
                invoice.SequenceNr == 1 &&
                !invoice.IsClosed &&
                invoice.OutgoingInvoiceType == OutgoingInvoiceType.FromAllowance;

            prepaymentTxt.Enabled = prePaymentsEditable && _isInRole;
            prepPeriodsTxt.Enabled = prePaymentsEditable && _isInRole;
        }

        private void SetGeneralDataControls()
        {
            // Comparing to false makes a missing invoice count as closed, because null == false is
            // false.
            var isNotClosed = GetFocusedOutgoingInvoice()?.IsClosed == false;

            _chat.Enabled = _isInRole && isNotClosed;

            // The prepayment fields and memo read-only states are updated only while the General
            // Data tab is selected.
            if (tabControlInvoice.SelectedTabPage.Name == xtraTabPageGeneralData.Name)
            {
                SetPrePayments();
                memoEdit1.ReadOnly = !isNotClosed;
                memoEdit4.ReadOnly = !isNotClosed;
            }
        }

        private void SetButtons()
        {
            var invoice = GetFocusedOutgoingInvoice();
            var isNotAddition =
                invoice != null && invoice.OutgoingInvoiceType != OutgoingInvoiceType.Addition;

            // Export needs a focused non-Addition invoice together with `CanExport`.
            barButtonItem5.Enabled = isNotAddition && CanExport;

            var notClosed = invoice != null && !invoice.IsClosed;

            // The chained assignments give the autofill and measurement controls one shared
            // enabled state: a focused invoice that is not closed.
            btnAutoFill.Enabled = editAutoFillPerc.Enabled = notClosed;
            TakeMetadataBtn.Enabled = notClosed;
            btnUpdMeasQuant.Enabled =
                btnInvoiceMeasurements.Enabled =
                dateMeasurements.Enabled =
                    notClosed;
        }

        private void SetColumnsVisibility()
        {
            var invoice = GetFocusedOutgoingInvoice();
            if (invoice is not null)
            {
                // FromAllowance hides the addition column and sorts by post number. Addition shows
                // it and replaces the sort with addition id, then post number. Other types leave
                // the columns unchanged.
                if (invoice.OutgoingInvoiceType == OutgoingInvoiceType.FromAllowance)
                {
                    colAdditionID.Visible = false;
                    colCorrectedQuantity.Visible = true;
                    colPostNr.SortIndex = 0;
                }
                else if (invoice.OutgoingInvoiceType == OutgoingInvoiceType.Addition)
                {
                    colCorrectedQuantity.Visible = true;
                    colAdditionID.Visible = true;
                    OutgoingInvoiceItemGridView.SortInfo.ClearAndAddRange(
                        new GridColumnSortInfo(colAdditionID, DevExpress.Data.ColumnSortOrder.Ascending),
                        new GridColumnSortInfo(colPostNr, DevExpress.Data.ColumnSortOrder.Ascending));
                }
            }
        }

        private void FilterInvoices()
        {
            // With neither export toggle down, every invoice is kept. `ToList` gives the binding
            // source its own list, so removing from `_invoices` later needs another call here.
            var invoices = _invoices.AsEnumerable();

            if (btnExported.Down)
            {
                invoices = invoices.Where(p => p.VismaExportDate.HasValue);
            }
            else if (btnNotExported.Down)
            {
                invoices = invoices.Where(p => !p.VismaExportDate.HasValue);
            }

            bindSrcOutgoingInvoice.DataSource = invoices.ToList();
        }

        public Task RefreshTimeworkAsync()
        {
            // Completes immediately while the time work view has not been created.
            return _timeWorkView == null
                ? Task.CompletedTask
                : _timeWorkView.RaiseFilterChangedAsync();
        }

        private void FilterInvoiceItems()
        {
            var invoice = GetFocusedOutgoingInvoice();
            var invoiceItems = AllInvoiceItems.AsEnumerable();

            // For a non-addition invoice, the chapter marked as without chapter keeps only items
            // with no chapter id. A chapter with children keeps items whose chapter id is among
            // them; for children [A, B], an item in B stays and one with no chapter drops out.
            // Otherwise no chapter filter applies.
            if (invoice != null && !invoice.IsAddition)
            {
                if (SelectedChapter.ChapterId == PostnrChapter.WithoutChapterId)
                {
                    invoiceItems = invoiceItems.Where(p => !p.Budget.PostnrChapterId.HasValue);
                }
                else if (SelectedChapter.Children is { Length: > 0 })
                {
                    invoiceItems = invoiceItems.Where(p =>
                        p.Budget.PostnrChapterId.HasValue
                        && SelectedChapter.Children.Contains(p.Budget.PostnrChapterId.Value)
                    );
                }
            }
            else if (_selectedAdditionId.HasValue)
            {
                invoiceItems = invoiceItems.Where(p => p.Budget.AdditionId == _selectedAdditionId);
            }

            if (btnViewDisputed.Down)
            {
                invoiceItems = invoiceItems.Where(p => IsPostDisputed(p.BudgetId));
            }

            // The disputed filter and the completion filter stack on top of the chapter or
            // addition filter.
            if (btnCompleted.Down)
            {
                invoiceItems = invoiceItems.Where(p => p.Completed.HasValue);
            }
            else if (btnNotCompleted.Down)
            {
                invoiceItems = invoiceItems.Where(p => !p.Completed.HasValue);
            }

            // The source is cleared before the new filtered list is assigned.
            bindSrcOutgoingInvoiceItem.Clear();
            bindSrcOutgoingInvoiceItem.DataSource = invoiceItems.ToList();
        }

        private void SelectRow(Guid invoiceId)
        {
            // Forces the "all" export filter so the target invoice is in the list before it is
            // located by `Id`.
            btnAll.Down = true;
            FilterInvoices();
            OutgoingInvoiceGridView.ClearSelection();
            RefreshInvoiceTable();

            OutgoingInvoiceGridView.FocusedRowHandle = OutgoingInvoiceGridView.LocateByValue(
                nameof(OutgoingInvoice.Id),
                invoiceId
            );
        }

        private bool IsPostDisputed(Guid budgetId)
        {
            // Uses the binding source's current invoice rather than the grid's focused row.
            var invoice = bindSrcOutgoingInvoice.Current as OutgoingInvoice;
            // A disputed entry with a null value counts only when the current invoice is the last
            // one; a value counts when it is at most the invoice's `SequenceNr`. For example,
            // value 2 makes the post disputed on invoice 3 but not on invoice 1.
            return invoice != null
                && _disputedBudgets.Any(w =>
                    w.Key == budgetId
                    && ((!w.Value.HasValue && invoice.IsLast(Invoices))
                        || w.Value <= invoice.SequenceNr)
                );
        }

        private void ToggleIsCompletedColumn()
        {
            if (!colIsCompleted.Visible)
            {
                // Only a hidden column is placed, right after the post number column or first if
                // that column is hidden; setting `VisibleIndex` also makes it visible.
                colIsCompleted.VisibleIndex = colPostNr.Visible
                    ? colPostNr.VisibleIndex + 1
                    : 0;
            }
        }

        public Task LoadPrognosisAsync()
        {
            return _prognosisView == null
                ? Task.CompletedTask
                : _prognosisView.LoadPrognosisAsync(SelectedChapter);
        }

        private Task ToggleContactsViewAsync(bool? fromAddition = null)
        {
            var invoice = GetFocusedOutgoingInvoice();
            // An explicit argument overrides the invoice's `CustomerFromAddition`, and with
            // neither available the default is false.
            var showAdditionalCustomers = fromAddition ?? invoice?.CustomerFromAddition ?? false;

            layoutItemCustomerFrom.Visibility =
                invoice is { OutgoingInvoiceType: OutgoingInvoiceType.Addition }
                    ? LayoutVisibility.Always
                    : LayoutVisibility.Never;
            // The contacts view receives the invoice's addition ids when additional customers are
            // shown, and null otherwise.
            return _contactsView == null
                ? Task.CompletedTask
                : _contactsView.SetAdditionsAsync(showAdditionalCustomers ? invoice?.AdditionIds : null);
        }
    }
}
