/*
 * Builds an IAdditionsReportViewCommand from optional delegates, so a caller supplies only the
 * steps it needs. Each missing delegate falls back to the interface's default member, which
 * returns a completed task.
 */
using System;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Reports.Views.AdditionsReport
{
    public class AdditionsReportViewCommand :
        IAdditionsReportViewCommand
    {
        /// <summary>
        /// It implements nothing itself, so it carries only the interface defaults.
        /// </summary>
        private class DefaultImplementation : IAdditionsReportViewCommand
        {

        }

        /// <summary>
        /// Typed as the interface because default interface members can be called only through it.
        /// </summary>
        private readonly IAdditionsReportViewCommand _impl = new DefaultImplementation();
        private readonly Func<Task> _viewReadyAsync;
        private readonly Func<Task> _showPrintPreviewAsync;

        public AdditionsReportViewCommand(
            Func<Task> viewReadyAsync = null,
            Func<Task> showPrintPreviewAsync = null
        )
        {
            _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
            _showPrintPreviewAsync = showPrintPreviewAsync ?? _impl.ShowPrintPreviewAsync;
        }

        public Task ViewReadyAsync()
        {
            return _viewReadyAsync();
        }
        public Task ShowPrintPreviewAsync()
        {
            return _showPrintPreviewAsync();
        }
    }
}
