/*
 * Adapts two optional delegates to the measurement view command. ViewReadyAsync and
 * ShowPrintPreviewAsync each call their delegate, passing the per-measurement PDF flag through, or
 * fall back to the interface's default members through a nested class that overrides nothing.
 */
using System;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Reports.Views.Measurement;

public class MeasurementViewCommand(
    Func<Task> viewReadyAsync = null,
    Func<bool, Task> showPrintPreviewAsync = null)
    : IMeasurementViewCommand
{
    private readonly IMeasurementViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task> _viewReadyAsync = viewReadyAsync;
    private readonly Func<bool, Task> _showPrintPreviewAsync = showPrintPreviewAsync;

    private Func<Task> ViewReadyHandler => _viewReadyAsync ?? _impl.ViewReadyAsync;
    private Func<bool, Task> ShowPrintPreviewHandler => _showPrintPreviewAsync ?? _impl.ShowPrintPreviewAsync;

    public Task ViewReadyAsync()
    {
        return ViewReadyHandler();
    }

    public Task ShowPrintPreviewAsync(bool pdfPerMeasurement)
    {
        return ShowPrintPreviewHandler(pdfPerMeasurement);
    }

    private class DefaultImplementation : IMeasurementViewCommand
    {
    }
}
