using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.Addition;

/// <summary>
/// The additions tab of a project: the additions on the left; on the right the form that fits the
/// focused addition's specification (regular, simple or an NS form), its time registrations,
/// documents and incoming invoices. A committed row edit saves the addition.
/// </summary>
[Localization("e5f6a7b8-c9d0-41e2-8f3a-4b5c6d7e8f90")]
public class AdditionView : UserControlWithProgressBar, IAdditionView
{
    private IAdditionViewCommand _command;
    private List<Domain.Entities.AdditionGroup> _groups = [];
    private IView? _specView;
    private IView? _timeWorkView;
    private IView? _incomingInvoicesView;

    private readonly BarManager barManager = new();
    private readonly Bar bar = new() { BarName = "Tools", DockStyle = BarDockStyle.Top, Text = "Tools" };
    private readonly BarButtonItem btnNew = new() { Caption = Resources.NewAddition };
    private readonly BarButtonItem btnDelete = new() { Caption = Resources.DeleteSelectedAdditions };
    private readonly BarButtonItem btnPrint = new() { Caption = "Print" };
    private readonly BarDockControl barDockTop = new() { Dock = DockStyle.Top };
    private readonly SplitContainerControl split = new() { Dock = DockStyle.Fill };
    private readonly GridControl gridAdditions = new() { Dock = DockStyle.Fill };
    private readonly Misazo.MeldeVan.Controls.GridView grdvAdditions = new();
    private readonly XtraTabControl tabs = new() { Dock = DockStyle.Fill };
    private readonly XtraTabPage tabDetails = new() { Text = Resources.TabDetailsText };
    private readonly XtraTabPage tabTimer = new() { Text = Resources.TabTimerText };
    private readonly XtraTabPage tabInvoices = new() { Text = Resources.ViewInvoices };

    public AdditionView(IAdditionViewCommand command)
    {
        _command = command;

        barManager.Form = this;
        barManager.Bars.Add(bar);
        barManager.DockControls.Add(barDockTop);
        barManager.Items.AddRange(new BarItem[] { btnNew, btnDelete, btnPrint });
        bar.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new(btnNew), new(btnDelete), new(btnPrint) });
        barDockTop.Manager = barManager;

        gridAdditions.MainView = grdvAdditions;
        grdvAdditions.GridControl = gridAdditions;
        grdvAdditions.OptionsSelection.MultiSelect = true;
        grdvAdditions.OptionsView.ShowGroupPanel = false;
        grdvAdditions.Columns.AddRange(new[]
        {
            new GridColumn { FieldName = nameof(Domain.Entities.Addition.Number), Caption = Resources.AdditionNumber, Visible = true, VisibleIndex = 0 },
            new GridColumn { FieldName = nameof(Domain.Entities.Addition.Name), Caption = Resources.Name, Visible = true, VisibleIndex = 1 },
            new GridColumn { FieldName = nameof(Domain.Entities.Addition.AdditionSpec), Caption = Resources.ContractStandard, Visible = true, VisibleIndex = 2, OptionsColumn = { AllowEdit = false } }
        });

        tabs.TabPages.AddRange(new[] { tabDetails, tabTimer, tabInvoices });
        split.Panel1.Controls.Add(gridAdditions);
        split.Panel2.Controls.Add(tabs);
        Controls.Add(split);
        Controls.Add(barDockTop);
        Size = new System.Drawing.Size(1200, 700);

        btnNew.OnAsyncItemClick((_, _) => CreateAdditionAsync());
        btnDelete.OnAsyncItemClick((_, _) => DeleteSelectedAsync());
        btnPrint.ItemClick += (_, _) => _command.Print(Additions, FocusedAddition!);
        grdvAdditions.OnAsyncFocusedRowObjectChanged((_, _) => ShowFocusedAdditionAsync());
        grdvAdditions.OnAsyncValidateRow(async (_, e) =>
        {
            if (e.Row is Domain.Entities.Addition addition)
                await _command.SaveAdditionAsync(addition);
        });
    }

    public void WithCommand(IAdditionViewCommand command) => _command = command;

    private List<Domain.Entities.Addition> Additions
    {
        get => gridAdditions.DataSource as List<Domain.Entities.Addition> ?? [];
        set => gridAdditions.DataSource = value;
    }

    private Domain.Entities.Addition? FocusedAddition => grdvAdditions.GetFocusedRow() as Domain.Entities.Addition;

    protected override async Task ViewReadyAsync()
    {
        grdvAdditions.OptionsBehavior.Editable = await _command.HasWriteAccessAsync();
        _groups = await _command.GetAdditionGroupsAsync();
        await ReloadAdditionsAsync();
        await ReloadTimeworkAsync();
    }

    public async Task ReloadAdditionsAsync()
    {
        var additions = await _command.GetAdditionsAsync();
        await _command.FillAdditionWithBudgetDataAsync([.. additions]);
        Additions = additions;
        await ShowFocusedAdditionAsync();
    }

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

    public Task ReloadProjectAsync() => _command.GetProjectAsync();

    public Task ReloadBudgetsAsync() => _command.FillAdditionWithBudgetDataAsync([.. Additions]);

    public Task ReloadAdditionsWithInvoicesAsync() => _command.SetAdditionInvoicesAsync(Additions);

    public async Task ReloadConnectedChangesAsync(Guid additionId)
    {
        await _command.GetAdditionsWithConnectedChangesAsync(Additions);
        grdvAdditions.RefreshData();
    }

    public async Task ShowUnreadNotesAsync()
    {
        var notes = await _command.GetUnreadNotesAsync();
        if (notes.Count > 0)
            ShowInfo(string.Join(Environment.NewLine, notes.Select(n => n.ToString())));
    }

    /// <summary>
    /// Puts the form for the focused addition's specification on the details tab and hands it the
    /// addition; the incoming invoices tab follows the same addition.
    /// </summary>
    private async Task ShowFocusedAdditionAsync()
    {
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

        if (FocusedAddition is not { } addition)
            return;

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
            if (_specView is IAddition form)
                await form.SetAdditionAsync(addition);
        }

        _incomingInvoicesView = _command.GetIncomingInvoiceListView(addition.Id);
        _incomingInvoicesView.Dock = DockStyle.Fill;
        tabInvoices.Controls.Add((Control)_incomingInvoicesView);
    }

    private async Task CreateAdditionAsync()
    {
        var number = await _command.GetAdditionNumberAsync(default);
        var addition = await _command.CreateAsync(default, Resources.NewAddition, number.ToString(), default);
        if (addition is null)
            return;

        Additions.Add(addition);
        grdvAdditions.RefreshData();
    }

    private async Task DeleteSelectedAsync()
    {
        var selected = grdvAdditions.GetSelectedRows<Domain.Entities.Addition>();
        if (selected.Count == 0 || !ShowYesNoWarning(Resources.DeleteSelectedAdditions))
            return;

        var result = await _command.DeleteAdditionsAsync(selected, Additions);
        if (!result.Success)
            ShowWarning(Resources.AdditionCannotBeDeleted);
        await ReloadAdditionsAsync();
    }
}
