/*
 * Routes the three budget view operations through delegates, so a caller can supply any of them
 * and leave the rest to the interface defaults. The constructor keeps each delegate it is given.
 * For each argument left null, it binds the matching method of a private instance that adds
 * nothing to the interface. Those fallbacks return an empty list, a new empty chapter tree, or an
 * already completed task. The public methods only invoke the stored delegates.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Custom;
using BudgetPostModel = Misazo.MeldeVan.Application.MasterProject.Models.BudgetPost;

namespace Misazo.MeldeVan.MasterProject.Views.Budget
{
    public class BudgetViewCommand : IBudgetViewCommand, Misazo.MeldeVan.CompositeUI.Presentation.ICommand
    {
        private readonly System.Func<System.Threading.Tasks.Task<List<BudgetPostModel>>> _getBudgetPostsAsync;
        private readonly System.Func<System.Threading.Tasks.Task<PostnrChapterTree>> _getChapterTreeAsync;
        private readonly System.Func<BudgetPostModel, System.Threading.Tasks.Task> _loadInfoAsync;
        /// <summary>
        /// Field initializers run before the constructor body, so this instance already exists when
        /// the fallbacks below bind to it.
        /// </summary>
        private readonly IBudgetViewCommand _impl = new DefaultImplementation();

        public BudgetViewCommand(
            System.Func<System.Threading.Tasks.Task<List<BudgetPostModel>>> getBudgetPostsAsync = null,
            System.Func<System.Threading.Tasks.Task<PostnrChapterTree>> getChapterTreeAsync = null,
            System.Func<BudgetPostModel, System.Threading.Tasks.Task> loadInfoAsync = null)
        {
            _getBudgetPostsAsync = getBudgetPostsAsync ?? new System.Func<System.Threading.Tasks.Task<List<BudgetPostModel>>>(_impl.GetBudgetPostsAsync);
            _getChapterTreeAsync = getChapterTreeAsync ?? new System.Func<System.Threading.Tasks.Task<PostnrChapterTree>>(_impl.GetChapterTreeAsync);
            _loadInfoAsync = loadInfoAsync ?? new System.Func<BudgetPostModel, System.Threading.Tasks.Task>(_impl.LoadInfoAsync);
        }

        public System.Threading.Tasks.Task<List<BudgetPostModel>> GetBudgetPostsAsync()
            => _getBudgetPostsAsync();

        public System.Threading.Tasks.Task<PostnrChapterTree> GetChapterTreeAsync()
            => _getChapterTreeAsync();

        public System.Threading.Tasks.Task LoadInfoAsync(BudgetPostModel post)
            => _loadInfoAsync(post);

        /// <summary>
        /// Declares no members, so every call made through _impl reaches the interface's default
        /// bodies.
        /// </summary>
        private class DefaultImplementation : IBudgetViewCommand, Misazo.MeldeVan.CompositeUI.Presentation.ICommand
        {
        }
    }
}
