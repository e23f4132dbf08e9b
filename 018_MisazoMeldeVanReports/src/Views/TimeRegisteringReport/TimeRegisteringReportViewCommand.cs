/*
 * Adapts two delegates to the time registering command contract, so a presenter can pass in its
 * private methods. A null delegate falls back to DefaultImplementation, which inherits the
 * interface defaults; the _impl initializer runs before the constructor body, so it is already set
 * when it is used.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Reports.Views.TimeRegisteringReport;

public class TimeRegisteringReportViewCommand : ITimeRegisteringReportViewCommand
{
    private readonly Action _viewReady;
    private readonly Func<Task> _showPrintPreviewAsync;

    public TimeRegisteringReportViewCommand(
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

    private readonly ITimeRegisteringReportViewCommand _impl = new DefaultImplementation();

    private class DefaultImplementation : ITimeRegisteringReportViewCommand;
}
