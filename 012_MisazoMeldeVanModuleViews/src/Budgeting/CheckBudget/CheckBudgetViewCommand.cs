/*
 * Adapts optional delegates to ICheckBudgetViewCommand, so a presenter can supply only the
 * callbacks it handles. Each interface method forwards to its stored delegate. Any delegate left
 * null falls back to the interface's default implementation, which returns a completed task.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget
{
    public class CheckBudgetViewCommand : ICheckBudgetViewCommand
    {
        private readonly Func<Task> _viewReadyAsync;
        private readonly Func<int, Task> _collectPreviousProjectsAsync;
        private readonly Func<decimal, Task> _collectCoverStatAsync;
        private readonly Func<Addition, Task> _additionChangedAsync;
        /// <summary>
        /// Field initializers run before the constructor body, so this instance is ready for the
        /// fallbacks.
        /// </summary>
        private readonly ICheckBudgetViewCommand _impl = new DefaultImplementation();

        public CheckBudgetViewCommand(Func<Task>? viewReadyAsync = null,
                                Func<int, Task>? collectPreviousProjectsAsync = null,
                                Func<decimal, Task>? collectCoverStatAsync = null,
                                Func<Addition, Task>? additionChangedAsync = null)
        {
            // Passing a method group of _impl binds to the interface's default method, since
            // DefaultImplementation declares no members of its own.
            _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
            _collectPreviousProjectsAsync = collectPreviousProjectsAsync ?? _impl.CollectPreviousProjectsAsync;
            _collectCoverStatAsync = collectCoverStatAsync ?? _impl.CollectCoverStatAsync;
            _additionChangedAsync = additionChangedAsync ?? _impl.AdditionChangedAsync;
        }

        public Task ViewReadyAsync()
        {
            return _viewReadyAsync();
        }

        public Task CollectPreviousProjectsAsync(int count)
        {
            return _collectPreviousProjectsAsync(count);
        }

        public Task CollectCoverStatAsync(decimal difference)
        {
            return _collectCoverStatAsync(difference);
        }

        public Task AdditionChangedAsync(Addition addition)
        {
            return _additionChangedAsync(addition);
        }

        /// <summary>
        /// Empty on purpose, so every call on it reaches the interface's default bodies.
        /// </summary>
        private class DefaultImplementation : ICheckBudgetViewCommand
        { };
    }
}
