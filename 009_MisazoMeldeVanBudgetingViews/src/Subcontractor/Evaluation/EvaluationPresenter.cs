using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.Evaluation;

/// <summary>
/// Tender evaluation of one project: the view reads the project number (for the export file name),
/// the project's budget comparer (for sorting posts) and the shared customer list (for names).
/// </summary>
public class EvaluationPresenter : Presenter<IEvaluationView>
{
    public EvaluationPresenter(Guid projectId, IEvaluationView view, IMediator mediator, ICustomerList customerList) : base(view)
    {
        _projectId = projectId;
        _mediator = mediator;

        View.WithCommand(new EvaluationViewCommand(getProjectNumberAsync: GetProjectNumberAsync,
                                                   getBudgetComparerAsync: GetBudgetComparerAsync,
                                                   getCustomerList: () => customerList));
    }

    private readonly Guid _projectId;

    private readonly IMediator _mediator;

    private BudgetComparer? _budgetComparer;

    private Task<string> GetProjectNumberAsync() => _mediator.Send(new GetProjectNumber(_projectId));

    private async Task<BudgetComparer> GetBudgetComparerAsync()
    {
        return _budgetComparer ??= await _mediator.Send(new GetBudgetComparer(_projectId)).ConfigureAwait(true);
    }
}
