/*
 * Builds an IBudgetReportViewCommand from optional delegates, so a presenter supplies only the
 * operations it handles. Each omitted delegate is bound to the matching method of a private empty
 * implementation, so it runs the interface's default body: the task completes at once,
 * GetSmallProjectAsync yields null and GetSmallProjectDocumentsAsync yields an empty list.
 */
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Reports.Views.BudgetReport
{
    public class BudgetReportViewCommand : IBudgetReportViewCommand
    {
        /// <summary>
        /// Declares no members of its own, so every call on it runs the interface's default method.
        /// </summary>
        private class DefaultImplementation : IBudgetReportViewCommand { }
        private readonly IBudgetReportViewCommand _impl = new DefaultImplementation();

        private readonly Func<Task> _viewReadyAsync;
        private readonly Func<Task> _showPrintPreviewAsync;
        private readonly Func<ReportText, Task> _saveReportTextAsync;
        private readonly Func<Task> _saveCurrentReportAsync;
        private readonly Func<Task<SmallProject>> _getSmallProjectAsync;
        private readonly Func<SmallProject, Task> _saveSmallProjectAsync;
        private readonly Func<Task<List<ListItemExt>>> _getSmallProjectDocumentsAsync;

        public BudgetReportViewCommand(
            Func<Task> viewReadyAsync = null,
            Func<Task> showPrintPreviewAsync = null,
            Func<ReportText, Task> saveReportTextAsync = null,
            Func<Task> saveCurrentReportAsync = null,
            Func<Task<SmallProject>> getSmallProjectAsync = null,
            Func<SmallProject, Task> saveSmallProjectAsync = null,
            Func<Task<List<ListItemExt>>> getSmallProjectDocumentsAsync = null)
        {
            // Field initializers run before the constructor body, so _impl already exists here and
            // every stored delegate ends up non-null.
            _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
            _showPrintPreviewAsync = showPrintPreviewAsync ?? _impl.ShowPrintPreviewAsync;
            _saveReportTextAsync = saveReportTextAsync ?? _impl.SaveReportTextAsync;
            _saveCurrentReportAsync = saveCurrentReportAsync ?? _impl.SaveCurrentReportAsync;
            _getSmallProjectAsync = getSmallProjectAsync ?? _impl.GetSmallProjectAsync;
            _saveSmallProjectAsync = saveSmallProjectAsync ?? _impl.SaveSmallProjectAsync;
            _getSmallProjectDocumentsAsync = getSmallProjectDocumentsAsync ?? _impl.GetSmallProjectDocumentsAsync;
        }

        /// <summary>
        /// Each member only forwards to its stored delegate; the constructor guarantees that
        /// delegate exists.
        /// </summary>
        public Task ViewReadyAsync() => _viewReadyAsync();
        public Task ShowPrintPreviewAsync() => _showPrintPreviewAsync();
        public Task SaveReportTextAsync(ReportText reportText) => _saveReportTextAsync(reportText);
        public Task SaveCurrentReportAsync() => _saveCurrentReportAsync();
        public Task<SmallProject> GetSmallProjectAsync() => _getSmallProjectAsync();
        public Task SaveSmallProjectAsync(SmallProject smallProject) => _saveSmallProjectAsync(smallProject);
        public Task<List<ListItemExt>> GetSmallProjectDocumentsAsync() => _getSmallProjectDocumentsAsync();
    }
}
