/*
 * Shows logbook entries in a grid, with a docked side panel holding weather fields and a chat that
 * share the grid's binding source; loading, saving, deleting, printing, rights and help all go
 * through the injected command. The constructor wires the async list-change, key-up and
 * delete-menu handlers. ViewReadyAsync then loads the list, attaches the chat, applies rights and
 * grid layout, and builds the print menu. Item edits are saved straight away, and list-change
 * events are muted while a save or a delete runs.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Production.Properties;
using Resources = Misazo.MeldeVan.Production.Properties.Resources;

namespace Misazo.MeldeVan.Production.Views.Logbook;

[Localization("1d3c1537-bca1-4ae6-a68a-ee6f44e53d81")]
public partial class LogbookView : UserControlWithProgressBar, ILogbookView
{
    private readonly ILayoutManager _layoutManager;

    private ILogbookViewCommand _command;

    private Controls.Chat _chat;

    /// <summary>
    /// Null when nothing is current or the current item is not a Logbook.
    /// </summary>
    private Domain.Entities.Logbook CurrentLogbook => bindSrcLogbook.Current as Domain.Entities.Logbook;

    private List<Domain.Entities.Logbook> SelectedLogbooks => grdvLogbook.GetSelectedRows<Domain.Entities.Logbook>();

    public void WithCommand(ILogbookViewCommand command)
    {
        _command = command;
    }

    public List<Domain.Entities.Logbook> Logbooks 
    { 
        // Null until the first load, because the designer sets the data source to the Logbook type
        // rather than a list.
        get => bindSrcLogbook.DataSource as List<Domain.Entities.Logbook>;
        set => bindSrcLogbook.DataSource = value;
    }

    public LogbookView(ILayoutManager layoutManager, ILogbookViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;

        InitializeComponent();

        bindSrcLogbook.OnAsyncListChanged(bindSrcLogbook_ListChangedAsync);

        // The menu entry is available only for a row already stored (non-empty Id) and only with
        // the ProjectLogBook right, which is the same test the Delete key uses.
        grdvLogbook.AddAsyncDeleteMenuItem(
            () => CurrentLogbook != null && CurrentLogbook.Id != Guid.Empty && _command.CheckRight(Domain.Enums.Right.ProjectLogBook),
            TryDeleteSelectedLogsAsync);

        // Trigger a delete to Logbook through key press.
        grdvLogbook.OnAsyncKeyUp(grdvLogbook_KeyUpAsync);

        grdvLogbook.FocusedRowChanged += grdvLogbook_FocusedRowChanged;
    }

    protected override async Task ViewReadyAsync()
    {
        await LoadDataAsync();
        _chat = new Controls.Chat();
        groupChat.Controls.Add(_chat);
        _chat.Dock = DockStyle.Fill;
        // Binding to Activities on the shared source keeps the chat on whichever row is current.
        _chat.Bind(bindSrcLogbook, nameof(Domain.Entities.Logbook.Activities));
        _chat.MessagePrefix = _command.GetMessagePrefix;

        CheckRights();
        _layoutManager.ApplyLayout(grdvLogbook);

        // The custom reports are fetched before the click handler is attached, so the print menu
        // is complete once it responds.
        btnPrint.AddCustomReportsMenu(await _command.GetCustomReportsAsync(), null, t => WithProgressBarAsync(t));
        btnPrint.OnAsyncItemClick(btnPrint_ItemClickAsync, true);
    }

    public override Task ReloadAsync() => LoadDataAsync();

    private void grdvLogbook_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        // Focusing the new-item row disables the side panel, so its fields and chat cannot edit a
        // row that is not yet in the list.
        foreach (Control control in dockPanel1.Controls)
        {
            control.Enabled = !grdvLogbook.IsNewItemRow(e.FocusedRowHandle);
        }
    }

    private async Task bindSrcLogbook_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        // Only edits to an existing item trigger a save; additions, removals and resets do not.
        if (e.ListChangedType == ListChangedType.ItemChanged && CurrentLogbook != null)
        { 
            // Muting events keeps changes raised during the save from starting another save;
            // finally turns them back on even if the save throws.
            bindSrcLogbook.RaiseListChangedEvents = false;
            try
            {
                await _command.SaveLogbookAsync(CurrentLogbook);
            }
            finally
            {
                bindSrcLogbook.RaiseListChangedEvents = true;
            }
        }
    }

    private Task grdvLogbook_KeyUpAsync(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete && CurrentLogbook != null && CurrentLogbook.Id != Guid.Empty &&
            _command.CheckRight(Domain.Enums.Right.ProjectLogBook))
        {
            return TryDeleteSelectedLogsAsync();
        }

        return Task.CompletedTask;
    }

    private void rpiEditActivities_PopupButtonsCreating(object sender, PopupButtonsEventArgs e)
    {
        e.ShowButtons = false;
    }

    private Task btnPrint_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        // Closing the editor and committing the row first puts any pending edit into the data
        // before printing.
        grdvLogbook.CloseEditor();
        grdvLogbook.UpdateCurrentRow();

        return _command.PrintAsync();
    }

    private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
    {
        _command.ShowHelp(Infrastructure.Constants.HelpChapters.LOGBOOK_DAILY_REGISTRATION);
    }

    private async Task LoadDataAsync()
    {
        // The progress bar is shown while the command fetches the rows.
        var LogRows = await WithProgressBarAsync(_command.GetLogbooksAsync);

        Logbooks = LogRows;
    }

    private async Task TryDeleteSelectedLogsAsync()
    {
        if (ShowYesNoWarning(Resources.DeleteSelectedWorkers))
        {
            bindSrcLogbook.RaiseListChangedEvents = false;
            // Rows are deleted one at a time, and a row leaves the list only when the command
            // reports it deleted, so failed rows stay visible.
            foreach (var loglog in SelectedLogbooks)
            {
                if (await _command.DeleteLogbookAsync(loglog))
                {
                    Logbooks.Remove(loglog);
                }
            }

            bindSrcLogbook.RaiseListChangedEvents = true;
            // With events muted during the loop, the grid and current item have to be refreshed by
            // hand here.
            grdvLogbook.RefreshData();
            bindSrcLogbook.ResetCurrentItem();
        }
    }

    private void CheckRights()
    {
        // The one ProjectLogBook right controls both grid editing and the whole side panel.
        var canWrite = _command.CheckRight(Domain.Enums.Right.ProjectLogBook);
        grdvLogbook.OptionsBehavior.Editable = canWrite;
        dockPanel1.Enabled = canWrite;
    }
}
