/*
 * Loads project statistics through the command object and binds their items to the statistics
 * grid. Whenever the current item changes, the position handler fills the chart series, the
 * summary text boxes and the hours grid for that item from dictionaries on the loaded statistics,
 * keyed by the item's Id. Loading happens when the view is ready, on reload and on the refresh
 * button, each time through WithProgressBarAsync. Double-clicking a data row asks the command to
 * open that project.
 */
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Linq;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectStatistics;

[Localization("771695b2-150d-4077-b53b-f95c8d6e9d9a")]
public partial class ProjectStatisticsView : UserControlWithProgressBar, IProjectStatisticsView
{
    private readonly ILayoutManager _layoutManager;
    private IProjectStatisticsViewCommand _command;
    /// <summary>
    /// Null until the first load finishes; the position handler reads its dictionaries.
    /// </summary>
    private Application.Common.Models.ProjectStatistics _projectStatistics;

    /// <summary>
    /// Replaces the command passed to the constructor, so later loads and double-clicks go to the
    /// new one.
    /// </summary>
    public void WithCommand(IProjectStatisticsViewCommand command)
    {
        _command = command;
    }

    private Application.Common.Models.ProjectStatistics ProjectStatistics
    {
        set
        {
            // Stored before the grid is rebound because rebinding can move the current position,
            // and the handler then reads the dictionaries from this field.
            _projectStatistics = value;

            bindSrcStatistics.DataSource = _projectStatistics.Items;

            // Focuses the last row, so after each load the chart and summary boxes show the final
            // item.
            grdvStatistics.MoveLast();
        }
    }

    public ProjectStatisticsView(ILayoutManager layoutManager, IProjectStatisticsViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;
        InitializeComponent();

        // Subscribed after InitializeComponent, because the controls only exist from that point
        // on.
        bindSrcStatistics.PositionChanged += BindSrcStatistics_PositionChanged;
        grdvStatistics.DoubleClick += grdvStatistics_DoubleClick;
        gridHours.CustomUnboundColumnData += GridHours_CustomUnboundColumnData;
        btnRefresh.OnAsyncItemClick(btnRefresh_ItemClickAsync);
    }

    protected override Task ViewReadyAsync()
    {
        _layoutManager.ApplyLayout(grdvStatistics);

        // No overlay: the load and the binding it triggers stay on the UI thread.
        return WithProgressBarAsync(LoadDataAsync, false);
    }

    public override Task ReloadAsync()
    {
        return WithProgressBarAsync(LoadDataAsync, false);
    }

