/*
 * Connects the bank and group grids to the command object. Validating a bank row saves it, and
 * pressing Delete removes the selected banks. Moving focus to another bank tells the command which
 * bank is current and refreshes the group grid. Ticking a group's check box saves that bank-group
 * link. Both grids are bound through binding sources, whose lists arrive through the two list
 * properties. Every successful save or delete sets DialogResult to OK, which marks that something
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.ResourceBank.Properties;

namespace Misazo.MeldeVan.ResourceBank.Views.AddBank;

/// <summary>
/// Dialog to manage the resource banks: the banks on the left, the resource groups linked to the
/// focused bank on the right. A bank row is saved when it is validated, a group link when its check
/// box changes.
/// </summary>
[Localization("d3f0c1a2-5b7e-4c39-9a0f-6e2b8d41c7a5")]
public partial class AddBankView : MeldeVanDialog, IAddBankView
{
    private readonly ILayoutManager _layoutManager;
    /// <summary>
    /// Not readonly, because WithCommand can replace it after construction.
    /// </summary>
    private IAddBankViewCommand _command;

    public AddBankView(ILayoutManager layoutManager, IAddBankViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;

        InitializeComponent();
        Caption = Resources.ManageResourceBanks;

        // The handlers are registered through async extension helpers, so each one can await the
        // command.
        gridBanks.OnAsyncValidateRow(gridBanks_ValidateRowAsync);
        gridBanks.OnAsyncKeyDown(gridBanks_KeyDownAsync);
        gridBanks.OnAsyncFocusedRowObjectChanged((_, _) =>
        {
            BankChanged();
            return Task.CompletedTask;
        });
        gridGroups.OnAsyncCellValueChanged(gridGroups_CellValueChangedAsync);
    }

    public void WithCommand(IAddBankViewCommand command) => _command = command;

    public List<Domain.Entities.ResourceBank> ResourceBanks
    {
        // Returns a fresh empty list while the source still holds something other than a bank
        // list, such as the designer's type placeholder.
        get => bindSrcBanks.DataSource as List<Domain.Entities.ResourceBank> ?? [];
        set
        {
            bindSrcBanks.DataSource = value;
            // Replacing the banks also re-syncs the groups for whichever bank is now current.
            BankChanged();
        }
    }

    public List<Domain.Entities.ResourceGroup> ResourceGroups
    {
        get => bindSrcGroups.DataSource as List<Domain.Entities.ResourceGroup> ?? [];
        set => bindSrcGroups.DataSource = value;
    }

    /// <summary>
    /// Null when the binding source has no current row.
    /// </summary>
    private Domain.Entities.ResourceBank? FocusedBank => bindSrcBanks.Current as Domain.Entities.ResourceBank;

    protected override async Task ViewReadyAsync()
    {
        _layoutManager.ApplyLayout(gridBanks);
        await WithProgressBarAsync(_command.ViewReadyAsync);
    }

    private void BankChanged()
    {
        // Runs on every focus change and every time the bank list is replaced.
        _command.BankChanged(FocusedBank!);
        gridGroups.RefreshData();
        // The built-in banks have no group links of their own.
        gridGroups.OptionsBehavior.Editable = FocusedBank is { IsReal: true };
    }

    private async Task gridBanks_ValidateRowAsync(object sender, ValidateRowEventArgs e)
    {
        if (e.Row is not Domain.Entities.ResourceBank bank)
            return;

        // A blank or whitespace-only name is rejected before the duplicate check is reached.
        if (string.IsNullOrWhiteSpace(bank.Name))
        {
            e.Valid = false;
            e.ErrorText = Resources.NameIsMandatory;
            return;
        }

        if (_command.IsDoubleName(bank))
        {
            e.Valid = false;
            e.ErrorText = Resources.DoubleNamesProhibited;
            return;
        }

        // An empty Id marks a row that was just added. It gets a version 7 Guid and IsReal, so its
        // groups become editable once it is focused.
        if (bank.Id == Guid.Empty)
        {
            bank.Id = Guid.CreateVersion7();
            bank.IsReal = true;
        }

        await _command.SaveResourceBankAsync(bank);
        DialogResult = DialogResult.OK;
    }

    private async Task gridBanks_KeyDownAsync(object sender, KeyEventArgs e)
    {
        if (e.KeyCode != Keys.Delete)
            return;

        // Selected row handles are mapped to row objects. OfType then drops any that are not
        // banks.
        var banks = gridBanks.GetSelectedRows()
            .Select(gridBanks.GetRow)
            .OfType<Domain.Entities.ResourceBank>()
            .ToList();
        if (banks.Count == 0)
            return;

        await _command.DeleteResourceBanksAsync(banks);
        // Re-reads the bound list so the grid shows whatever the command changed.
        bindSrcBanks.ResetBindings(false);
        DialogResult = DialogResult.OK;
    }

    private async Task gridGroups_CellValueChangedAsync(object sender, CellValueChangedEventArgs e)
    {
        // Only the Selected column triggers a save. The name column is not editable anyway.
        if (e.Column != colGroupSelected || gridGroups.GetRow(e.RowHandle) is not Domain.Entities.ResourceGroup group)
            return;

        await _command.SaveResourceGroupBankRelationAsync(FocusedBank!, group);
        DialogResult = DialogResult.OK;
    }
}
