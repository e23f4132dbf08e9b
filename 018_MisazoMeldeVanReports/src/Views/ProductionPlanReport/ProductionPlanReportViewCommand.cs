/*
 * Adapts optional delegates to IProductionPlanReportViewCommand. Each operation calls the delegate
 * that was supplied. When a delegate is null, it calls the interface's default member through a
 * private empty class instead.
 */
namespace Misazo.MeldeVan.Reports.Views.ProductionPlanReport;

public class ProductionPlanReportViewCommand : IProductionPlanReportViewCommand
{
    private readonly Action _viewReady;
    private readonly Func<Task> _showPrintPreviewAsync;
    private readonly IProductionPlanReportViewCommand _impl = new DefaultImplementation();

    public ProductionPlanReportViewCommand(Action? viewReady = default,
                                           Func<Task>? showPrintPreviewAsync = default)
    {
        _viewReady = viewReady ?? _impl.ViewReady;
        _showPrintPreviewAsync = showPrintPreviewAsync ?? _impl.ShowPrintPreviewAsync;
    }

    public void ViewReady() => _viewReady();

    public Task ShowPrintPreviewAsync() => _showPrintPreviewAsync();

    /// <summary>
    /// Declares no members, so calls through the interface reach the interface's default
    /// implementations.
    /// </summary>
    private class DefaultImplementation : IProductionPlanReportViewCommand
    {
    }
}
