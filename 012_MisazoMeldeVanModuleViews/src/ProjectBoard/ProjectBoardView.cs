/*
 * Builds a project dashboard in code: an accordion menu docked left, and a panel on the right
 * holding labels, links, a chart and three read-only grids. Menu and link clicks go through the
 * command object. The public setters are how figures reach the controls, and EnableControls gates
 * menu entries by read rights. The command is set in the constructor and can be swapped with
 * WithCommand. SetChart clears the chart's series while SetInvoices appends one, so SetInvoices
 * must come after SetChart or its series is lost.
 */
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.ProjectBoard;

/// <summary>
/// The first tab of an open project: the project's figures on the right and, on the left, one
/// entry per project screen. An entry hands its Show*Args to the command, which fills in the
/// project and workspace and publishes it; the module that subscribes opens the screen.
/// </summary>
public class ProjectBoardView : UserControlWithProgressBar, IProjectBoardView
{
    /// <summary>
    /// Not readonly because WithCommand may replace it. The click lambdas read this field when
    /// clicked, so they always use the current command.
    /// </summary>
    private IProjectBoardViewCommand _command;

    private readonly AccordionControl _menu = new() { Dock = DockStyle.Left, Width = 220 };
    private readonly PanelControl _board = new() { Dock = DockStyle.Fill };
    private readonly LabelControl _lblProject = new() { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical };
    private readonly LabelControl _lblAmounts = new() { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical };
    private readonly LabelControl _lblWarning = new() { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical, Visible = false };
    private readonly HyperlinkLabelControl _lnkGeminiConnected = new() { Dock = DockStyle.Top, Visible = false };
    private readonly HyperlinkLabelControl _lnkSmartDok = new() { Dock = DockStyle.Top, Text = Resources.SmartDok };
    private readonly ChartControl _chart = new() { Dock = DockStyle.Top, Height = 220 };
    private readonly GridControl _gridHours = new() { Dock = DockStyle.Fill };
    private readonly GridControl _gridInvoicingPlan = new() { Dock = DockStyle.Bottom, Height = 120 };
    private readonly GridControl _gridAdditions = new() { Dock = DockStyle.Bottom, Height = 120 };

    /// <summary>
    /// Menu order comes from the AddRange in the constructor, not from this field order, which is
    /// why notes appears third.
    /// </summary>
    private readonly AccordionControlElement _btnMetadata = Item(Resources.ProjectMetadata);
    private readonly AccordionControlElement _btnBudget = Item(Resources.Budget);
    private readonly AccordionControlElement _btnAdditions = Item(Resources.Additions);
    private readonly AccordionControlElement _btnInvoices = Item(Resources.Invoice);
    private readonly AccordionControlElement _btnMeasurements = Item(Resources.Measurements);
    private readonly AccordionControlElement _btnSubcontracting = Item(Resources.Subcontractors);
    private readonly AccordionControlElement _btnAccompanyLetters = Item(Resources.AccompanyLetters);
    private readonly AccordionControlElement _btnProductionPlan = Item(Resources.ProductionPlan);
    private readonly AccordionControlElement _btnLogBook = Item(Resources.LogBook);
    private readonly AccordionControlElement _btnCostGroupStatistics = Item(Resources.CostGroups);
    private readonly AccordionControlElement _btnResourceStatistics = Item(Resources.ResourceStatistics);
    private readonly AccordionControlElement _btnTimeStatistics = Item(Resources.TotalHours);
    private readonly AccordionControlElement _btnProdCodeStatistics = Item(Resources.ProdCodeStatistics);
    private readonly AccordionControlElement _btnNotes = Item(Resources.NotesCount);

