/*
 * Drives the outgoing-invoice screen: a master grid of invoices with an "Addition" detail level,
 * an item grid and a sub-item grid, each fed by a binding source. ViewReadyAsync runs once. It
 * reads access rights and helpers from _command, hosts the time-work and invoicing-plan views in
 * tabs, attaches grid and binding-source handlers, loads data under a progress bar, and only then
 * applies layouts, row icons and buttons. Edits that reach the binding sources are saved through
 * _command between DisableBindingEvents(true) and a DisableBindingEvents(false) in a finally
 * block, so a failing call still turns events back on. Focusing an invoice loads its items, and
 * focusing an addition detail row narrows them through _selectedAdditionId.
 */
using System.ComponentModel;
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraTab;
using System.Reactive.Linq;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Connected;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Images.Properties;
using Misazo.MeldeVan.Infrastructure;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Messaging;
using Misazo.MeldeVan.Module.Views.Budgeting;
using Misazo.MeldeVan.Module.Views.Chat;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.Shared;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Invoicing.Views.OutgoingInvoice;

using OutgoingInvoice = Misazo.MeldeVan.Domain.Entities.OutgoingInvoice;

public partial class OutgoingInvoiceView : UserControlWithProgressBar, IOutgoingInvoiceView
{
    #region Template

    /// <summary>
    /// Order matters here. Handlers and hosted views are in place before LoadDataAsync fills the
    /// lists, and CheckBudgetPostPrices, layouts, indicator icons and SetButtons run only after the
    /// data exists.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
        CanWrite = await _command.HasWriteAccessAsync();
        CanExport = await _command.HasProjectExportAccessAsync();

        _budgetComparer = await _command.GetBudgetComparerAsync();
        _chat.Added += chat1_Added;
        _chat.MessagePrefix = _command.GetMessagePrefix;
        InvoiceTypeList = OutgoingInvoiceType.Progress.ToListItem(false);

        _timeWorkView = _command.GetTimeWorkView();
        // The ! only silences the nullable warning, so GetTimeWorkView must return a view; a null
        // would throw at this assignment.
        _timeWorkView!.IsOutgoingInvoiceView = true;
        _timeWorkView.Dock = DockStyle.Fill;
        // Both hosted views are cast to Control, so the objects _command returns must derive from
        // Control or the cast throws InvalidCastException.
        xtraTabPageTimer.Controls.Add((Control)_timeWorkView);
        xtraTabPageTimer.PageEnabled = true;

        _invoicingPlanView = _command.GetInvoicingPlanView();
        _invoicingPlanView.Dock = DockStyle.Fill;
        tabPageInvoicingPlan.Controls.Add((Control)_invoicingPlanView);
        tabPageInvoicingPlan.PageEnabled = true;

        OutgoingInvoiceGridView.ShowingEditor += OutgoingInvoiceGridViewShowingEditor;
        OutgoingInvoiceGridView.CustomDrawCell += OutgoingInvoiceGridViewCustomDrawCell;
        OutgoingInvoiceGridView.CustomUnboundColumnData += OutgoingInvoiceGridViewCustomUnboundColumnData;

        // Observable sequence for Delete from key down
        var keyDownObservable = Observable
            .FromEventPattern<KeyEventHandler, KeyEventArgs>(
                h => OutgoingInvoiceGridView.KeyDown += h,
                h => OutgoingInvoiceGridView.KeyDown -= h)
            .Where(c => c.EventArgs.KeyCode == Keys.Delete)
            .Select(c => c as object);

        // Observable sequence for Delete from menu
        var menuItemObservable = Observable
            .FromEventPattern(
                h => DeleteMenuItem += h,
                h => DeleteMenuItem -= h)
            .Select(c => c as object);

        // Merge both and apply debounce of 750ms
        //Debounce: [0_1_g__2|]: Only emit when value g didn't come through 750ms
        //Result: [____g__2|]
        keyDownObservable
            .Merge(menuItemObservable)
            .Throttle(TimeSpan.FromMilliseconds(750))
            .ObserveOn(SynchronizationContext.Current!)
            .SubscribeTask(TryDeleteFocusedInvoiceAsync)
            .DisposeWhen(this);

