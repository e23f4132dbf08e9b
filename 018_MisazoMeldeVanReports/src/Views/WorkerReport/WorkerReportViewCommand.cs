/*
 * Wraps two delegates as the worker report command so the presenter can pass in its private
 * methods. Null delegates fall back to the interface defaults through DefaultImplementation, and
 * _impl is initialized before the constructor body runs.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Reports.Views.WorkerReport;

public class WorkerReportViewCommand : IWorkerReportViewCommand
{
    private readonly Action _viewReady;
    private readonly Func<Task> _showPrintPreviewAsync;

    public WorkerReportViewCommand(
        Action viewReady = null,
        Func<Task> showPrintPreviewAsync = null)
    {
        _viewReady = viewReady ?? _impl.ViewReady;
        _showPrintPreviewAsync = showPrintPreviewAsync ?? _impl.ShowPrintPreviewAsync;
    }

    public void ViewReady()
    {
        _viewReady();
    }

    public Task ShowPrintPreviewAsync()
    {
        return _showPrintPreviewAsync();
    }

    private readonly IWorkerReportViewCommand _impl = new DefaultImplementation();

    private class DefaultImplementation : IWorkerReportViewCommand;
}
