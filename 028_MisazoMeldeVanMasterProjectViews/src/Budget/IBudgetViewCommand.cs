/*
 * Defines the budget view's three operations with default bodies that return empty results and do
 * no work, so an implementer overrides only what it needs.
 */
namespace Misazo.MeldeVan.MasterProject.Views.Budget
{
    [Generator.DelegatingContractImplementation]
    public interface IBudgetViewCommand : Misazo.MeldeVan.CompositeUI.Presentation.ICommand
    {
        /// <summary>
        /// Each call returns a new empty list in an already completed task.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Misazo.MeldeVan.Application.MasterProject.Models.BudgetPost>> GetBudgetPostsAsync()
            => System.Threading.Tasks.Task.FromResult(new System.Collections.Generic.List<Misazo.MeldeVan.Application.MasterProject.Models.BudgetPost>());

        public System.Threading.Tasks.Task<Misazo.MeldeVan.Domain.Custom.PostnrChapterTree> GetChapterTreeAsync()
            => System.Threading.Tasks.Task.FromResult(new Misazo.MeldeVan.Domain.Custom.PostnrChapterTree());

        /// <summary>
        /// Completes at once and ignores post.
        /// </summary>
        public System.Threading.Tasks.Task LoadInfoAsync(Misazo.MeldeVan.Application.MasterProject.Models.BudgetPost post)
            => System.Threading.Tasks.Task.CompletedTask;
    }
}
