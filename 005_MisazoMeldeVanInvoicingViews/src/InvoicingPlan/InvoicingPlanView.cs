/*
 * LoadDataAsync must run first: it reads the project, the calculator and the plans from the
 * command. Until then _project and _calculator are null, so deposit edits are ignored and
 * Recalculate only refreshes the grid. After loading, each action follows the same path. It calls
 * the command to change or persist data, updates the List<InvoicingPlan> bound through
 * bindSrcPlans, then runs Recalculate, which updates every plan in place and redraws the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.InvoicingPlan;

/// <summary>
/// The invoicing plan tab of the outgoing invoices: one row per period with its amount, retention
/// (deposit) and VAT. Every edit saves the period and recalculates the plan with the project's
/// calculator, so the cumulative columns stay in step. The project's deposit percentages are edited
/// here too; a change saves the project and recalculates the plan with a new calculator.
/// </summary>
[Localization("b7c1d2e3-4f5a-46b7-8c9d-0e1f2a3b4c5d")]
public partial class InvoicingPlanView : UserControlWithProgressBar, IInvoicingPlanView
{
    private IInvoicingPlanViewCommand _command;
    private Domain.Entities.Project? _project;
    private InvoicingPlanCalculator? _calculator;

    public InvoicingPlanView(IInvoicingPlanViewCommand command)
    {
        _command = command;
        InitializeComponent();

        btnAdd.OnAsyncItemClick((_, _) => AddAsync(closing: false));
        btnAddClosing.OnAsyncItemClick((_, _) => AddAsync(closing: true));
        btnFill.OnAsyncItemClick(btnFill_ItemClickAsync);
        btnGenerate.OnAsyncItemClick(btnGenerate_ItemClickAsync);
        // With no calculator yet, 0 is passed as the post-price sum.
        btnPrint.ItemClick += (_, _) => _command.Print(Plans, FocusedPlan!, _project!, _calculator?.PostPriceSum ?? 0);
        gridPlans.AddAsyncDeleteMenuItem(() => FocusedPlan is not null, DeleteFocusedPlanAsync);
        gridPlans.OnAsyncCellValueChanged(gridPlans_CellValueChangedAsync);
        // Both editors share one handler that compares both values with the project, so changing
        // either one saves both.
        editDepositPercent.EditValueChanged += async (_, _) => await DepositPercentChangedAsync();
        editMaxDepositPercent.EditValueChanged += async (_, _) => await DepositPercentChangedAsync();
    }

    public void WithCommand(IInvoicingPlanViewCommand command) => _command = command;

    private List<Domain.Entities.InvoicingPlan> Plans
    {
        // When the data source is not a List<InvoicingPlan>, such as before loading, a fresh empty
        // list is returned.
        get => bindSrcPlans.DataSource as List<Domain.Entities.InvoicingPlan> ?? [];
        set => bindSrcPlans.DataSource = value;
    }

    /// <summary>
    /// The binding source's Current follows the focused grid row and is null when the list is
    /// empty.
    /// </summary>
    private Domain.Entities.InvoicingPlan? FocusedPlan => bindSrcPlans.Current as Domain.Entities.InvoicingPlan;

    public async Task LoadDataAsync()
    {
        await WithProgressBarAsync(async () =>
        {
            var project = await _command.GetProjectAsync();
            // The editors are filled before the project is kept, so filling them saves nothing.
            editDepositPercent.EditValue = project.DepositPercent;
            editMaxDepositPercent.EditValue = project.MaxDepositPercent;
            _project = project;
            _calculator = await _command.GetInvoicingPlanCalculatorAsync();
            var plans = await _command.GetInvoicingPlansAsync();
            // Plans are calculated before they are bound, so the grid never shows them
            // uncalculated.
            _calculator.Recalculate(plans, fillPeriodAmount: false);
            Plans = plans;
        });
    }

    private void Recalculate()
    {
        _calculator?.Recalculate(Plans, fillPeriodAmount: false);
        // The calculator changes the plan objects without notifying the binding, so the grid must
        // be redrawn explicitly.
        gridPlans.RefreshData();
    }

    private async Task AddAsync(bool closing)
    {
        var plan = await _command.AddInvoicingPlanAsync(closing);
        Plans.Add(plan);
        // Adding to the list directly raises no change notification. ResetBindings tells the grid
        // the items changed; false means the schema did not.
        bindSrcPlans.ResetBindings(false);
        Recalculate();
    }

    private async Task DepositPercentChangedAsync()
    {
        if (_project is null)
            return;

        // A cleared editor yields null, which counts as 0.
        var deposit = Convert.ToDecimal(editDepositPercent.EditValue ?? 0m);
        var maxDeposit = Convert.ToDecimal(editMaxDepositPercent.EditValue ?? 0m);
        // Returns early when neither value differs, so an edit event without a real change saves
        // nothing.
        if (deposit == _project.DepositPercent && maxDeposit == _project.MaxDepositPercent)
            return;

        _project.DepositPercent = deposit;
        _project.MaxDepositPercent = maxDeposit;
        await _command.SaveProjectAsync(_project);
        // The calculator is fetched again after saving, so the recalculation uses the saved
        // percentages rather than the old calculator.
        _calculator = await _command.GetInvoicingPlanCalculatorAsync();
        Recalculate();
    }

    private async Task btnFill_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        // An empty date falls back to today. Months read as zero, negative or empty stop the fill.
        // Convert.ToInt32 rounds half to even, so 2.5 becomes 2.
        var first = editFirstDate.EditValue is DateTime date ? date : DateTime.Today;
        var months = editMonthCount.EditValue is { } count ? Convert.ToInt32(count) : 0;
        if (months <= 0)
            return;

        // The list the command returns replaces the current one, and the setter rebinds the grid.
        Plans = await _command.FillPlanAsync(Plans, first, months);
        Recalculate();
    }

    private async Task btnGenerate_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        // Replaces the bound list with the command's result.
        Plans = await _command.GenerateFromProdPlanAsync();
        Recalculate();
    }

    private async Task DeleteFocusedPlanAsync()
    {
        // Needs a focused row and a Yes to the warning. The row is deleted through the command
        // first and leaves the list only after that call completes.
        if (FocusedPlan is not { } plan || !ShowYesNoWarning(Resources.Warning))
            return;

        await _command.DeleteInvoicingPlanAsync(plan.Id);
        Plans.Remove(plan);
        bindSrcPlans.ResetBindings(false);
        Recalculate();
    }

    private async Task gridPlans_CellValueChangedAsync(object sender, CellValueChangedEventArgs e)
    {
        if (gridPlans.GetRow(e.RowHandle) is not Domain.Entities.InvoicingPlan plan)
            return;

        // An amount typed by the user is kept when the plan is spread again.
        if (e.Column == colPeriodAmount)
            plan.IsFixed = true;

        // Saved before the recalculation, so the stored row holds the edit and IsFixed, while the
        // recalculated values exist only in memory.
        await _command.SaveInvoicingPlanAsync(plan);
        Recalculate();
    }
}