    public ProjectBoardView(IProjectBoardViewCommand command)
    {
        _command = command;

        _menu.Elements.AddRange([
            _btnMetadata, _btnBudget, _btnNotes, _btnAdditions, _btnInvoices, _btnMeasurements, _btnSubcontracting,
            _btnAccompanyLetters, _btnProductionPlan, _btnLogBook, _btnCostGroupStatistics, _btnResourceStatistics,
            _btnTimeStatistics, _btnProdCodeStatistics]);

        // Metadata and budget go through the public Show methods, so a click and an outside call
        // build the same args. A click opens metadata without the GC tab.
        _btnMetadata.Click += async (_, _) => await ShowMetadataAsync(false);
        _btnBudget.Click += async (_, _) => await ShowBudgetAsync();
        // Notes reuses the budget screen with ShowUnreadNotes set, which is why EnableControls
        // gives it the same rights as budget.
        _btnNotes.Click += async (_, _) => await _command.ShowViewAsync(new ShowBudgetArgs { ShowUnreadNotes = true });
        _btnAdditions.Click += async (_, _) => await _command.ShowViewAsync(new ShowAdditionsArgs());
        _btnInvoices.Click += async (_, _) => await _command.ShowViewAsync(new ShowInvoicesArgs());
        _btnMeasurements.Click += async (_, _) => await _command.ShowViewAsync(new ShowMeasurementArgs());
        _btnSubcontracting.Click += async (_, _) => await _command.ShowViewAsync(new ShowSubcontractingArgs());
        _btnAccompanyLetters.Click += async (_, _) => await _command.ShowViewAsync(new ShowAccompanyLetterArgs());
        _btnProductionPlan.Click += async (_, _) => await _command.ShowViewAsync(new ShowProductionPlanArgs());
        _btnLogBook.Click += async (_, _) => await _command.ShowViewAsync(new ShowLogBookArgs());
        _btnCostGroupStatistics.Click += async (_, _) => await _command.ShowViewAsync(new ShowCostGroupStatisticsArgs());
        _btnResourceStatistics.Click += async (_, _) => await _command.ShowViewAsync(new ShowResourceStatisticsArgs());
        _btnTimeStatistics.Click += async (_, _) => await _command.ShowViewAsync(new ShowTimeStatisticsArgs());
        _btnProdCodeStatistics.Click += async (_, _) => await _command.ShowViewAsync(new ShowProdCodeStatArgs());

        // The link getters are called on each click, so each click opens the command's current
        // URL. Open ignores a null or empty result.
        _lnkGeminiConnected.Click += (_, _) => Open(_command.GetGeminiConnectedProjectLink());
        _lnkSmartDok.Click += (_, _) => Open(_command.GetSmartDokUrl());

        // Columns are named through nameof, so renaming a property keeps its column bound. The
        // invoicing-plan grid is given no column names.
        InitGrid(_gridHours, nameof(SummaryTimeStat.TypeName), nameof(SummaryTimeStat.ResourceName), nameof(SummaryTimeStat.ResourceQuantity));
        InitGrid(_gridInvoicingPlan);
        InitGrid(_gridAdditions, nameof(ProjectBoardAddition.Number), nameof(ProjectBoardAddition.Name),
            nameof(ProjectBoardAddition.Amount), nameof(ProjectBoardAddition.Date), nameof(ProjectBoardAddition.Invoices));

        // Docked controls are laid out from the last added to the first. So the project label ends
        // up topmost, with amounts, warning, links and chart below it. The invoicing plan sits at
        // the very bottom with additions above it, and the hours grid fills the middle. _menu,
        // added after _board, takes the left edge before _board fills the rest.
        _board.Controls.AddRange([_gridHours, _gridAdditions, _gridInvoicingPlan, _chart, _lnkSmartDok, _lnkGeminiConnected, _lblWarning, _lblAmounts, _lblProject]);
        Controls.Add(_board);
        Controls.Add(_menu);
    }

    public void WithCommand(IProjectBoardViewCommand command) => _command = command;

    /// <summary>
    /// Runs the current command's load inside WithProgressBarAsync.
    /// </summary>
    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    /// <summary>
    /// Only enables or disables entries; an entry without its read right stays visible but greyed.
    /// Any of the three budget read rights enables both budget and notes. Time and prod-code
    /// statistics share the hours-statistics right.
    /// </summary>
    public void EnableControls(UserPermission permission)
    {
        _btnMetadata.Enabled = permission.HasReadRight(Domain.Enums.Right.ProjectMetadata);
        _btnBudget.Enabled = _btnNotes.Enabled = permission.HasReadRight(Domain.Enums.Right.ProjectBudgetDescription)
            || permission.HasReadRight(Domain.Enums.Right.ProjectBudgetPrices)
            || permission.HasReadRight(Domain.Enums.Right.ProjectBudgetCalculations);
        _btnAdditions.Enabled = permission.HasReadRight(Domain.Enums.Right.ProjectAdditions);
        _btnInvoices.Enabled = permission.HasReadRight(Domain.Enums.Right.ProjectInvoices);
        _btnMeasurements.Enabled = permission.HasReadRight(Domain.Enums.Right.ProjectMeasurements);
        _btnSubcontracting.Enabled = permission.HasReadRight(Domain.Enums.Right.ProjectSubcontracting);
        _btnAccompanyLetters.Enabled = permission.HasReadRight(Domain.Enums.Right.ProjectAccompanyLetters);
        _btnProductionPlan.Enabled = permission.HasReadRight(Domain.Enums.Right.ProjectProductionPlan);
        _btnLogBook.Enabled = permission.HasReadRight(Domain.Enums.Right.ProjectLogBook);
        _btnCostGroupStatistics.Enabled = permission.HasReadRight(Domain.Enums.Right.ProjectStatisticsCostGroupStatistics);
        _btnResourceStatistics.Enabled = permission.HasReadRight(Domain.Enums.Right.ProjectStatisticsResourceStatistics);
        _btnTimeStatistics.Enabled = _btnProdCodeStatistics.Enabled = permission.HasReadRight(Domain.Enums.Right.ProjectStatisticsHoursStatistics);
    }

    public Task ShowMetadataAsync(bool showGcTab) => _command.ShowViewAsync(new ShowMetadataArgs { ShowGcTab = showGcTab });

    /// <summary>
    /// The click path always passes null, so only outside callers can ask for a specific budget to
    /// be focused.
    /// </summary>
    public Task ShowBudgetAsync(Guid? budgetId = null) => _command.ShowViewAsync(new ShowBudgetArgs { FocusBudgetId = budgetId });