    private void BindSrcStatistics_PositionChanged(object sender, EventArgs e)
    {
        // Returns when nothing is current, for example after an empty list is bound.
        if (bindSrcStatistics.Current is not ProjectStatisticsItem current)
        {
            return;
        }

        if (chartControl1.IsDisposed)
        {
            return;
        }

        // The indexes follow the designer's series order: 0 and 1 plot Key against Value, and 2
        // plots Date against AfterDepositTotalAmount and starts hidden.
        var seriesContract = chartControl1.Series[0];
        var seriesCost = chartControl1.Series[1];
        var seriesInvoicingPlan = chartControl1.Series[2];

        seriesContract.LegendTextPattern = Properties.Resources.Invoiced;
        seriesCost.LegendTextPattern = Properties.Resources.Cost;
        seriesInvoicingPlan.LegendTextPattern = Properties.Resources.InvoicingPlan;

        // A missing Id leaves the variable null, so that series and the hours grid get a null
        // source and show no data.
        _projectStatistics.InvoicedChartData.TryGetValue(current.Id, out var invoicedChartData);
        _projectStatistics.CostChartData.TryGetValue(current.Id, out var costChartData);
        _projectStatistics.InvoicingPlanChartData.TryGetValue(current.Id, out var invoicingPlans);
        _projectStatistics.HoursData.TryGetValue(current.Id, out var hoursData);

        ((DevExpress.XtraCharts.LineSeriesView)seriesContract.View).MarkerVisibility = invoicedChartData is { Count: 1 }
            ? DevExpress.Utils.DefaultBoolean.True
            : DevExpress.Utils.DefaultBoolean.False;

        ((DevExpress.XtraCharts.LineSeriesView)seriesCost.View).MarkerVisibility = costChartData is { Count: 1 }
            ? DevExpress.Utils.DefaultBoolean.True
            : DevExpress.Utils.DefaultBoolean.False;

        ((DevExpress.XtraCharts.LineSeriesView)seriesInvoicingPlan.View).MarkerVisibility = invoicingPlans is { Count: 1 }
            ? DevExpress.Utils.DefaultBoolean.True
            : DevExpress.Utils.DefaultBoolean.False;

        // The plan series is shown only when it has at least one entry; a null list compares as
        // false and hides it.
        seriesInvoicingPlan.Visible = invoicingPlans?.Count > 0;

        seriesContract.DataSource = invoicedChartData;
        seriesCost.DataSource = costChartData;
        seriesInvoicingPlan.DataSource = invoicingPlans;

        editContract.Text = current.PostPrice.ToString("n2");
        editAdditions.Text = current.AdditionsOrigPrice.ToString("n2");
        editTotal.Text = (current.PostPrice + current.AdditionsOrigPrice).ToString("n2");
        editOptional.Text = current.OptionalPrice.ToString("n2");
        editDeposit.Text = current.DepositAmount.ToString("n2");
        // For a master project, lists the distinct pairs of its non-master items. For example,
        // items at 30% (20%), 30% (20%) and 50% (0%) give "30% (20%), 50% (0%)".
        editDepositP.Text = current.IsMasterProject
            ? string.Join(", ", _projectStatistics.Items.Where(p => !p.IsMasterProject)
                .Select(p => $"{p.MaxDepositPercent:n0}% ({p.DepositPercent:n0}%)")
                .Distinct())
            : $"{current.MaxDepositPercent:n0}% ({current.DepositPercent:n0}%)";

        // The invoiced total is the Value of the last chart point, or 0 when there are no points.
        var invoiceSum = invoicedChartData?.Count > 0
            ? invoicedChartData.Last().Value
            : 0M;
        var rest = current.PostPrice == 0M ? 0M : (invoiceSum / current.PostPrice) * 100;

        editInvoiced.Text = invoiceSum.ToString("n2");
        lblInvoicedP.Text = rest.ToString("n2") + " %";
        lblInvoicedP.Appearance.ForeColor = rest >= 115 ? System.Drawing.Color.Red : System.Drawing.SystemColors.ControlText;

        // The unspecified-hours line appears only when the item has a nonzero value.
        itemUnspecified.Visibility = current.UnspecifiedHours != 0m ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        textUnspecified.Text = $"({Properties.Resources.Unspecified} {current.UnspecifiedHours:n2})";

        gridControl5.DataSource = hoursData;
    }

    private Task btnRefresh_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        return WithProgressBarAsync(LoadDataAsync, false);
    }

    private void grdvStatistics_DoubleClick(object sender, EventArgs e)
    {
        var row = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
        // Only data rows have non-negative handles, so a double-click with no data row focused
        // opens nothing.
        if (row.FocusedRowHandle >= 0)
        {
            var data = (ProjectStatisticsItem)row.GetRow(row.FocusedRowHandle);
            _command.OpenProject(data.Id);
        }
    }

    private void GridHours_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
    {
        if (e.Column == colType)
        {
            // If the source is not a SummaryTimeStat array, e.Value is not set and the type cell
            // stays empty.
            var datasource = gridHours.DataSource as SummaryTimeStat[];
            if (datasource != null)
            {
                var item = datasource[e.ListSourceRowIndex];

                if (item.ResourceType == ResourceType.Worker && item.Type == SummaryTimeStatType.Budget)
                {
                    e.Value = Properties.Resources.MainWorkerHours;
                    return;
                }

                if (item.ResourceType == ResourceType.Vehicle && item.Type == SummaryTimeStatType.Budget)
                {
                    e.Value = Properties.Resources.MainMachineHours;
                    return;
                }

                if (item.ResourceType == ResourceType.Worker && item.Type == SummaryTimeStatType.Addition)
                {
                    e.Value = Properties.Resources.AdditionWorkerHours;
                    return;
                }

                if (item.ResourceType == ResourceType.Vehicle && item.Type == SummaryTimeStatType.Addition)
                {
                    e.Value = Properties.Resources.AdditionMachineHours;
                    return;
                }

                // Any combination not matched above, such as another Type value, is labelled as
                // total hours.
                e.Value = Properties.Resources.TotalHours;
            }
        }
    }

    private async Task LoadDataAsync()
    {
        // The assignment goes through the property setter, so every load rebinds the grid and
        // refocuses its last row.
        ProjectStatistics = await _command.GetProjectStatisticsAsync();
    }
}
