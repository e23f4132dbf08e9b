/*
 * Adds addition-aware filtering to the post selector grid for a production plan. Once the view is
 * ready, the command loads the budgets, the status and addition pickers are filled, filters and
 * grid events are hooked, columns are arranged and the saved layout applied. Three check items
 * pick the mode: contract posts only, posts of chosen additions or statuses, or all posts; each
 * change reloads from the full Budgets list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Module.Properties;
using ListItem = Misazo.MeldeVan.Domain.Custom.ListItem;

namespace Misazo.MeldeVan.Module.Views.PostSelector.ProductionPlan;

public class ProductionPlanPostSelectorView : PostSelectorView, IProductionPlanPostSelectorView
{
    private IProductionPlanPostSelectorViewCommand _command;
    private readonly ILayoutManager _layoutManager;

    public ProductionPlanPostSelectorView(IProductionPlanPostSelectorViewCommand command, ILayoutManager layoutManager)
        : base(command)
    {
        _command = command;
        _layoutManager = layoutManager;
    }

    /// <summary>
    /// The stored command is replaced along with the base one, so the view-ready hook runs against
    /// the latest command.
    /// </summary>
    public new void WithCommand(IProductionPlanPostSelectorViewCommand command)
    {
        _command = command;
        base.WithCommand(command);
    }

    protected override async Task ViewReadyAsync()
    {
        await base.ViewReadyAsync();
        // This must finish before the pickers are filled below, because FilterRepositoryAdditions
        // and LoadBudgets read Budgets, which the presenter's hook fills.
        await WithProgressBarAsync(_command.ViewReadyAsync);
        FilterBar.Visible = true;
        RepositoryAdditionStatuses.DataSource = default(AdditionStatus).ToOrderedListItem();
        RepositoryAdditionStatuses.EditValueType = EditValueTypeCollection.List;
        RepositoryAdditions.EditValueType = EditValueTypeCollection.List;
        // Six statuses start selected. They are set before the change handler is attached, so the
        // first addition list comes from the direct call instead of the event.
        EditAdditionStatus.EditValue = new List<AdditionStatus> { AdditionStatus.Accepted, AdditionStatus.Obliged, AdditionStatus.Refused, AdditionStatus.Submitted, AdditionStatus.Draft, AdditionStatus.Canceled };
        FilterRepositoryAdditions();

        CheckAddition.ItemClick += (_, _) => Filter();

        CheckContract.ItemClick += (_, _) => Filter();

        CheckAll.ItemClick += (_, _) => Filter();

        EditAdditions.EditValueChanged += (_, _) => Filter();

        EditAdditionStatus.EditValueChanged += (_, _) => FilterRepositoryAdditions();

        GvPosts.ValidatingEditor += GvPosts_ValidatingEditor;

        GvPosts.CustomUnboundColumnData += GvPosts_CustomUnboundColumnData;

        GvPosts.CustomColumnSort += GvPosts_CustomColumnSort;

        GcPosts.ForceInitialize();
        GvPosts.BeginUpdate();
        GvPosts.OptionsCustomization.AllowQuickHideColumns = true;
        ColType.VisibleIndex = 1;
        // Each of these columns takes the current visible count, so they land last in this order;
        // the layout applied afterwards can still override them.
        ColNewTaskPercent.VisibleIndex = GvPosts.VisibleColumns.Count;
        ColExistingTaskPercent.VisibleIndex = GvPosts.VisibleColumns.Count;
        ColCostGroup.VisibleIndex = GvPosts.VisibleColumns.Count;
        GvPosts.EndUpdate();
        _layoutManager.ApplyLayout(GvPosts);
        LoadBudgets(Budgets);
    }

    protected override void LoadBudgets(List<Budget> list)
    {
        var budgets = list.AsEnumerable();

        if (CheckContract.Checked)
        {
            budgets = budgets.Where(p => p.AdditionId is null);
        }
        else if (CheckAddition.Checked)
        {
            var additions = (IList?)EditAdditions.EditValue;

            if (additions is not null && additions.Count > 0)
            {
                budgets = budgets.Where(p => additions.Contains(p.AdditionId));
            }
            else
            {
                // With no addition picked, the filter falls back to every budget whose addition
                // has one of the selected statuses.
                var statuses = (IList?)EditAdditionStatus.EditValue;
                budgets = budgets.Where(p => p.Addition?.AdditionStatus is not null && statuses.Contains(p.Addition.AdditionStatus));
            }
        }

        base.LoadBudgets(budgets.ToList());
    }

    private void FilterRepositoryAdditions()
    {
        var statuses = (IList?)EditAdditionStatus.EditValue;
        // Each addition is listed once, grouped by its id and named from its first budget, among
        // budgets whose addition status is selected.
        RepositoryAdditions.DataSource = Budgets.Where(p => p.Addition?.AdditionStatus is not null && statuses.Contains(p.Addition.AdditionStatus))
                                                .GroupBy(p => p.Addition!.Id)
                                                .Select(p => new ListItem(p.First().Addition!.Fullname, p.Key))
                                                .ToList();

        // When addition mode is off, the status editor is disabled, so the list is refreshed
        // without touching the selection or the grid.
        if (!EditAdditionStatus.Enabled)
        {
            return;
        }

        // Picked additions may be missing from the new list, so the selection is cleared before
        // refiltering.
        EditAdditions.EditValue = null;
        Filter();
    }

    private void Filter()
    {
        EditAdditions.Enabled = EditAdditionStatus.Enabled = CheckAddition.Checked;
        // The postnr editor is usable only outside addition mode, and it is reset on every mode
        // change before the grid reloads.
        _postnrEditor.Enabled = !CheckAddition.Checked;
        _postnrEditor.Reset();
        LoadBudgets(Budgets);
    }

    private void GvPosts_CustomColumnSort(object? sender, CustomColumnSortEventArgs e)
    {
        if (e.Column != ColType)
        {
            return;
        }

        var b1 = (Budget)e.RowObject1;
        var b2 = (Budget)e.RowObject2;
        e.Handled = true;
        // When both rows have an addition, they sort by its sequence number. Otherwise they sort
        // by whether an addition id exists, false before true: b1 without one against b2 with one
        // gives -1, so original posts come first.
        e.Result = b1.Addition is not null && b2.Addition is not null ? b1.Addition.SequenceNr.CompareTo(b2.Addition.SequenceNr) : b1.AdditionId.HasValue.CompareTo(b2.AdditionId.HasValue);
    }

    private void GvPosts_CustomUnboundColumnData(object? sender, CustomColumnDataEventArgs e)
    {
        if (e is { IsGetData: true, Column: var column } && column == ColType)
        {
            if (e.Row is Budget budget)
            {
                // The Type column shows the addition's full name, or the Original resource text
                // for a budget without an addition.
                e.Value = budget.AdditionId.HasValue ? budget.Addition?.Fullname : Resources.Original;
            }
        }
    }

    private void GvPosts_ValidatingEditor(object? sender, BaseContainerValidateEditorEventArgs e)
    {
        if (GvPosts.FocusedColumn == ColNewTaskPercent)
        {
            if (GvPosts.GetRow(GvPosts.FocusedRowHandle) is Budget budget)
            {
                // The new task share may not push the total past 100. With OtherTaskPercent 30, a
                // value of 70 passes and 75 is rejected; text that does not parse is not rejected
                // here.
                if (decimal.TryParse(e.Value?.ToString(), out var decimalValue) && decimalValue > 100 - budget.OtherTaskPercent)
                {
                    e.Valid = false;
                    e.ErrorText = Resources.CannotAddTasksMore100;
                }
            }
        }
    }
}
