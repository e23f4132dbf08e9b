using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Budget.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Services;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;

/// <summary>
/// The screen for IExpAutoSearchView: the lists it is given are shown in grids, and its requests go to the
/// command the presenter passes in WithCommand.
/// </summary>
public class ExpAutoSearchView : UserControlWithProgressBar, IExpAutoSearchView
{
    private IExpAutoSearchViewCommand _command;
    private readonly GridControl _gridBudgets = new() { Dock = DockStyle.Fill };

    public ExpAutoSearchView(ILayoutManager layoutManager, IExpAutoSearchViewCommand command)
    {
        _command = command;
        Controls.Add(_gridBudgets);
    }

    public void WithCommand(IExpAutoSearchViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public List<BudgetExperience> Budgets { get => (List<BudgetExperience>)_gridBudgets.DataSource; set => _gridBudgets.DataSource = value; }

    public Guid? ProjectId { get; private set; }

    public bool ByProject { get; private set; }

    public SelectedChapterArgs SelectedChapter { get; private set; }

    public event EventHandler<ApplyExpToPostArgs> ApplyExpToPost = delegate { };

    public void SetMenu(bool stat) { }

    public Task SetBudgetAsync(Budget focused, List<Budget> selected) => _command.BudgetChangedAsync(focused, selected);
}