        // Lets one click on the completed check box both focus the cell and toggle it (see
        // OutgoingInvoiceItemGridView_MouseDown).
        OutgoingInvoiceItemGridView.MouseDown += OutgoingInvoiceItemGridView_MouseDown;
        OutgoingInvoiceItemGridView.ShowingEditor += OutgoingInvoiceItemGridViewShowingEditor;
        OutgoingInvoiceItemGridView.CustomDrawCell += OutgoingInvoiceItemGridViewCustomDrawCell;

        OutgoingInvoiceSubItemGridView.ShowingEditor += OutgoingInvoiceSubItemGridViewShowingEditor;
        OutgoingInvoiceSubItemGridView.CustomDrawCell += OutgoingInvoiceSubItemGridViewCustomDrawCell;

        // The three binding-source handlers attached below are the path by which grid edits become
        // saves; the focus handlers load and filter the item data.
        OutgoingInvoiceGridView.OnAsyncFocusedRowChanged(OutgoingInvoiceGridViewFocusedRowChangedAsync);
        OutgoingInvoiceItemGridView.OnAsyncCustomUnboundColumnData(OutgoingInvoiceItemGridViewCustomUnboundColumnDataAsync);
        OutgoingInvoiceItemGridView.OnAsyncFocusedRowObjectChanged(OutgoingInvoiceItemGridView_FocusedRowObjectChangedAsync);
        bindSrcOutgoingInvoice.OnAsyncListChanged(bindingSource_OutgoingInvoice_ListChangedAsync);
        bindSrcOutgoingInvoiceItem.OnAsyncListChanged(bindingSource_OutgoingInvoiceItem_ListChangedAsync);
        bindSrcOutgoingInvoiceSubItem.OnAsyncListChanged(bindingSource_OutgoingInvoiceSubItem_ListChangedAsync);

        tabControlInvoice.OnAsyncSelectedPageChanged(tabControlInvoice_SelectedPageChangedAsync);

        // Each custom report from the menu runs inside WithProgressBarAsync, so it shows the same
        // progress bar as the initial load.
        barButtonItem1.AddCustomReportsMenu(await _command.GetCustomReportsAsync(), null, t => WithProgressBarAsync(t));

        // Bindings added to totalPrepTxt without an explicit mode write to the source on every
        // property change instead of waiting for validation.
        totalPrepTxt.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

        // Load data
        await WithProgressBarAsync(async () =>
        {
            // Loading and the Visma export check share one progress-bar scope, so the bar stays up
            // until both have finished.
            await LoadDataAsync();
            await EnableExportToVismaAsync();
        });

        CheckBudgetPostPrices();
        PrepareComponents();
        EnableControls();
        _layoutManager.ApplyLayout(OutgoingInvoiceSubItemGridView, null);
        _layoutManager.ApplyLayout(OutgoingInvoiceGridView, null);

