/*
 * Declares the changed-posts command with default bodies that do nothing, complete at once, or
 * return an empty comparer. ChangedPostsViewCommand uses these defaults as fallbacks for any
 * delegate it is not given.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.ChangedPosts;

[DelegatingContractImplementation]
public interface IChangedPostsViewCommand : ICommand
{
    Task ReviewTenderBudgetsAsync(List<TenderBudget> tenderBudgets, bool updatePosts) => Task.CompletedTask;
    Task PrintAsync(List<TenderBudget> tenderBudgets) => Task.CompletedTask;
    void TenderChanged(Tender tender) { }
    /// <summary>
    /// The default comparer is built over an empty list of post-number schemas.
    /// </summary>
    Task<BudgetComparer> GetBudgetComparerAsync() => Task.FromResult(new BudgetComparer(new List<PostNrSchema>()));
}
