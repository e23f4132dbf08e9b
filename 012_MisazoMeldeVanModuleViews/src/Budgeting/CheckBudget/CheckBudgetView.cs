/*
 * Shows one project's budget figures and forwards the user's requests to an
 * ICheckBudgetViewCommand, wrapping each async call in the progress bar. The command sends its
 * answers back through SetResult for the current project, SetResult2 for the previous-projects
 * grid, SetResult3 for the averages and differences, and SetCoverResults for the cover grid.
 * ClearData empties everything those methods fill. Within this class, the compare controls are
 * only enabled after SetResult has stored GetCurProjectStat, and ClearData disables them again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Statistics.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget;

/// <summary>
/// Checks the budget's posts: the radio group picks which posts the budget screen shows (raised as
/// ReloadBudget), the current figures come from SetResult, the comparison with previous projects
/// and the cover deviation of the calculations are asked for with their buttons.
/// </summary>
public partial class CheckBudgetView : UserControlWithProgressBar, ICheckBudgetView
{
    /// <summary>
    /// These are indexes into radioPosts' items, so the order of the items must match them. Only
    /// item 0's description is set here.
    /// </summary>
    private const int ShowAllPosts = 0;
    private const int ShowNotCalcPosts = 1;
    private const int ShowInvalidPosts = 2;
    private const int ShowFrequencyPosts = 3;

    private ICheckBudgetViewCommand _command;

    public CheckBudgetView(ICheckBudgetViewCommand command)
    {
        _command = command;
        InitializeComponent();

        groupCheck.Text = Resources.CheckBudget;
        radioPosts.Properties.Items[ShowAllPosts].Description = Resources.AllPosts;
        lblTotalCostCaption.Text = Resources.Cost;
        lblTotalPriceCaption.Text = Resources.PostPrice;
        lblContributionMarginCaption.Text = Resources.TotalCover;
        lblMarkupPercentCaption.Text = Resources.TotalCoverPercent;
        lblCountCaption.Text = Resources.Projects;
        colPrevProjectName.Caption = Resources.Projects;
        colPrevCreated.Caption = Resources.CreatedDate;
        colPrevTotalCost.Caption = Resources.Cost;
        colPrevTotalPrice.Caption = Resources.PostPrice;
        colPrevContributionMargin.Caption = Resources.TotalCover;
        colPrevMarkupPercent.Caption = Resources.TotalCoverPercent;

        // Comparing needs the current figures, so it is enabled once SetResult has given them.
        DisableCompare(true);

        // Each flag is true only when the selected index equals its constant. Index 2 sets only
        // ShowInvalidPosts; with no selection (-1) every flag is false.
        radioPosts.SelectedIndexChanged += (_, _) => ReloadBudget(this, new CheckBudgetArgs
        {
            ShowAllPosts = radioPosts.SelectedIndex == ShowAllPosts,
            ShowNotCalcPosts = radioPosts.SelectedIndex == ShowNotCalcPosts,
            ShowInvalidPosts = radioPosts.SelectedIndex == ShowInvalidPosts,
            ShowFrequencyPosts = radioPosts.SelectedIndex == ShowFrequencyPosts,
        });
        btnCompare.OnAsyncClick(btnCompare_ClickAsync);
        btnCover.OnAsyncClick(btnCover_ClickAsync);
    }

    /// <summary>
    /// Later requests go to this command instead of the one given to the constructor.
    /// </summary>
    public void WithCommand(ICheckBudgetViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    /// <summary>
    /// Declared non-nullable but set to null with null!, so it is null before SetResult and after
    /// ClearData.
    /// </summary>
    public BudgetComparativeInfo GetCurProjectStat { get; private set; } = null!;

    public void DisableView(bool disable) => Enabled = !disable;

    /// <summary>
    /// Counts use "n0" (grouped, no decimals) and money uses "n2", both in the current culture;
    /// 12345 shows as "12,345" under en-US. It also re-enables the whole view and the compare
    /// controls.
    /// </summary>
    public void SetResult(BudgetComparativeInfo stat)
    {
        GetCurProjectStat = stat;
        lblTotalCount.Text = stat.BudgetTotalCount.ToString("n0");
        lblCalculatedCount.Text = stat.BudgetCalculatedCount.ToString("n0");
        lblNotCalculatedCount.Text = stat.BudgetNotCalculatedCount.ToString("n0");
        lblInvalidCount.Text = stat.BudgetInvalidCount.ToString("n0");
        lblTotalCost.Text = stat.TotalCost.ToString("n2");
        lblTotalPrice.Text = stat.TotalPrice.ToString("n2");
        lblContributionMargin.Text = stat.ContributionMargin.ToString("n2");
        lblMarkupPercent.Text = stat.MarkupPercent.ToString("n2");
        DisableView(false);
        DisableCompare(false);
    }

    /// <summary>
    /// Rebinding replaces whatever rows the previous-projects grid showed.
    /// </summary>
    public void SetResult2(List<BudgetComparativeInfo> list) => gridPrevious.DataSource = list;

    public void SetResult3(BudgetComparativeInfo list)
    {
        lblAverageMarkupPercent.Text = list.AverageMarkupPercent.ToString("n2");
        lblMarkupPercentDiff.Text = list.MarkupPercentDiff.ToString("n2");
        lblIncomeDiff.Text = list.IncometDiff.ToString("n2");
    }

    public void ClearData()
    {
        GetCurProjectStat = null!;
        // Clears only the value labels that SetResult and SetResult3 fill; captions stay.
        foreach (var label in new[] { lblTotalCount, lblCalculatedCount, lblNotCalculatedCount, lblInvalidCount,
                     lblTotalCost, lblTotalPrice, lblContributionMargin, lblMarkupPercent,
                     lblAverageMarkupPercent, lblMarkupPercentDiff, lblIncomeDiff })
        {
            label.Text = string.Empty;
        }
        gridPrevious.DataSource = null;
        gridCover.DataSource = null;
        DisableCompare(true);
    }

    /// <summary>
    /// Passing true disables both the count box and the button; false enables them.
    /// </summary>
    public void DisableCompare(bool stat)
    {
        txtCount.Enabled = !stat;
        btnCompare.Enabled = !stat;
    }

    public Task SetAdditionAsync(Addition addition) => WithProgressBarAsync(() => _command.AdditionChangedAsync(addition));

    public void SetCoverResults(List<CoverStatInfo> list) => gridCover.DataSource = list;

    public event EventHandler<CheckBudgetArgs> ReloadBudget = delegate { };

    private Task btnCompare_ClickAsync(object sender, EventArgs e)
    {
        // If parsing fails, count stays 0, so empty or non-numeric text sends 0 to the command.
        int.TryParse(txtCount.Text, out var count);
        return WithProgressBarAsync(() => _command.CollectPreviousProjectsAsync(count));
    }

    private Task btnCover_ClickAsync(object sender, EventArgs e)
    {
        // Parsed with the current culture's decimal separator; unreadable text sends 0.
        decimal.TryParse(txtDifference.Text, out var difference);
        return WithProgressBarAsync(() => _command.CollectCoverStatAsync(difference));
    }
}
