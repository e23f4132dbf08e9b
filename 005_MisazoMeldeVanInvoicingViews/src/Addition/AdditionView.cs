/*
 * Hosts a grid of additions beside a tab control, and every data call and child view comes from
 * the command. ViewReadyAsync reads write access, project, groups, schema columns, standards and
 * reports before it loads the additions, so the first rebuild of the right side already has the
 * groups and the write flag. Each change of focused row disposes and rebuilds the spec form,
 * notice and incoming-invoice views, then refreshes the selected tab. The budget, measurement,
 * contacts and documents views are built on their first visit and reused. The reload methods let
 * outside code refresh parts of the view without reloading everything.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using Misazo.MeldeVan.Budgeting.Views.Measurement;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Invoicing.Views.Addition.Forms;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.Budgeting;
using Misazo.MeldeVan.Module.Views.Documents.Addition;
using Misazo.MeldeVan.Module.Views.ProjectCustomerData;

namespace Misazo.MeldeVan.Invoicing.Views.Addition;

/// <summary>
/// The additions tab of a project: the additions on the left; on the right the form that fits the
/// focused addition's specification (regular, simple or an NS form, with the NS notice where the
/// standard has one), its budget, measurements, contacts, documents, time registrations and
/// incoming invoices. A committed row edit saves the addition.
/// </summary>
[Localization("e5f6a7b8-c9d0-41e2-8f3a-4b5c6d7e8f90")]
public class AdditionView : UserControlWithProgressBar, IAdditionView
{
    /// <summary>
    /// The field is not readonly because WithCommand can replace it, and every handler reads it
    /// when it runs, so later calls go to the new command.
    /// </summary>
    private IAdditionViewCommand _command;
    /// <summary>
    /// Empty until ViewReadyAsync loads it; the regular and general forms get whatever list it
    /// holds when they are built.
    /// </summary>
    private List<Domain.Entities.AdditionGroup> _groups = [];
    /// <summary>
    /// The spec form, incoming-invoice and notice views belong to one addition and are disposed and
    /// rebuilt on every focus change; the time-work view is made once.
    /// </summary>
    private IView? _specView;
    private IView? _timeWorkView;
    private IView? _incomingInvoicesView;
    private IView? _notificationView;
    /// <summary>
    /// Null until their tab is first opened with an addition focused; after that they are built
    /// once, hosted, and disposed together with this control.
    /// </summary>
    private IBudgetView? _budgetView;
    private IMeasurementView? _measurementView;
    private IProjectCustomerDataView? _contactsView;
    private IAdditionDocView? _documentsView;
    private IReadonlyProject? _project;
    /// <summary>
    /// Set once in ViewReadyAsync; ShowFocusedAdditionAsync and the documents view read it later.
    /// </summary>
    private bool _canWrite;
    /// <summary>
    /// Each reload replaces the whole set rather than editing it, and the row-indicator callback
    /// reads whichever set is current.
    /// </summary>
    private HashSet<Guid> _connectedChanges = [];

    private readonly BarManager barManager = new();
    private readonly Bar bar = new() { BarName = "Tools", DockStyle = BarDockStyle.Top, Text = Resources.Tools };
    private readonly BarSubItem btnNew = new() { Caption = Resources.NewAddition };
    private readonly BarButtonItem btnCopy = new() { Caption = Resources.MakeAdditionCopy };
    private readonly BarButtonItem btnNewVersion = new() { Caption = Resources.MakeAdditionVersion };
    private readonly BarButtonItem btnDelete = new() { Caption = Resources.DeleteSelectedAdditions };
    private readonly BarButtonItem btnPrint = new() { Caption = Resources.Print };
    private readonly BarButtonItem btnPrintWrong = new() { Caption = Resources.PrintWrongAdditions, Visibility = BarItemVisibility.Never };
    /// <summary>
    /// Enabled for a focused addition only when the command returns a non-empty contract link for
    /// it.
    /// </summary>
    private readonly BarButtonItem btnOpenInConnected = new() { Caption = Resources.OpenInConnected, Enabled = false };
    private readonly BarButtonItem btnHelp = new() { Caption = Resources.Help, Alignment = BarItemLinkAlignment.Right };
    private readonly BarDockControl barDockTop = new() { Dock = DockStyle.Top };
    private readonly SplitContainerControl split = new() { Dock = DockStyle.Fill };
    private readonly GridControl gridAdditions = new() { Dock = DockStyle.Fill };
    private readonly Misazo.MeldeVan.Controls.GridView grdvAdditions = new();
    private readonly XtraTabControl tabs = new() { Dock = DockStyle.Fill };
    private readonly XtraTabPage tabDetails = new() { Text = Resources.TabDetailsText };
    private readonly XtraTabPage tabTimer = new() { Text = Resources.TabTimerText };
    private readonly XtraTabPage tabInvoices = new() { Text = Resources.ViewInvoices };
    private readonly XtraTabPage tabNotification = new() { PageVisible = false };
    private readonly XtraTabPage tabBudget = new() { Text = Resources.TabBudgetText };
    private readonly XtraTabPage tabMeasurement = new() { Text = Resources.Measurements };
    private readonly XtraTabPage tabContacts = new() { Text = Resources.TabContacts };
    private readonly XtraTabPage tabDocuments = new() { Text = Resources.TabDocumentsText };

    public AdditionView(IAdditionViewCommand command)
    {
        _command = command;

        barManager.Form = this;
        barManager.Bars.Add(bar);
        barManager.DockControls.Add(barDockTop);
        barManager.Items.AddRange(new BarItem[] { btnNew, btnCopy, btnNewVersion, btnDelete, btnPrint, btnPrintWrong, btnOpenInConnected, btnHelp });
        foreach (var item in barManager.Items)
            item.Manager = barManager;
        bar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
        {
            new(btnNew), new(btnCopy), new(btnNewVersion), new(btnDelete), new(btnPrint), new(btnPrintWrong), new(btnOpenInConnected), new(btnHelp)
        });
        barDockTop.Manager = barManager;

        gridAdditions.MainView = grdvAdditions;
        grdvAdditions.GridControl = gridAdditions;
        grdvAdditions.OptionsSelection.MultiSelect = true;
        grdvAdditions.OptionsView.ShowGroupPanel = false;
        // Number and name can be edited in place when the grid is editable; the spec column never
        // can.
        grdvAdditions.Columns.AddRange(new[]
        {
            new GridColumn { FieldName = nameof(Domain.Entities.Addition.Number), Caption = Resources.AdditionNumber, Visible = true, VisibleIndex = 0 },
            new GridColumn { FieldName = nameof(Domain.Entities.Addition.Name), Caption = Resources.Name, Visible = true, VisibleIndex = 1 },
            new GridColumn { FieldName = nameof(Domain.Entities.Addition.AdditionSpec), Caption = Resources.ContractStandard, Visible = true, VisibleIndex = 2, OptionsColumn = { AllowEdit = false } }
        });
        grdvAdditions.CustomColumnDisplayText += (_, e) =>
        {
            if (e.Value is AdditionSpec spec)
                e.DisplayText = spec.GetName();
        };

        tabs.TabPages.AddRange(new[] { tabDetails, tabNotification, tabBudget, tabMeasurement, tabContacts, tabDocuments, tabTimer, tabInvoices });
        split.Panel1.Controls.Add(gridAdditions);
        split.Panel2.Controls.Add(tabs);
        Controls.Add(split);
        // The top dock control is added after the fill split, so WinForms docks it first and the
        // split fills what is left below it.
        Controls.Add(barDockTop);
        Size = new System.Drawing.Size(1200, 700);

        // Copy and new version share one handler, told apart by the flag.
        btnCopy.OnAsyncItemClick((_, _) => CopyAdditionAsync(false));
        btnNewVersion.OnAsyncItemClick((_, _) => CopyAdditionAsync(true));
        btnDelete.OnAsyncItemClick((_, _) => DeleteSelectedAsync());
        btnPrint.ItemClick += (_, _) => _command.Print(Additions, FocusedAddition!);
        btnPrintWrong.OnAsyncItemClick((_, _) => WithProgressBarAsync(_command.PrintWrongAdditionAsync));
        btnOpenInConnected.ItemClick += (_, _) => OpenLink(_command.GetContractLink(FocusedAddition!));
        btnHelp.ItemClick += (_, _) => _command.ShowHelp(SelectedHelpChapter);
        grdvAdditions.OnAsyncFocusedRowObjectChanged((_, _) => ShowFocusedAdditionAsync());
        tabs.OnAsyncSelectedPageChanged((_, _) => ShowSelectedTabAsync());
        // Additions with changes not yet synced to the connected project carry the connected icon.
        grdvAdditions.ApplyIconForRowIndicator<Domain.Entities.Addition>(a =>
            a is not null && _connectedChanges.Contains(a.Id) ? Misazo.MeldeVan.Images.Properties.Resources.gemini_connected_16x16 : null);
        // Runs when a row edit is committed; only rows that are additions are saved, and the save
        // is awaited before the handler completes.
        grdvAdditions.OnAsyncValidateRow(async (_, e) =>
        {
            if (e.Row is Domain.Entities.Addition addition)
                await _command.SaveAdditionAsync(addition);
        });
    }

    public void WithCommand(IAdditionViewCommand command) => _command = command;

    private List<Domain.Entities.Addition> Additions
    {
        // If the grid is bound to anything other than a List of additions, a fresh empty list is
        // returned, and additions added to that list never reach the grid.
        get => gridAdditions.DataSource as List<Domain.Entities.Addition> ?? [];
        set => gridAdditions.DataSource = value;
    }

    private Domain.Entities.Addition? FocusedAddition => grdvAdditions.GetFocusedRow() as Domain.Entities.Addition;

    /// <summary>
    /// The help page follows the selected tab.
    /// </summary>
    private HelpChapters SelectedHelpChapter
    {
        get
        {
            var page = tabs.SelectedTabPage;
            if (page == tabBudget)
                return HelpChapters.Budget;
            if (page == tabMeasurement)
                return HelpChapters.ReferenceMeasurement;
            if (page == tabContacts)
                return HelpChapters.ReferenceContact;
            if (page == tabDocuments)
                return HelpChapters.ReferenceDocument;
            if (page == tabTimer)
                return HelpChapters.InvoiceCreation_Timework;
            return HelpChapters.Empty;
        }
    }

    /// <summary>
    /// Write access comes first so editability and buttons are set before rows appear; project and
    /// groups come before ReloadAdditionsAsync because it ends in ShowFocusedAdditionAsync, which
    /// hands the groups to the form.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
        _canWrite = await _command.HasWriteAccessAsync();
        grdvAdditions.OptionsBehavior.Editable = _canWrite;
        btnNew.Enabled = btnCopy.Enabled = btnNewVersion.Enabled = btnDelete.Enabled = _canWrite;
        _project = await _command.GetProjectAsync();
        _groups = await _command.GetAdditionGroupsAsync();
        grdvAdditions.AddSchemaColumns(await _command.GetUserDefinedSchemaAsync(), true, true);

        // One "new addition" entry per contract standard, and one for an addition under a simple contract.
        foreach (var standard in await _command.GetContractStandardsAsync())
            AddNewAdditionItem(standard.Name, SpecOf(standard));
        AddNewAdditionItem(AdditionSpec.Simple.GetName(), AdditionSpec.Simple);

        // Custom reports are added under the print button, and running one goes through the
        // progress bar.
        btnPrint.AddCustomReportsMenu(await _command.GetCustomReportsAsync(), null, t => WithProgressBarAsync(t));
        btnPrintWrong.Visibility = await _command.HasWrongAdditionsAsync() ? BarItemVisibility.Always : BarItemVisibility.Never;

        await ReloadAdditionsAsync();
        await ReloadTimeworkAsync();
    }

    /// <summary>
    /// Each menu entry is registered with the bar manager before it joins the new-addition submenu,
    /// and its click captures the spec it creates.
    /// </summary>
    private void AddNewAdditionItem(string caption, AdditionSpec spec)
    {
        var item = new BarButtonItem(barManager, caption);
        barManager.Items.Add(item);
        btnNew.AddItem(item);
        item.OnAsyncItemClick((_, _) => CreateAdditionAsync(spec));
    }

    /// <summary>
    /// Matches the standard by id against the six known ids; any other standard creates a regular
    /// addition. For example, a standard with Ns8415Id gives Ns8415, which later shows the general
    /// form.
    /// </summary>
    private static AdditionSpec SpecOf(ContractStandard standard)
    {
        if (standard.Id == ContractStandard.Ns8405Id)
            return AdditionSpec.Ns8405;
        if (standard.Id == ContractStandard.Ns8406Id)
            return AdditionSpec.Ns8406;
        if (standard.Id == ContractStandard.Ns8407Id)
            return AdditionSpec.Ns8407;
        if (standard.Id == ContractStandard.Ns8415Id)
            return AdditionSpec.Ns8415;
        if (standard.Id == ContractStandard.Ns8416Id)
            return AdditionSpec.Ns8416;
        if (standard.Id == ContractStandard.Ns8417Id)
            return AdditionSpec.Ns8417;
        return AdditionSpec.Regular;
    }

    /// <summary>
    /// Budget data is filled on a new list that holds the same additions. The connected-change set
    /// is fetched before binding so the icons are right on first show. The right side is then
    /// rebuilt for whatever row is focused after rebinding.
    /// </summary>
    public async Task ReloadAdditionsAsync()
    {
        var additions = await _command.GetAdditionsAsync();
        await _command.FillAdditionWithBudgetDataAsync([.. additions]);
        _connectedChanges = await _command.GetAdditionsWithConnectedChangesAsync(additions);
        Additions = additions;
        await ShowFocusedAdditionAsync();
    }

    /// <summary>
    /// Builds the time-work view once; later calls change nothing and return an already finished
    /// task.
    /// </summary>
    public Task ReloadTimeworkAsync()
    {
        if (_timeWorkView is null)
        {
            _timeWorkView = _command.GetTimeWorkView();
            _timeWorkView.Dock = DockStyle.Fill;
            tabTimer.Controls.Add((Control)_timeWorkView);
            DisposeWith(_timeWorkView);
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// The budget view is told about project changes only if it already exists.
    /// </summary>
    public async Task ReloadProjectAsync()
    {
        _project = await _command.GetProjectAsync();
        if (_budgetView is not null)
            await _budgetView.ProjectModifiedAsync();
    }

    /// <summary>
    /// Refills budget figures for the bound additions and repaints the grid without rebinding, so
    /// focus and selection stay put.
    /// </summary>
    public async Task ReloadBudgetsAsync()
    {
        await _command.FillAdditionWithBudgetDataAsync([.. Additions]);
        grdvAdditions.RefreshData();
    }

    public Task ReloadAdditionsWithInvoicesAsync() => _command.SetAdditionInvoicesAsync(Additions);

    /// <summary>
    /// Recomputes the set for all bound additions and repaints so the row icons change.
    /// </summary>
    public async Task ReloadConnectedChangesAsync(Guid additionId)
    {
        _connectedChanges = await _command.GetAdditionsWithConnectedChangesAsync(Additions);
        grdvAdditions.RefreshData();
    }

    /// <summary>
    /// All unread notes go into one info message, one per line; with no notes nothing is shown.
    /// </summary>
    public async Task ShowUnreadNotesAsync()
    {
        var notes = await _command.GetUnreadNotesAsync();
        if (notes.Count > 0)
            ShowInfo(string.Join(Environment.NewLine, notes.Select(n => n.ToString())));
    }

    /// <summary>
    /// Puts the form for the focused addition's specification on the details tab (and the NS notice
    /// on its own tab) and hands it the addition; the other tabs follow the same addition.
    /// </summary>
    private async Task ShowFocusedAdditionAsync()
    {
        // Each old view is taken off its page before it is disposed, so a page never holds a
        // disposed control.
        if (_specView is not null)
        {
            tabDetails.Controls.Remove((Control)_specView);
            _specView.Dispose();
            _specView = null;
        }
        if (_incomingInvoicesView is not null)
        {
            tabInvoices.Controls.Remove((Control)_incomingInvoicesView);
            _incomingInvoicesView.Dispose();
            _incomingInvoicesView = null;
        }
        if (_notificationView is not null)
        {
            tabNotification.Controls.Remove((Control)_notificationView);
            _notificationView.Dispose();
            _notificationView = null;
        }
        // Reset first, so an addition without a notice, or no focused addition, leaves the notice
        // tab hidden and the default details caption.
        tabNotification.PageVisible = false;
        tabDetails.Text = Resources.TabDetailsText;

        var focused = FocusedAddition;
        btnOpenInConnected.Enabled = focused is not null && !string.IsNullOrEmpty(_command.GetContractLink(focused));
        btnCopy.Enabled = btnNewVersion.Enabled = _canWrite && focused is not null;
        // With nothing focused the details and invoices tabs stay empty and the selected tab is
        // not refreshed.
        if (focused is not { } addition)
            return;

        // A spec with no arm here gets no form, so the details tab is left empty but is still
        // captioned by DetailsCaption.
        _specView = addition.AdditionSpec switch
        {
            AdditionSpec.Regular => _command.GetRegularView(_groups),
            AdditionSpec.Simple => _command.GetSimpleView(),
            AdditionSpec.Ns8406 or AdditionSpec.NS8406 => _command.GetNsCostSpecView(addition.AdditionSpec),
            AdditionSpec.Ns8405 or AdditionSpec.NS8405 or AdditionSpec.Ns8407 or AdditionSpec.Ns8415 or AdditionSpec.Ns8416 or AdditionSpec.Ns8417
                => _command.GetNsGeneralView(addition.AdditionSpec, _groups),
            _ => null
        };
        if (_specView is not null)
        {
            _specView.Dock = DockStyle.Fill;
            tabDetails.Controls.Add((Control)_specView);
            // Only a form that implements IAddition is given the addition; it is added to the page
            // first and loaded after.
            if (_specView is IAddition form)
                await form.SetAdditionAsync(addition);
        }
        // For example, Ns8406 gives the cost-spec caption, while Regular and Simple keep the
        // default caption.
        tabDetails.Text = DetailsCaption(addition.AdditionSpec);

        // The NS standards with a notice form (8405, 8407, 8417) show it on its own tab.
        var notificationCaption = NotificationCaption(addition.AdditionSpec);
        // Null for other specs, which keeps the notice page hidden after the reset above.
        if (notificationCaption is not null)
        {
            _notificationView = _command.GetNsNotificationView(addition.AdditionSpec);
            _notificationView.Dock = DockStyle.Fill;
            tabNotification.Controls.Add((Control)_notificationView);
            tabNotification.Text = notificationCaption;
            tabNotification.PageVisible = true;
            if (_notificationView is IAddition notification)
                await notification.SetAdditionAsync(addition);
        }

        // The invoice list is built for this addition's id, which is why it is rebuilt on every
        // focus change rather than reused.
        _incomingInvoicesView = _command.GetIncomingInvoiceListView(addition.Id);
        _incomingInvoicesView.Dock = DockStyle.Fill;
        tabInvoices.Controls.Add((Control)_incomingInvoicesView);

        // Runs last so a lazily built tab shows the newly focused addition.
        await ShowSelectedTabAsync();
    }

    /// <summary>
    /// Both spellings of each standard map to the same caption; anything else falls back to the
    /// default.
    /// </summary>
    private static string DetailsCaption(AdditionSpec spec) => spec switch
    {
        AdditionSpec.Ns8405 or AdditionSpec.NS8405 => Resources.TabNS8405General,
        AdditionSpec.Ns8406 or AdditionSpec.NS8406 => Resources.TabNS8406CostSpec,
        AdditionSpec.Ns8407 or AdditionSpec.NS8407 => Resources.TabNS8407General,
        AdditionSpec.Ns8415 or AdditionSpec.NS8415 => Resources.TabNS8415General,
        AdditionSpec.Ns8416 or AdditionSpec.NS8416 => Resources.TabNS8416General,
        AdditionSpec.Ns8417 or AdditionSpec.NS8417 => Resources.TabNS8417General,
        _ => Resources.TabDetailsText
    };

    private static string? NotificationCaption(AdditionSpec spec) => spec switch
    {
        AdditionSpec.Ns8405 or AdditionSpec.NS8405 => Resources.TabNS8405Notification,
        AdditionSpec.Ns8407 or AdditionSpec.NS8407 => Resources.TabNS8407Notification,
        AdditionSpec.Ns8417 or AdditionSpec.NS8417 => Resources.TabNS8417Notification,
        _ => null
    };

    /// <summary>
    /// The budget, measurement, contacts and documents views are made the first time their tab is
    /// opened and then follow the focused addition.
    /// </summary>
    private async Task ShowSelectedTabAsync()
    {
        // With nothing focused, the lazy views keep showing the last addition they were given.
        if (FocusedAddition is not { } addition)
            return;

        var page = tabs.SelectedTabPage;
        if (page == tabBudget)
        {
            _budgetView ??= Host(tabBudget, _command.GetBudgetView());
            await _budgetView.SetAdditionAsync(addition, true);
        }
        else if (page == tabMeasurement)
        {
            // The measurement view is first built with this addition's id; later visits switch it
            // through SetAdditionAsync.
            _measurementView ??= Host(tabMeasurement, _command.GetMeasurementView(addition.Id));
            await _measurementView.SetAdditionAsync(addition);
        }
        else if (page == tabContacts)
        {
            // The contacts view gets its first addition through the command, so SetAddition is
            // called only on later visits.
            if (_contactsView is null)
                _contactsView = Host(tabContacts, _command.GetContactsView(addition));
            else
                _contactsView.SetAddition(addition);
        }
        else if (page == tabDocuments)
        {
            if (_documentsView is null)
            {
                _documentsView = Host(tabDocuments, _command.GetDocumentsView());
                // Read-only is fixed when the view is built, from the write access known at that
                // time.
                _documentsView.ReadOnly = !_canWrite;
            }
            await _documentsView.LoadDocumentsAsync(addition.Id);
        }
    }

    /// <summary>
    /// Docks the view, adds it to the page and ties its disposal to this control; the cast goes
    /// through object because T is only known to be an IView.
    /// </summary>
    private T Host<T>(XtraTabPage page, T view) where T : IView
    {
        view.Dock = DockStyle.Fill;
        page.Controls.Add((Control)(object)view);
        DisposeWith(view);
        return view;
    }

    /// <summary>
    /// A simple addition always gets the Simple type; every other spec asks the command for the
    /// default type.
    /// </summary>
    private async Task<AdditionType> DefaultTypeAsync(AdditionSpec spec) =>
        spec == AdditionSpec.Simple ? AdditionType.Simple : await _command.GetDefaultAdditionTypeAsync();

    private async Task CreateAdditionAsync(AdditionSpec spec)
    {
        // The dialog is given the command's number lookup; cancelling creates nothing.
        using var dlg = new CopyAdditionDialog(true, spec == AdditionSpec.Simple)
        {
            DefaultType = await DefaultTypeAsync(spec),
            GetNumber = _command.GetAdditionNumberAsync
        };
        if (dlg.Show() != DialogResult.OK)
            return;

        var addition = await WithProgressBarAsync(() => _command.CreateAsync(spec, dlg.NewName, dlg.NewNumber, dlg.NewType));
        if (addition is null)
            return;

        // The new addition is appended to the bound list and the grid is refreshed without a full
        // reload, so its budget data and connected-change icon are not fetched again here.
        Additions.Add(addition);
        grdvAdditions.RefreshData();
    }

    /// <summary>
    /// Copies the focused addition, or makes a new version of it (the version's parent is the
    /// addition it revises); an invoiced addition gets no new version.
    /// </summary>
    private async Task CopyAdditionAsync(bool newVersion)
    {
        if (FocusedAddition is not { } source)
            return;
        // Only a new version is refused for an invoiced addition; a plain copy goes ahead.
        if (newVersion && await _command.IsAdditionInvoicedAsync(source))
        {
            ShowWarning(Resources.NoNewVersionAdditionInvoiced);
            return;
        }

        using var dlg = new CopyAdditionDialog(false, source.AdditionSpec == AdditionSpec.Simple, newVersion)
        {
            DefaultType = await DefaultTypeAsync(source.AdditionSpec),
            GetNumber = _command.GetAdditionNumberAsync,
            SourceAddition = source
        };
        if (dlg.Show() != DialogResult.OK)
            return;

        // Only a new version points back to its source through ParentId; a copy has no parent.
        var target = new Domain.Entities.Addition
        {
            Name = dlg.NewName,
            Number = dlg.NewNumber,
            AdditionType = dlg.NewType,
            ParentId = newVersion ? source.Id : null
        };
        var copy = await WithProgressBarAsync(() => _command.CopyAsync(source, target, dlg.CopyDocs));
        // Only a failed new version shows a warning; a failed copy is silent, and the list is
        // reloaded in both cases.
        if (copy is null && newVersion)
            ShowWarning(Resources.NewVersionCouldNotBeAdded);
        await ReloadAdditionsAsync();
    }

    private async Task DeleteSelectedAsync()
    {
        var selected = grdvAdditions.GetSelectedRows<Domain.Entities.Addition>();
        if (selected.Count == 0 || !ShowYesNoWarning(Resources.DeleteSelectedAdditions))
            return;
        // One connected addition in the selection stops the whole delete before anything is
        // removed.
        foreach (var addition in selected)
        {
            if (await _command.IsConnectedAdditionAsync(addition.Id))
            {
                ShowWarning(Resources.GeminiConnectedAdditionCannotBeDeleted);
                return;
            }
        }

        // The command gets both the selection and the full list of bound additions.
        var result = await _command.DeleteAdditionsAsync(selected, Additions);
        if (!result.Success)
            ShowWarning(Resources.AdditionCannotBeDeleted);
        // The list is reloaded even after a failed delete, so the grid matches what the command
        // returns.
        await ReloadAdditionsAsync();

        // With the last addition gone the project's contract standard is free to be chosen again.
        if (result.Success && Additions.Count == 0 && _project is { ContractType: not ContractType.None })
            await _command.ResetProjectContractTypeAsync();
    }
}
