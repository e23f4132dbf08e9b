/*
 * Connects a changed-posts view to the application: the constructor hands the view a command
 * object whose four callbacks run here, and the view calls them. Accepting tender budgets sends a
 * MediatR command, and loading the budget comparer sends a query. Printing uses the tender last
 * reported through TenderChanged, so the view must report a tender before printing has any effect.
 * The comparer is fetched once per presenter and reused afterwards.
 */
using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Reports;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.ChangedPosts;

public class ChangedPostsPresenter : Presenter<IChangedPostsView>
{
    public ChangedPostsPresenter(Guid projectId, IChangedPostsView view, IPrint print, IMediator mediator) : base(view)
    {
        _projectId = projectId;
        _mediator = mediator;
        _print = print;

        // The method groups are bound to this instance, so the callbacks read and update this
        // presenter's _tender and _budgetComparer fields.
        View.WithCommand(new ChangedPostsViewCommand(reviewTenderBudgetsAsync: ReviewTenderBudgetsAsync,
                                                     printAsync: PrintAsync,
                                                     tenderChanged: TenderChanged,
                                                     getBudgetComparerAsync: GetBudgetComparerAsync));
    }

    /// <summary>
    /// Stays null until the view first calls TenderChanged.
    /// </summary>
    private Tender? _tender;

    private readonly IPrint _print;

    private readonly Guid _projectId;

    private readonly IMediator _mediator;

    private BudgetComparer? _budgetComparer;

    private Task ReviewTenderBudgetsAsync(List<TenderBudget> tenderBudgets, bool updatePosts)
    {
        return _mediator.Send(new AcceptTenderBudget(tenderBudgets, updatePosts));
    }

    private async Task<BudgetComparer> GetBudgetComparerAsync()
    {
        // The first call sends the query and stores the result, and later calls return the stored
        // comparer. Two calls that overlap before the first one finishes will each send the query.
        // ConfigureAwait(true) resumes on the captured context, such as the UI thread.
        return _budgetComparer ??= await _mediator.Send(new GetBudgetComparer(_projectId)).ConfigureAwait(true);
    }

    private Task PrintAsync(List<TenderBudget> tenderBudgets)
    {
        // Before any tender has been reported, printing completes at once and prints nothing.
        if (_tender == null) return Task.CompletedTask;

        return _print.TenderChangedPostsAsync(tenderBudgets, _tender, _projectId);
    }

    private void TenderChanged(Tender tender) => _tender = tender;
}
