/*
 * Shows the standards grid and the user grid, and hands the work itself to the injected command.
 * The command's ready step runs first; after it, user-row edits are saved through the command and
 * the Apply button sends the standards list. Write rights decide whether both grids can be edited
 * and whether Apply is enabled. Licenses caps how many users may hold the work-code permission,
 * and the group caption shows the current count against it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.Settings.WorkCodes;

[Localization("0736876e-22b3-450f-80fd-1a1c61662ef9")]
public partial class WorkCodeView : UserControlWithProgressBar, IWorkCodeView, IViewWithCommand<ISettingsWorkCodeViewCommand>
{
    private ISettingsWorkCodeViewCommand _command;

    public List<Standard> Standards
    {
        // The 'as' cast yields null while the source is still the designer's typeof(Standard)
        // placeholder.
        get => bindSrcWorkCodeStandard.DataSource as List<Standard>;
        set => bindSrcWorkCodeStandard.DataSource = value;
    }

    public List<User> Users
    {
        get => bindSrcUser.DataSource as List<User>;
        set
        {
            bindSrcUser.DataSource = value;
            // The licence caption is recomputed each time a new user list is assigned.
            ShowLicenses();
        }
    }

    /// <summary>
    /// Write-only switch that sets the wait cursor and progress bar, then redraws the standards
    /// grid so applied changes become visible.
    /// </summary>
    private bool IsBusy
    {
        set
        {
            Cursor = value ? Cursors.WaitCursor : Cursors.Default;

            if (value)
            {
                ShowProgressBar();
            }
            else
            {
                HideProgressBar();
            }

            grdvWorkCodeStandard.RefreshData();
        }
    }

    /// <summary>
    /// The caption shows a new value only on the next Users assignment or permission cell change.
    /// </summary>
    public int Licenses { get; set; }

    public WorkCodeView(ISettingsWorkCodeViewCommand command)
    {
        _command = command;

        InitializeComponent();

        groupControl1.Text = Properties.Resources.WorkCode;

        btnApply.OnAsyncClick(btnApply_ClickAsync).DisposeWhen(this);
    }

    /// <summary>
    /// Calls made after this go to the new command.
    /// </summary>
    public void WithCommand(ISettingsWorkCodeViewCommand command) => _command = command;

    protected override async System.Threading.Tasks.Task ViewReadyAsync()
    {
        await this.WithProgressBarAsync(_command.ViewReadyAsync);
        // Subscribed only after the ready step completes, so list changes raised during that step
        // are not handled here.
        bindSrcUser.OnAsyncListChanged(bindSrcUser_ListChangedAsync);
        CheckRights();
    }

    private void repositoryItemCheckEdit1_EditValueChanged(object sender, EventArgs e)
    {
        // Commits the checkbox value to Selected at once, so CheckRights sees the new value rather
        // than the previous one.
        grdvWorkCodeStandard.PostEditor();
        CheckRights();
    }

    private async System.Threading.Tasks.Task bindSrcUser_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        var source = (BindingSource)sender;

        if (e.ListChangedType == ListChangedType.ItemChanged)
        {
            // Events are paused while the focused user is saved and are restored in finally even
            // if the save fails.
            source.RaiseListChangedEvents = false;

            try
            {
                await _command.SaveUserAsync((User)bindSrcUser.Current);
            }
            catch (Exception exception)
            {
                this.ShowWarning(exception.Message);
            }
            finally
            {
                source.RaiseListChangedEvents = true;
            }
        }
    }

    private async System.Threading.Tasks.Task btnApply_ClickAsync(object sender, EventArgs e)
    {
        // The catch handles any exception, so the busy state is cleared and events are resumed
        // after a failure too.
        bindSrcWorkCodeStandard.RaiseListChangedEvents = false;
        IsBusy = true;

        try
        {
            await _command.ApplyChangesAsync(Standards);
        }
        catch (Exception exception)
        {
            this.ShowWarning(exception.Message);
        }

        IsBusy = false;
        bindSrcWorkCodeStandard.RaiseListChangedEvents = true;
    }

    private void grdvUser_CellValueChanging(object sender, CellValueChangedEventArgs e)
    {
        // Negative row handles are not data rows. The value is written to the User before the grid
        // commits it, so the count in ShowLicenses already includes this change.
        if (e.Column == colIsWorkCodePermitted && e.RowHandle >= 0)
        {
            var user = (User)grdvUser.GetRow(e.RowHandle);
            user.IsWorkCodePermitted = (bool)e.Value;
        }

        ShowLicenses();
    }

    private void grdvUser_ShowingEditor(object sender, CancelEventArgs e)
    {
        if (grdvUser.FocusedColumn != colIsWorkCodePermitted)
        {
            return;
        }

        var user = (User)grdvUser.GetRow(grdvUser.FocusedRowHandle);
        var count = Users.Count(c => c.IsWorkCodePermitted);

        // With Licenses = 3 and three users permitted, unpermitted users cannot open the editor,
        // but permitted users can still be unchecked.
        if (count >= Licenses && !user.IsWorkCodePermitted)
        {
            e.Cancel = true;
        }
    }

    private void hyperlinkLabelControl1_Click(object sender, EventArgs e)
    {
        var label = sender as DevExpress.XtraEditors.HyperlinkLabelControl;
        // A null sender yields just "mailto:".
        OpenLink("mailto:" + label?.Text);
    }

    private void ShowLicenses()
    {
        if (Users is not null)
        {
            // Fills the Licenses3 format with the permitted count and the cap, e.g. 2 and 5.
            groupLicence.Text = string.Format(
                Properties.Resources.Licenses3,
                Users.Count(c => c.IsWorkCodePermitted),
                Licenses);
        }
    }

    private void CheckRights()
    {
        var hasWriteRights = _command.HasWriteRight(Domain.Enums.Right.SettingsWorkCode);
        grdvWorkCodeStandard.OptionsBehavior.Editable = hasWriteRights;
        grdvUser.OptionsBehavior.Editable = hasWriteRights;
        // Apply needs write rights and at least one standard whose Selected differs from
        // Installed. Standards must already be set by this point.
        btnApply.Enabled = hasWriteRights && Standards.Any(p => p.Installed != p.Selected);
    }

    public void SetupMarket(ProductMarket market)
    {
        switch (market)
        {
            case ProductMarket.Nordic:
            {
                // Nordic hides the user-licence panel; other markets keep both panels.
                splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
                break;
            }
        }
    }
}
