/*
 * Implements the changed-posts command by forwarding each member to a delegate supplied at
 * construction. Any delegate left null is replaced by the matching default body of
 * IChangedPostsViewCommand, reached through a nested class that implements the interface without
 * overriding anything.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.ChangedPosts;

public class ChangedPostsViewCommand : IChangedPostsViewCommand
{
    private readonly Func<List<TenderBudget>, bool, Task> _reviewTenderBudgetsAsync;

    private readonly Func<List<TenderBudget>, Task> _printAsync;

    private readonly Action<Tender> _tenderChanged;

    private readonly Func<Task<BudgetComparer>> _getBudgetComparerAsync;

    /// <summary>
    /// The field initializer runs before the constructor body, so the fallbacks below can bind to
    /// it. Because DefaultImplementation declares no members, calls through this interface-typed
    /// field reach the interface's default bodies.
    /// </summary>
    private readonly IChangedPostsViewCommand _impl = new DefaultImplementation();

    public ChangedPostsViewCommand(Func<List<TenderBudget>, bool, Task>? reviewTenderBudgetsAsync = null, Func<List<TenderBudget>, Task>? printAsync = null, Action<Tender>? tenderChanged = null, Func<Task<BudgetComparer>>? getBudgetComparerAsync = null)
    {
        // A method group is bound once here, so each later call goes straight to whichever
        // delegate was chosen at construction.
        this._reviewTenderBudgetsAsync = reviewTenderBudgetsAsync ?? _impl.ReviewTenderBudgetsAsync;
        this._printAsync = printAsync ?? _impl.PrintAsync;
        this._tenderChanged = tenderChanged ?? _impl.TenderChanged;
        this._getBudgetComparerAsync = getBudgetComparerAsync ?? _impl.GetBudgetComparerAsync;
    }

    public Task ReviewTenderBudgetsAsync(List<TenderBudget> tenderBudgets, bool updatePosts)
    {
        return this._reviewTenderBudgetsAsync(tenderBudgets, updatePosts);
    }

    public Task PrintAsync(List<TenderBudget> tenderBudgets)
    {
        return this._printAsync(tenderBudgets);
    }

    public void TenderChanged(Tender tender)
    {
        this._tenderChanged(tender);
    }

    public Task<BudgetComparer> GetBudgetComparerAsync()
    {
        return this._getBudgetComparerAsync();
    }

    private class DefaultImplementation : IChangedPostsViewCommand
    {
    }
}
