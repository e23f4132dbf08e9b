/*
 * Shows timework rows in a grid filtered by a date range, selected fee codes and, in invoice mode,
 * an outgoing invoice, while an ITimeWorkViewCommand does the loading, saving and printing. The
 * command reads the filters and pushes lists in through the public properties, which read and
 * write the binding sources directly. ViewReadyAsync loads the data first and only then hooks the
 * list-change handlers, so later edits save rows and resets of the invoice or additions re-run the
 * filter. Disposal turns off list events, clears the sources and detaches the grid handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.TimeWork;

[Localization("c1b6adf0-ac44-4e8a-95c3-57f1bc5db562")]
public partial class TimeWorkView : UserControlWithProgressBar, ITimeWorkView
{
    private readonly ILayoutManager _layoutManager;
    private ITimeWorkViewCommand _command;

    /// <summary>
    /// Replaces the command passed to the constructor; every handler calls whichever command was
    /// set last.
    /// </summary>
    public void WithCommand(ITimeWorkViewCommand command) => _command = command;

    public List<FeeCode> Feecodes
    {
        get => bindingSource_FeeCode.DataSource as List<FeeCode>;
        set => bindingSource_FeeCode.DataSource = value;
    }
    /// <summary>
    /// Null when the timework source has no current item.
    /// </summary>
    private Timework CurrentTimework => bindSrcTimework.Current as Timework;

    public List<Timework> Timeworks
    {
        get => bindSrcTimework.DataSource as List<Timework>;
        set => bindSrcTimework.DataSource = value;
    }
    /// <summary>
    /// EditValue must be null or a DateTime; any other value makes this cast throw.
    /// </summary>
    public DateTime? DateFrom => (DateTime?)editDateFrom.EditValue;
    public DateTime? DateTo => (DateTime?)editDateTo.EditValue;

    public bool IsOutgoingInvoiceView { get; set; }

    public List<CostGroup> CostGroups
    {
        set => bindSrcCostGroup.DataSource = value;
    }

    public List<Addition> Additions
    {
        // Direct cast: a non-List data source throws here, while null passes through as null.
        get => (List<Addition>)bindSrcAddition.DataSource;
        set => bindSrcAddition.DataSource = value;
    }

    public OutgoingInvoice OutgoingInvoice
    {
        get => bindSrcOutgoingInvoice.DataSource as OutgoingInvoice;
        set => bindSrcOutgoingInvoice.DataSource = value;
    }

    public bool ShowOnlyInvoiceAdditions => barCheckOnlyInvoice.Checked;

    public TimeWorkView(ITimeWorkViewCommand command, ILayoutManager layoutManager)
    {
        _command = command;
        _layoutManager = layoutManager;

        InitializeComponent();

        // Registered after InitializeComponent, because the bar items exist only from then on.
        btnPrint.OnAsyncItemClick(btnPrint_ItemClickAsync);
        editDateFrom.OnAsyncEditValueChanged(editDateFrom_EditValueChangedAsync);
        editDateTo.OnAsyncEditValueChanged(editDateTo_EditValueChangedAsync);
        barCheckOnlyInvoice.OnAsyncCheckedChanged(barCheckOnlyInvoice_CheckedChangedAsync);
    }

    protected override async Task ViewReadyAsync()
    {
        // The handlers below are hooked only after this, so the lists filled while loading never
        // trigger saves or extra filter runs.
        await WithProgressBarAsync(async () =>
        {
            await _command.ViewReadyAsync();
            await _command.FilterChangedAsync();
        }, overlay: false);

        bindSrcTimework.OnAsyncListChanged(bindSrcTimework_ListChangedAsync);
        bindSrcOutgoingInvoice.OnAsyncListChanged(bindSrcOutgoingInvoice_ListChangedAsync);

        gridViewFeeCode.OnAsyncMouseUp(gridViewFeeCode_MouseUpAsync);

        // Outside invoice mode the only-invoice check is hidden and a reset of the additions list
        // re-runs the filter; in invoice mode additions changes are ignored.
        if (!IsOutgoingInvoiceView)
        {
            bindSrcAddition.OnAsyncListChanged(bindSrcAddition_ListChangedAsync);
            barCheckOnlyInvoice.Visibility = BarItemVisibility.Never;
        }

        _layoutManager.ApplyLayout(grdvTimework);
        Disposed += OnDisposed;
    }

    public override Task ReloadAsync() => _command.FilterChangedAsync();

    private async Task gridViewFeeCode_MouseUpAsync(object sender, MouseEventArgs e)
    {
        var view = (GridView)sender;
        var hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));

        var cell = ((GridViewInfo)view.GetViewInfo()).GetGridCellInfo(hitInfo);

        // Reacts only to a click on the Selected column of a data row. Every selected row gets the
        // inverse of the clicked cell, e.g. clicked true with other selected rows false and true:
        // all three become false.
        if (cell != null && cell.Column == colSelected2 && view.FocusedRowHandle > -1)
        {
            bool selected = (bool)view.GetRowCellValue(cell.RowHandle, cell.Column);

            view.GetSelectedRows<FeeCode>()
                .ForEach(p => p.Selected = !selected);

            await _command.FilterChangedAsync();
        }

        // Runs on every mouse-up, even when nothing was toggled.
        view.RefreshData();
    }

    private async Task bindSrcTimework_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        var source = (BindingSource)sender;
        switch (e.ListChangedType)
        {
            case ListChangedType.ItemAdded:
                // Moves the current position to the new row.
                source.Position = e.NewIndex;
                break;
            case ListChangedType.ItemChanged:
                // Off while the printed times are normalized and the row is saved, so change
                // notifications from these assignments cannot re-enter this case.
                source.RaiseListChangedEvents = false;
                // The time editors carry only a time, so the date is taken from WorktimeFrom:
                // WorktimeFrom on day D at 07:00 plus an entered 16:30 gives D 16:30.
                // WorktimeToPrinted also uses WorktimeFrom's date.
                if (CurrentTimework.IsModified(p => p.WorktimeFromPrinted) && CurrentTimework.WorktimeFromPrinted.HasValue && CurrentTimework.WorktimeFrom.HasValue)
                    CurrentTimework.WorktimeFromPrinted = CurrentTimework.WorktimeFrom.Value.Date.Add(CurrentTimework.WorktimeFromPrinted.Value.TimeOfDay);
                if (CurrentTimework.IsModified(p => p.WorktimeToPrinted) && CurrentTimework.WorktimeToPrinted.HasValue && CurrentTimework.WorktimeFrom.HasValue)
                    CurrentTimework.WorktimeToPrinted = CurrentTimework.WorktimeFrom.Value.Date.Add(CurrentTimework.WorktimeToPrinted.Value.TimeOfDay);

                // Saves the row that is current, not necessarily the one at e.NewIndex.
                await WithProgressBarAsync(() => _command.SaveTimeworkAsync(CurrentTimework), overlay: false);
                source.RaiseListChangedEvents = true;
                break;
        }
    }

    private Task bindSrcOutgoingInvoice_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        // A reset means the invoice source was reassigned, so the timework filter is run again.
        if (e.ListChangedType == ListChangedType.Reset)
        {
            return _command.FilterChangedAsync();
        }
        return Task.CompletedTask;
    }

    private Task bindSrcAddition_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        if (e.ListChangedType == ListChangedType.Reset)
        {
            return _command.FilterChangedAsync();
        }
        return Task.CompletedTask;
    }

    private void grdvTimework_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
    {
        // Indexes Timeworks by list-source index, so it must be the same list bound to the grid.
        Timework row = Timeworks[e.ListSourceRowIndex];

        if (e.IsGetData)
        {
            if (e.Column == colCode)
            {
                // Worker code wins over machine code; the cell stays empty if neither is set.
                if (row.Worker != null) e.Value = row.Worker.Code;
                else if (row.Machine != null) e.Value = row.Machine.Code;
            }
            else if (e.Column == colFeeCode)
            {
                if (row.FeeCode != null) e.Value = row.FeeCode.Code;
            }
        }
    }

    private void grdvTimework_ShowingEditor(object sender, CancelEventArgs e)
    {
        var view = (GridView)sender;

        // Outside invoice mode, no cell may be edited while any addition has a next version.
        if (!IsOutgoingInvoiceView)
        {
            if (Additions.Any(p => p.HasNextVersion))
            {
                e.Cancel = true;
                return;
            }
        }

        var invoice = OutgoingInvoice;
        if (invoice != null)
        {
            // On a closed invoice only the cost group stays editable.
            if (invoice.IsClosed && view.FocusedColumn != colCostGroupID)
            {
                e.Cancel = true;
                return;
            }
        }

        // Printed quantity, printed times and the addition lock once the row's invoice is
        // accepted.
        if (view.FocusedColumn == colQuantityPrinted || view.FocusedColumn == colWorktimeFromPrinted || view.FocusedColumn == colWorktimeToPrinted || view.FocusedColumn == colAddition)
            e.Cancel = CurrentTimework.IsInvoiceAccepted;
    }

    private Task btnPrint_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        => _command.PrintAsync();

    private Task editDateFrom_EditValueChangedAsync(object sender, EventArgs e) => _command.FilterChangedAsync();

    private Task editDateTo_EditValueChangedAsync(object sender, EventArgs e) => _command.FilterChangedAsync();

    private Task barCheckOnlyInvoice_CheckedChangedAsync(object sender, ItemClickEventArgs e)
    {
        // Caption follows the new state before the filter re-runs.
        barCheckOnlyInvoice.Caption = (barCheckOnlyInvoice.Checked) ? Resources.OnlyInvoiceAdditions : Resources.AllAdditions;

        return _command.FilterChangedAsync();
    }

    private void OnDisposed(object sender, EventArgs e)
    {
        // Turned off before the sources are nulled, so clearing them fires neither saves nor
        // filter runs on a disposed view.
        bindSrcCostGroup.RaiseListChangedEvents = false;
        bindSrcTimework.RaiseListChangedEvents = false;
        bindSrcAddition.RaiseListChangedEvents = false;
        bindSrcOutgoingInvoice.RaiseListChangedEvents = false;

        Timeworks = null;
        CostGroups = null;
        Additions = null;

        // Detaches the handlers wired in InitializeComponent.
        grdvTimework.CustomUnboundColumnData -= grdvTimework_CustomUnboundColumnData;
        grdvTimework.ShowingEditor -= grdvTimework_ShowingEditor;
    }

    /// <summary>
    /// Invokes filtering timework grid by Outgoing Invoice.
    /// </summary>
    public Task RaiseFilterChangedAsync() => _command.FilterChangedAsync();
}
