/*
 * Drives the production-plan post selector for one project and plan. The view's command gets three
 * hooks: view-ready loads that plan's budgets through the mediator, the editor hook builds a
 * postnr editor for the project, and the comparer hook queries once and caches the result.
 */
using System;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.ProductionPlan.Query;
using GetBudgets = Misazo.MeldeVan.Application.ProductionPlan.Query.GetBudgets;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Module.Views.PostSelector.ProductionPlan;

public class ProductionPlanPostSelectorPresenter : Presenter<IProductionPlanPostSelectorView>
{
    private readonly Guid _projectId;
    private readonly Guid _planId;
    private readonly IMediator _mediator;
    private BudgetComparer? _budgetComparer;

    public ProductionPlanPostSelectorPresenter(Guid projectId, Guid planId, IProductionPlanPostSelectorView view, IMediator mediator, PostnrEditorFactory postnrEditorFactory)
        : base(view)
    {
        _planId = planId;
        _mediator = mediator;
        _projectId = projectId;

        View.WithCommand(new ProductionPlanPostSelectorViewCommand(ViewReadyAsync, () => postnrEditorFactory(projectId).View, GetBudgetComparerAsync));
    }

    private async Task ViewReadyAsync()
    {
        var view = View;
        // Budgets are fetched only when the view calls the ready hook, not in the constructor, so
        // nothing is queried before the view is up.
        view.Budgets = await _mediator.Send(new GetBudgets(_projectId, _planId));
    }

    private async Task<BudgetComparer?> GetBudgetComparerAsync()
    {
        // Only a non-null comparer is kept; a null reply is queried again on the next call.
        return _budgetComparer ??= await _mediator.Send(new GetBudgetComparer(_projectId));
    }
}
