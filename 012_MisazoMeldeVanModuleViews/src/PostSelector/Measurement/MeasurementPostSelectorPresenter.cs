/*
 * Shows a project's budgets in the measurement post selector. The constructor clears every
 * budget's Selected flag, hands the list to the view, and gives the view a command that builds a
 * postnr editor for the project and fetches the project's budget comparer on demand.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Module.Views.PostSelector.Measurement;

public class MeasurementPostSelectorPresenter : Presenter<IMeasurementPostSelectorView>
{
    private readonly Guid _projectId;
    private readonly IMediator _mediator;
    private BudgetComparer? _budgetComparer;

    public MeasurementPostSelectorPresenter(Guid projectId, List<Budget> budgets, IMeasurementPostSelectorView view, IMediator mediator, PostnrEditorFactory postnrEditorFactory)
        : base(view)
    {
        _mediator = mediator;
        _projectId = projectId;

        View.WithCommand(new MeasurementPostSelectorViewCommand(() => postnrEditorFactory(projectId).View, GetBudgetComparerAsync));

        foreach (var budget in budgets)
        {
            budget.Selected = false;
        }

        View.Budgets = budgets;
    }

    private async Task<BudgetComparer?> GetBudgetComparerAsync()
    {
        // Only a non-null comparer is cached. A null reply leaves the field empty, so the next
        // call sends the GetBudgetComparer query again.
        return _budgetComparer ??= await _mediator.Send(new GetBudgetComparer(_projectId));
    }
}
