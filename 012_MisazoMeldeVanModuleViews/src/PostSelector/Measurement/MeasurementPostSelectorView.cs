/*
 * Specialises the post selector for marking or adding closing measurements. When the view is
 * ready, it wires the radio, selection and mouse events, appends the produced columns, sets the
 * radio option texts and defaults the measurement date to today. The first radio group can limit
 * the list to posts with measurement items. The second decides whether a date goes out with the
 * selection. Rows with zero quantity cannot be selected: their checkbox is not drawn and selection
 * drops them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.PostSelector.Measurement;

public class MeasurementPostSelectorView : PostSelectorView, IMeasurementPostSelectorView
{
    /// <summary>
    /// Set by a header checkbox click when every nonzero row is already selected, and consumed by
    /// the next selection change, which clears the selection.
    /// </summary>
    private bool _unSelectAllClicked;

    public MeasurementPostSelectorView(IMeasurementPostSelectorViewCommand command) : base(command)
    {
    }


    public new void WithCommand(IMeasurementPostSelectorViewCommand viewCommand) => base.WithCommand(viewCommand);

    /// <summary>
    /// Null unless the second option, add closing measurement, is chosen; in that case the date
    /// editor's value is used.
    /// </summary>
    private DateTime? MeasurementDate => RadioMarkOrAdd.SelectedIndex == 1 ? DateMeasurement.DateTime : null;

    protected override async Task ViewReadyAsync()
    {
        await base.ViewReadyAsync();
        RadioMeasurementPosts.SelectedIndexChanged += RadioMeasurementPosts_SelectedIndexChanged;
        RadioMarkOrAdd.SelectedIndexChanged += RadioMarkOrAdd_SelectedIndexChanged;

        GvPosts.CustomDrawCell += GvPosts_CustomDrawCell;
        ((ColumnView)GvPosts).SelectionChanged += GvPosts_SelectionChanged;
        ((BaseView)GvPosts).MouseDown += GvPosts_MouseDown;

        GcPosts.ForceInitialize();

        ((BaseView)GvPosts).BeginUpdate();
        ColProduced.VisibleIndex = ((ColumnView)GvPosts).VisibleColumns.Count;
        ColProducedPercent.VisibleIndex = ((ColumnView)GvPosts).VisibleColumns.Count;
        PanelMeasurement.Visible = true;

        RadioMeasurementPosts.Properties.Items[0].Description = Resources.PostsHavingMeasurements;
        RadioMeasurementPosts.Properties.Items[1].Description = Resources.AllPosts;

        RadioMarkOrAdd.Properties.Items[0].Description = Resources.MarkLastMeasurementClosing;
        RadioMarkOrAdd.Properties.Items[1].Description = Resources.AddClosingMeasurement;

        // DateTime.Now.Date is today at midnight, local time.
        DateMeasurement.DateTime = DateTime.Now.Date;

        ((BaseView)GvPosts).EndUpdate();

        DisableColumnChooser();
        LoadBudgets(Budgets);
    }

    /// <summary>
    /// Index 0 keeps only budgets with at least one measurement item; any other index passes the
    /// list through unchanged.
    /// </summary>
    protected override void LoadBudgets(List<Budget> list) => base.LoadBudgets(RadioMeasurementPosts.SelectedIndex == 0
        ? list.FindAll(p => p.MeasurementItem.Count != 0)
        : list);

    protected override void OnPostsSelected(List<Budget> list)
    {
        // The latest measurement date across the chosen posts. For example, posts last measured on
        // day 3 and day 10 give day 10. If the chosen date is day 5, the check below fails.
        var lastMeasurementDate = list.Select(p => p.MeasurementItem.Max(w => w.Date)).Max();
        if (lastMeasurementDate.HasValue && MeasurementDate.HasValue)
            if (lastMeasurementDate.Value.Date > MeasurementDate.Value.Date)
            {
                this.ShowError(string.Format(Resources.ErrorClosingMeasurementDate, lastMeasurementDate));
                // Setting DialogResult to None keeps the dialog open so the user can pick another
                // date or selection.
                DialogResult = DialogResult.None;
                return;
            }

        // MeasurementDate stays null in mark mode, so consumers can tell marking from adding a
        // closing measurement.
        base.OnPostsSelected(new PostsSelectedArgs(list) { MeasurementDate = MeasurementDate });
    }

    private void RadioMeasurementPosts_SelectedIndexChanged(object sender, EventArgs e) => LoadBudgets(Budgets);

    private void RadioMarkOrAdd_SelectedIndexChanged(object sender, EventArgs e) =>
        DateMeasurement.Enabled = RadioMarkOrAdd.SelectedIndex == 1;

    private void GvPosts_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        var view = GvPosts.CalcHitInfo(e.Location);
        // If the nonzero-quantity rows number exactly the selected rows, everything selectable is
        // already selected, so this header click is taken as unselect-all.
        if (view.InColumn && view.Column.FieldName == "DX$CheckboxSelectorColumn")
        {
            var cunt = ((List<Budget>)BindSrcBudget.DataSource).Count(p => p.Quantity != 0);
            _unSelectAllClicked = cunt == ((ColumnView)GvPosts).SelectedRowsCount;
        }
    }

    private void GvPosts_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Only additions and refreshes are handled here; removals pass through untouched.
        if (e.Action != System.ComponentModel.CollectionChangeAction.Remove)
        {
            if (_unSelectAllClicked)
            {
                // The flag is cleared before ClearSelection, so the clear happens only once per
                // header click.
                _unSelectAllClicked = false;
                ((ColumnView)GvPosts).ClearSelection();
                return;
            }

            // A bulk selection can pick up zero-quantity rows, and each of those is unselected
            // again here.
            foreach (var rowHandle in ((ColumnView)GvPosts).GetSelectedRows())
                if (((BaseView)GvPosts).GetRow(rowHandle) is Budget budget && budget.Quantity == 0)
                    ((ColumnView)GvPosts).UnselectRow(rowHandle);
        }
    }

    /// <summary>
    /// Setting e.Handled skips the default drawing, so zero-quantity rows show an empty selector
    /// cell instead of a checkbox.
    /// </summary>
    private void GvPosts_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        //skip drawing checkbox
        if (((BaseView)GvPosts).GetRow(e.RowHandle) is Budget budget && e.Column.FieldName == "DX$CheckboxSelectorColumn" && budget.Quantity == 0)
            e.Handled = true;
    }
}