        // The invoice grid flags only rows where BudgetPostPriceDifferFromPrev is true, not null
        // or false. The item grid flags rows whose BudgetId IsPostDisputed reports as disputed,
        // which depends on DisputedBudgets loaded in LoadDataAsync.
        OutgoingInvoiceGridView.ApplyIconForRowIndicator<Domain.Entities.OutgoingInvoice>(row =>
            row.BudgetPostPriceDifferFromPrev == true ? Resources.warning_16x16 : null);
        OutgoingInvoiceItemGridView.ApplyIconForRowIndicator<Domain.Entities.OutgoingInvoiceItem>(row =>
            IsPostDisputed(row.BudgetId) ? Resources.warning_16x16 : null);
        SetButtons();
        dockManager1.ForceInitialize();
    }

    /// <summary>
    /// A reload refreshes only the sub items and the postnr editor; the invoice list and reference
    /// data are not fetched again.
    /// </summary>
    public override async Task ReloadAsync()
    {
        await ShowInvoiceSubItemsAsync();
        await RefreshPostnrEditorAsync();
    }

    /// <summary>
    /// Reference data is fetched first because the company column reads Additions and
    /// ProjectCustomerName. Invoices is assigned last, just before SetInvoiceMenu builds the menu
    /// from it.
    /// </summary>
    private async Task LoadDataAsync()
    {
        DisputedBudgets = await _command.GetDisputedBudgetsAsync();
        ProjectCustomerName = await _command.GetProjectCustomerNameAsync();
        Additions = await _command.GetAdditionsAsync();

        // The item lists start as empty lists rather than null and stay empty until an invoice
        // gets focus.
        FilteredInvoiceItems = new List<OutgoingInvoiceItem>();
        InvoiceSubItems = new List<OutgoingInvoiceSubItem>();

        Invoices = await _command.GetInvoicesAsync();
        SetInvoiceMenu();
    }

    /// <summary>
    /// A newly added invoice becomes the current row. A changed row saves bs.Current, the focused
    /// invoice, rather than the row at e.NewIndex.
    /// </summary>
    private async Task bindingSource_OutgoingInvoice_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        var bs = (BindingSource)sender;
        switch (e.ListChangedType)
        {
            case ListChangedType.ItemAdded:
                bs.Position = e.NewIndex;
                break;
            case ListChangedType.ItemChanged:
                if (bs.Current is OutgoingInvoice invoice)
                    await SaveOutgoingInvoiceAsync(invoice);
                break;
        }
    }

    private async Task bindingSource_OutgoingInvoiceItem_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        var bs = (BindingSource)sender;
        switch (e.ListChangedType)
        {
            case ListChangedType.ItemAdded:
                bs.Position = e.NewIndex;
                break;
            case ListChangedType.ItemChanged:
                // e.NewIndex is used as an index into FilteredInvoiceItems, so the binding source
                // must list exactly that collection in the same order.
                var invoiceItem = FilteredInvoiceItems[e.NewIndex];
                DisableBindingEvents(true);
                var invoice = GetFocusedOutgoingInvoice();
                try
                {
                    // Only a Success result replaces InvoiceSubItems with the saved item's sub
                    // items, refreshes both tables and reloads the prognosis. Any other result
                    // leaves the grids as they were.
                    if (await _command.SaveOutgoingInvoiceItemAsync(invoice, invoiceItem) == InvoiceStoreResult.Success)
                    {
                        InvoiceSubItems = invoiceItem.OutgoingInvoiceSubItem;
                        RefreshInvoiceTable();
                        RefreshInvoiceItemTable();
                        await LoadPrognosisAsync();
                    }
                }
                finally
                {
                    DisableBindingEvents(false);
                }
                // This runs after events are back on and whatever the save result was, so an
                // expanded addition row is rebound even when nothing was stored.
                RebindExpandedAdditions();
                break;
        }
    }

    private async Task bindingSource_OutgoingInvoiceSubItem_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        var bs = (BindingSource)sender;
        switch (e.ListChangedType)
        {
            case ListChangedType.ItemAdded:
                bs.Position = e.NewIndex;
                break;
            case ListChangedType.ItemChanged:
                // Mirrors the item handler, with two differences: InvoiceSubItems is kept as it is
                // and the prognosis is not reloaded.
                var invoiceSubItem = InvoiceSubItems[e.NewIndex];
                DisableBindingEvents(true);
                var outgoingInvoice = GetFocusedOutgoingInvoice();
                var outgoingInvoiceItem = GetFocusedOutgoingInvoiceItem();
                try
                {
                    // The ! assumes an item is focused whenever a sub item changes, which holds
                    // because sub items are shown for the focused item.
                    if (await _command.SaveOutgoingInvoiceSubItemAsync(outgoingInvoice, outgoingInvoiceItem!, invoiceSubItem) == InvoiceStoreResult.Success)
                    {
                        RefreshInvoiceTable();
                        RefreshInvoiceItemTable();
                    }
                }
                finally
                {
                    DisableBindingEvents(false);
                }
                RebindExpandedAdditions();
                break;
        }
    }

    /// <summary>
    /// Saving an item, a sub item, an auto-fill, invoicing the measurements or taking the percent
    /// from the metadata can change the addition totals, so an expanded detail row is rebound to
    /// the invoice's current addition list; a collapsed row gets its list again in
    /// MasterRowGetChildList when it is next expanded.
    /// </summary>
    private void RebindExpandedAdditions()
    {
        // Only the focused master row is checked, so an expanded row that is not focused keeps its
        // earlier list until it is collapsed and expanded again.
        if (OutgoingInvoiceGridView.GetMasterRowExpanded(OutgoingInvoiceGridView.FocusedRowHandle))
            bindSrcInvoiceAddition.DataSource = GetFocusedOutgoingInvoice()?.AdditionList;
    }

    #endregion Template

    /// <summary>
    /// The chapter is stored even with no invoice focused, so a later focus change can still use
    /// it. Filtering runs only when an invoice is focused, and the prognosis view is optional.
    /// </summary>
    private void EditorChapterSelected(object? sender, ChapterSelectedArgs args)
    {
        SelectedChapter = new SelectedChapterArgs(args.ChapterId!, args.Children);
        if (GetFocusedOutgoingInvoice() != null)
        {
            FilterInvoiceItems();
            _prognosisView?.FilterPrognosis(SelectedChapter);
        }
    }

    /// <summary>
    /// Fills the unbound company column. When CustomerFromAddition is set, Additions is searched in
    /// its own order for the first addition whose Id is in row.AdditionIds and whose InvoiceAddress
    /// is not empty. For AdditionIds [3, 7], where 3 has no address and 7 has one, the cell shows
    /// 7's customer; with no match FirstOrDefault gives null. Otherwise the project customer is
    /// shown.
    /// </summary>
    private void OutgoingInvoiceGridViewCustomUnboundColumnData(object? sender, CustomColumnDataEventArgs e)
    {
        if (e.IsGetData && e.Column == colCompany)
        {
            if (e.Row is OutgoingInvoice row)
            {
                e.Value = row.CustomerFromAddition ? Additions.Where(p => row.AdditionIds.Contains(p.Id)
                    && !string.IsNullOrEmpty(p.InvoiceAddress)).Select(c => c.CustomerName).FirstOrDefault() : ProjectCustomerName;
            }
        }
    }

    /// <summary>
    /// The addition selection is cleared first because the new invoice may not contain it. Items
    /// are loaded only for a non-null invoice, while the general controls, totals, notes and
    /// contacts refresh even when focus leaves all rows.
    /// </summary>
    private async Task OutgoingInvoiceGridViewFocusedRowChangedAsync(object? sender, FocusedRowChangedEventArgs e)
    {
        _selectedAdditionId = null;
        OutgoingInvoice? invoice = GetFocusedOutgoingInvoice();
        if (invoice is not null)
        {
            // The postnr tree is disabled for Medok invoices and enabled for every other type.
            _postnrEditor?.DisableTree(invoice.OutgoingInvoiceType == OutgoingInvoiceType.Medok);
            _prognosisView?.SetAdditionKeys(invoice.AdditionIds);

            DisableBindingEvents(true);
            try
            {
                await _command.LoadInvoiceItemsAsync(invoice);
            }
            finally
            {
                DisableBindingEvents(false);
            }
            FilteredInvoiceItems = invoice.OutgoingInvoiceItem;
            SetButtons();
        }
        SetGeneralDataControls();
        SetGroupsVisibility();
        SetColumnsVisibility();
        SetTotalTexts();
        await SetNotesPostNrTextAsync();
        await ToggleContactsViewAsync();

        if (_timeWorkView is not null)
            _timeWorkView.OutgoingInvoice = invoice;

        // Documents load only when both document views exist; with no focused invoice the calls
        // receive null.
        if (_documentsView is not null && _iiDocumentsView is not null)
        {
            await _documentsView.LoadDocumentsAsync(invoice?.Id);
            await _iiDocumentsView.LoadDocumentsAsync(invoice?.AdditionIds);
        }

        // The && short-circuits, so HasProductionPlanAsync is awaited only for an open invoice.
        // The plan button and date are disabled for null or closed invoices and for those without
        // a production plan.
        btnInvoicePlan.Enabled = datePlan.Enabled = invoice is { IsClosed: false }
                    && await _command.HasProductionPlanAsync(invoice.Id);
    }

    /// <summary>
    /// Editing rules: the invoice number stays editable until VismaExportDate is set. Other columns
    /// are editable only on the last invoice (IsLast(Invoices)), and once that invoice is closed
    /// only colIsClosed stays open. For example, on a closed last invoice colIsClosed gives Cancel
    /// = !true || false = false, so it can be reopened, while any other column gives true.
    /// </summary>
    private void OutgoingInvoiceGridViewShowingEditor(object? sender, CancelEventArgs e)
    {
        var outgoingInvoice = GetFocusedOutgoingInvoice();
        if (outgoingInvoice is not null)
        {
            e.Cancel = OutgoingInvoiceGridView.FocusedColumn == colInvoiceNr
                ? outgoingInvoice.VismaExportDate is not null
                : !outgoingInvoice.IsLast(Invoices) || (OutgoingInvoiceGridView.FocusedColumn
                   != colIsClosed && outgoingInvoice.IsClosed);
        }
    }

    /// <summary>
    /// Greys exported invoice numbers and the cells of closed invoices, leaving the IsClosed box of
    /// the last invoice ungreyed. An open invoice that is not last is not greyed, although
    /// ShowingEditor still locks it. The focused row's blue then overrides any grey.
    /// </summary>
    private void OutgoingInvoiceGridViewCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        if (OutgoingInvoiceGridView.GetRow(e.RowHandle) is OutgoingInvoice invoice)
        {
            if (e.Column == colInvoiceNr && invoice.VismaExportDate is not null
                || e.Column != colInvoiceNr && invoice.IsClosed && (e.Column != colIsClosed || !invoice.IsLast(Invoices)))
            {
                e.Appearance.BackColor = Color.WhiteSmoke;
                e.Appearance.ForeColor = Color.Black;
            }
        }
        if (e.RowHandle == OutgoingInvoiceGridView.FocusedRowHandle)
        {
            e.Appearance.BackColor = Color.RoyalBlue;
            e.Appearance.ForeColor = Color.White;
        }

        // Removes the expand button from the first visible cell of rows that MasterRowEmpty
        // reports as empty.
        if (e.Column.VisibleIndex == 0 && OutgoingInvoiceGridView.IsMasterRowEmpty(e.RowHandle))
        {
            if (e.Cell is GridCellInfo cell && !cell.CellButtonRect.IsEmpty)
                cell.CellButtonRect = Rectangle.Empty;
        }
    }

    /// <summary>
    /// Writes IsClosed straight to the focused invoice and passes it on to the time-work view. The
    /// row is then redrawn so the closed greying applies, and buttons and general data are
    /// recomputed.
    /// </summary>
    private void RepositoryChkIsClosed_EditValueChanged(object sender, EventArgs e)
    {
        if (OutgoingInvoiceGridView.GetRow(OutgoingInvoiceGridView.FocusedRowHandle) is OutgoingInvoice focusedInvoice)
        {
            focusedInvoice.IsClosed = ((CheckEdit)sender).Checked;

            if (_timeWorkView is not null)
                _timeWorkView.OutgoingInvoice = focusedInvoice;

            OutgoingInvoiceGridView.RefreshRow(OutgoingInvoiceGridView.FocusedRowHandle);
            SetButtons();
            SetGeneralDataControls();
        }
    }

    /// <summary>
    /// An addition stays selected only while the addition detail view has focus. Focusing any other
    /// view clears it, so the items are filtered again with no addition selected.
    /// </summary>
    private void GridControl_OutgoingInvoice_FocusedViewChanged(object sender, ViewFocusEventArgs e)
    {
        _selectedAdditionId = null;
        if (e.View?.Name == grdvAddition.Name)
        {
            var focusedAddition = (e.View as ColumnView)?.GetFocusedRow() as InvoiceAddition;
            _selectedAdditionId = focusedAddition?.AdditionId;
        }
        FilterInvoiceItems();
    }

    #region MasterDetail View

    private void OutgoingInvoiceGridView_MasterRowGetRelationCount(object? sender, MasterRowGetRelationCountEventArgs e)
    {
        // Every invoice row declares exactly one relation, named "Addition", whatever its type;
        // whether it has content is decided in MasterRowEmpty.
        e.RelationCount = 1;
    }

    private void OutgoingInvoiceGridView_MasterRowGetRelationName(object? sender, MasterRowGetRelationNameEventArgs e)
    {
        e.RelationName = "Addition";
    }

    private void OutgoingInvoiceGridView_MasterRowEmpty(object? sender, MasterRowEmptyEventArgs e)
    {
        if (OutgoingInvoiceGridView.GetRow(e.RowHandle) is OutgoingInvoice invoice)
        {
            // Invoices with zero or one addition id count as empty, so only invoices combining two
            // or more additions can be expanded.
            e.IsEmpty = invoice.AdditionIds.Length < 2;
        }
    }

    private void OutgoingInvoiceGridView_MasterRowGetChildList(object? sender, MasterRowGetChildListEventArgs e)
    {
        // All expanded rows share bindSrcInvoiceAddition, and it is given a ToList snapshot of the
        // addition list. Invoices where IsAddition is false get no child list.
        if (OutgoingInvoiceGridView.GetRow(e.RowHandle) is OutgoingInvoice invoice && invoice.IsAddition)
        {
            bindSrcInvoiceAddition.DataSource = invoice.AdditionList.ToList();
            e.ChildList = bindSrcInvoiceAddition;
        }
    }

    /// <summary>
    /// Needed to filter the item data according to the additional invoice selected
    /// </summary>
    private void GrdvAddition_FocusedRowChanged(object? sender, FocusedRowChangedEventArgs e)
    {
        var item = e;
        // Negative handles and refocusing the same row are ignored, and so is the first focus into
        // the view (PrevFocusedRowHandle < 0). That first focus is covered by
        // GridControl_OutgoingInvoice_FocusedViewChanged.
        if (item.PrevFocusedRowHandle < 0 || item.FocusedRowHandle < 0 || item.FocusedRowHandle == item.PrevFocusedRowHandle)
            return;
        var focusedAddition = (sender as DevExpress.XtraGrid.Views.Grid.GridView)?.GetRow(e.FocusedRowHandle) as InvoiceAddition;
        _selectedAdditionId = focusedAddition?.AdditionId;
        FilterInvoiceItems();
    }

    #endregion MasterDetail View

    private void OutgoingInvoiceItemGridView_MouseDown(object sender, MouseEventArgs e)
    {
        // A click on the completed column focuses that cell, opens the editor and toggles the
        // check box in one step; clicks in other columns are left to the grid.
        var hit = OutgoingInvoiceItemGridView.CalcHitInfo(e.Location);

        if (hit.InRowCell && hit.Column == colIsCompleted)
        {
            // Changes the focus to the target cell and triggers Edit mode
            OutgoingInvoiceItemGridView.FocusedRowHandle = hit.RowHandle;
            OutgoingInvoiceItemGridView.FocusedColumn = hit.Column;

            OutgoingInvoiceItemGridView.ShowEditor();

            if (OutgoingInvoiceItemGridView.ActiveEditor is CheckEdit checkEdit)
            {
                checkEdit.Toggle();
            }
        }
    }

    /// <summary>
    /// colHasNotes is true when the item or its budget has notes. colIsCompleted is derived from
    /// Completed being non-null, so setting it does not write to the row; it calls
    /// UpdateIsCompletedAsync for a one-item collection instead, and a value that is not a bool is
    /// ignored.
    /// </summary>
    private async Task OutgoingInvoiceItemGridViewCustomUnboundColumnDataAsync(object? sender, CustomColumnDataEventArgs e)
    {
        if (e.Row is OutgoingInvoiceItem row)
        {
            if (e.IsGetData)
            {
                if (e.Column == colHasNotes)
                    e.Value = !string.IsNullOrEmpty(row.Notes) || !string.IsNullOrEmpty(row.Budget?.Notes);
                else if (e.Column == colIsCompleted)
                    e.Value = row.Completed != null;
            }
            else if (e.IsSetData && e.Column == colIsCompleted)
            {
                DisableBindingEvents(true);
                try
                {
                    if (e.Value is bool isChecked)
                    {
                        await _command.UpdateIsCompletedAsync([row], isChecked);
                    }
                }
                finally
                {
                    DisableBindingEvents(false);
                }
            }
        }
    }
}
