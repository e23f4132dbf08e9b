using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Statistics.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget;

/// <summary>
/// The screen for ICheckBudgetView: the lists it is given are shown in grids, and its requests go to the
/// command the presenter passes in WithCommand.
/// </summary>
public class CheckBudgetView : UserControlWithProgressBar, ICheckBudgetView
{
    private ICheckBudgetViewCommand _command;
    private readonly GridControl _gridResult2 = new() { Dock = DockStyle.Fill };
    private readonly GridControl _gridCoverResults = new() { Dock = DockStyle.Bottom, Height = 160 };

    public CheckBudgetView(ICheckBudgetViewCommand command)
    {
        _command = command;
        Controls.Add(_gridResult2);
        Controls.Add(_gridCoverResults);
    }

    public void WithCommand(ICheckBudgetViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public BudgetComparativeInfo GetCurProjectStat { get; private set; }

    public void DisableView(bool disable) => Enabled = !disable;

    public void SetResult(BudgetComparativeInfo stat) { }

    public void SetResult2(List<BudgetComparativeInfo> list) { _gridResult2.DataSource = list; }

    public void SetResult3(BudgetComparativeInfo list) { }

    public void ClearData() { }

    public void DisableCompare(bool stat) { }

    public Task SetAdditionAsync(Addition addition) => Task.CompletedTask;

    public void SetCoverResults(List<CoverStatInfo> list) { _gridCoverResults.DataSource = list; }

    public event EventHandler<CheckBudgetArgs> ReloadBudget = delegate { };
}
