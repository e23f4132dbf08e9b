/*
 * Declares the check-budget view's commands, each with a default body that does nothing and
 * returns a completed task. Implementers then override only the commands they need.
 */
using System.Threading.Tasks;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;
using static Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget.CheckBudgetPresenter;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget
{
    #nullable enable

    [DelegatingContractImplementation]
    public interface ICheckBudgetViewCommand : ICommand
    {
        /// <summary>
        /// Returns an already completed task, so callers that await a command they did not override
        /// continue at once.
        /// </summary>
        Task ViewReadyAsync()
        {
            return Task.CompletedTask;
        }

        Task CollectPreviousProjectsAsync(int count)
        {
            return Task.CompletedTask;
        }

        Task CollectCoverStatAsync(decimal difference)
        {
            return Task.CompletedTask;
        }

        Task AdditionChangedAsync(Addition addition)
        {
            return Task.CompletedTask;
        }
    }
}
