/*
 * Loads a project's budget posts into the addition post selector and supplies a budget comparer
 * that is built on first use. The constructor gives the view a command with three callbacks. One
 * fetches budgets through the mediator and assigns View.Budgets. One builds a postnr editor view
 * for the project. The last fetches the comparer and keeps it for later calls.
 */
using System;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Addition.Query;
using Misazo.MeldeVan.Application.Budget.Query;
using GetBudgets = Misazo.MeldeVan.Application.Addition.Query.GetBudgets;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Module.Views.PostSelector.Addition;

public class AdditionPostSelectorPresenter : Presenter<IAdditionPostSelectorView>
{
    private readonly Guid _projectId;
    private readonly IMediator _mediator;
    private BudgetComparer _budgetComparer;

    public AdditionPostSelectorPresenter(Project project,
        IAdditionPostSelectorView view, IMediator mediator, PostnrEditorFactory postnrEditorFactory) : base(view)
    {
        _mediator = mediator;
        _projectId = project.Id;
        // The editor callback calls the factory again each time the view asks for an editor, so
        // every request gets a fresh editor view.
        View.WithCommand(new AdditionPostSelectorViewCommand(ViewReadyAsync,
            () => postnrEditorFactory(project.Id).View, GetBudgetComparerAsync));
    }

    private async Task ViewReadyAsync()
    {
        var budgets = await _mediator.Send(new GetBudgets(_projectId));
        View.Budgets = budgets;
    }

    /// <summary>
    /// The result is stored in _budgetComparer after the first query, and later calls return that
    /// same instance without sending GetBudgetComparer again.
    /// </summary>
    private async Task<BudgetComparer> GetBudgetComparerAsync() => _budgetComparer ??=
        await _mediator.Send(new GetBudgetComparer(_projectId));
}