    /// <summary>
    /// connectedContract may be null: the null-conditional check compared with true then hides the
    /// link instead of throwing.
    /// </summary>
    public void SetProjectData(Project project, GeminiConnectedContractInfo connectedContract)
    {
        _lblProject.Text = project.NumberAndName;
        _lnkGeminiConnected.Text = Resources.GeminiConnected;
        _lnkGeminiConnected.Visible = connectedContract?.IsGeminiConnected == true;
    }

    public void SetUnreadNotes(int count, int additionCount)
    {
        // For example, count 3 and additionCount 1 give the NotesCount text, ": 3", two spaces,
        // then the NotesAdditionCount text and ": 1".
        _btnNotes.Text = $"{Resources.NotesCount}: {count}  {Resources.NotesAdditionCount}: {additionCount}";
    }

    /// <summary>
    /// Display order differs from parameter order: deposit is passed fourth but shown last, after
    /// optional. N2 formats with two decimals and group separators in the current culture, so
    /// 12345.6 shows as 12,345.60 under an English culture.
    /// </summary>
    public void SetAmounts(decimal contract, decimal addition, decimal invoiced, decimal deposit, decimal optional)
    {
        _lblAmounts.Text = string.Join(Environment.NewLine,
            $"{Resources.Budget}: {contract:N2}",
            $"{Resources.Additions}: {addition:N2}",
            $"{Resources.Invoiced}: {invoiced:N2}",
            $"{Resources.Optional}: {optional:N2}",
            $"{Resources.Deposit}: {deposit:N2}");
    }

    /// <summary>
    /// Copies the array so the extra row never touches the caller's array. Any nonzero unspecified
    /// value, negative included, adds one row labelled TotalHours with no resource name; zero adds
    /// nothing. For example, two stats and 7.5 unspecified give three rows.
    /// </summary>
    public void SetHours(SummaryTimeStat[] stat, decimal unspecified)
    {
        var rows = stat.ToList();
        if (unspecified != 0)
            rows.Add(new SummaryTimeStat { TypeName = Resources.TotalHours, ResourceQuantity = unspecified });
        _gridHours.DataSource = rows;
    }

    /// <summary>
    /// Clears every series first, so a repeat call replaces the chart rather than duplicating it.
    /// This also drops any series SetInvoices added earlier.
    /// </summary>
    public void SetChart(Dictionary<DateTime, decimal> invoiced, Dictionary<DateTime, decimal> cost)
    {
        _chart.Series.Clear();
        _chart.Series.Add(Series(Resources.Invoiced, invoiced));
        _chart.Series.Add(Series(Resources.Cost, cost));
    }

    public void SetInvoicingPlan(List<InvoicingPlan> list) => _gridInvoicingPlan.DataSource = list;

    public void SetInvoices(Dictionary<DateTime, decimal> invoices)
    {
        // Appends without clearing, so each call adds one more series.
        _chart.Series.Add(Series(Resources.Invoice, invoices));
    }

    public void SetAdditions(List<ProjectBoardAddition> approved, List<ProjectBoardAddition> notified)
    {
        // Approved rows come first, then notified rows. None of the grid's columns tells the two
        // kinds apart.
        _gridAdditions.DataSource = approved.Concat(notified).ToList();
    }

    public void ShowAdditionsStandardWarning()
    {
        // Nothing in this class sets Visible back to false, so once shown the warning stays for
        // the life of the view.
        _lblWarning.Text = Resources.AdditionsStandardWarning;
        _lblWarning.Visible = true;
    }

    private static AccordionControlElement Item(string text) => new() { Style = ElementStyle.Item, Text = text };

    /// <summary>
    /// Points are sorted by date so the series runs in time order. It binds by member name to each
    /// KeyValuePair's Key and Value properties. An empty dictionary gives an empty series.
    /// </summary>
    private static Series Series(string name, Dictionary<DateTime, decimal> data)
    {
        return new Series
        {
            Name = name,
            DataSource = data.OrderBy(p => p.Key).ToList(),
            ArgumentDataMember = "Key",
            ValueDataMembersSerializable = "Value",
        };
    }

    /// <summary>
    /// The view is both set as MainView and added to ViewCollection. Every column is visible, and
    /// editing is off for the whole grid.
    /// </summary>
    private static void InitGrid(GridControl grid, params string[] fields)
    {
        var view = new GridView { GridControl = grid };
        view.OptionsBehavior.Editable = false;
        view.Columns.AddRange(fields.Select(field => new DevExpress.XtraGrid.Columns.GridColumn { FieldName = field, Visible = true }).ToArray());
        grid.MainView = view;
        grid.ViewCollection.Add(view);
    }

    /// <summary>
    /// UseShellExecute lets the shell choose the handler for a URL. Without it, on .NET Core, where
    /// it defaults to false, Process.Start would try to run the link as a program.
    /// </summary>
    private static void Open(string? link)
    {
        if (!string.IsNullOrEmpty(link))
            Process.Start(new ProcessStartInfo(link) { UseShellExecute = true });
    }
}
