/*
 * Dialog that shows users in a grid bound to AzureUsers, where the selection column edits each
 * user's IsActive, and saves the list through the command when OK is clicked. A failed load leaves
 * an empty list and shows the error. Users the command reports as logged in get the system control
 * color in that column, and the column cannot be edited for them. The dialog closes only after the
 * save has succeeded.
 */
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.AzureAd;

[Localization("d07df0ee-2642-4ee8-9da0-e56823fb451a")]
public partial class AzureAdView : MeldeVanDialog, IAzureAdView
{
    private IAzureAdViewCommand _command;

    public void WithCommand(IAzureAdViewCommand command) => _command = command;

    public IList<User>? AzureUsers
    {
        get => bindSrcAzureUser.DataSource as IList<User>;
        set => bindSrcAzureUser.DataSource = value;
    }

    public AzureAdView(IAzureAdViewCommand command)
    {
        _command = command;

        InitializeComponent();

        CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons =>
        {
            buttons[DialogResult.OK].OnAsyncClick(OnClickAsync)
                .DisposeWhen(this);
        });

        MaximizeBox = true;
        FormBorderStyle = FormBorderStyle.Sizable;

        gvUsers.ShowFindPanel();
    }

    protected override async Task ViewReadyAsync()
    {
        try
        {
            await WithProgressBarAsync(_command.ViewReadyAsync);
        }
        catch (Exception error)
        {
            // Binds an empty list so the grid shows no rows after a failed load.
            AzureUsers = [];

            this.ShowError(error.Message);
        }
    }

    private void gvUsers_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        if (e.Column != colSelected)
            return;

        var user = (User)gvUsers.GetRow(e.RowHandle);

        // Gives the same users as gvUsers_ShowingEditor a different look, so the cells that cannot
        // be edited stand out.
        if (_command.IsUserLoggedIn(user))
            e.Appearance.BackColor = SystemColors.Control;
    }

    private void gvUsers_ShowingEditor(object? sender, CancelEventArgs e)
    {
        if (gvUsers.FocusedColumn != colSelected)
            return;

        var user = (User)gvUsers.GetRow(gvUsers.FocusedRowHandle);
        e.Cancel = _command.IsUserLoggedIn(user);
    }

    private async Task OnClickAsync(object sender, EventArgs e)
    {
        // Keeps the OK click from closing the dialog while the save is still running. If SaveAsync
        // throws, the lines after the finally block never run and the dialog stays open.
        DialogResult = DialogResult.None;

        Buttons[DialogResult.OK].Enabled = false;

        // Stops the binding source from passing list changes on to the grid while the command
        // works on the list. The finally block turns this back on even if the save fails.
        bindSrcAzureUser.RaiseListChangedEvents = false;

        try
        {
            await WithProgressBarAsync(() => _command.SaveAsync(AzureUsers!));
        }
        finally
        {
            bindSrcAzureUser.RaiseListChangedEvents = true;
            Buttons[DialogResult.OK].Enabled = true;
        }

        DialogResult = DialogResult.OK;
        Close();
    }
}
