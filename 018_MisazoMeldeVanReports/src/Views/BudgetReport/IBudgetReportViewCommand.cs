/*
 * Declares the budget report view's commands with default bodies that do nothing. Tasks complete
 * at once, the small project is null, and the document list is a new empty list on each call, so
 * callers must handle a null project.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Reports.Views.BudgetReport
{
    [DelegatingContractImplementation]
    public interface IBudgetReportViewCommand : ICommand
    {
        Task ViewReadyAsync() => Task.CompletedTask;

        Task ShowPrintPreviewAsync() => Task.CompletedTask;

        Task SaveReportTextAsync(ReportText reportText) => Task.CompletedTask;

        Task SaveCurrentReportAsync() => Task.CompletedTask;

        Task<SmallProject> GetSmallProjectAsync() => Task.FromResult<SmallProject>(null);

        Task SaveSmallProjectAsync(SmallProject smallProject) => Task.CompletedTask;

        Task<List<ListItemExt>> GetSmallProjectDocumentsAsync() => Task.FromResult(new List<ListItemExt>());
    }
}
