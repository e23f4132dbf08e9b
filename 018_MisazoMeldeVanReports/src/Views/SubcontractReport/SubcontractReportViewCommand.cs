/*
 * Adapts two delegates to the subcontract report view command contract. A null delegate falls back
 * to the interface's default member through the private empty class.
 */
namespace Misazo.MeldeVan.Reports.Views.SubcontractReport;

public class SubcontractReportViewCommand : ISubcontractReportViewCommand
{
    private readonly Action _viewReady;
    private readonly Func<Task> _showPrintPreviewAsync;
    private readonly ISubcontractReportViewCommand _impl = new DefaultImplementation();

    public SubcontractReportViewCommand(Action viewReady = null, Func<Task> showPrintPreviewAsync = null)
    {
        _viewReady = viewReady ?? _impl.ViewReady;
        _showPrintPreviewAsync = showPrintPreviewAsync ?? _impl.ShowPrintPreviewAsync;
    }

    public void ViewReady() => _viewReady.Invoke();
    public Task ShowPrintPreviewAsync() => _showPrintPreviewAsync.Invoke();

    /// <summary>
    /// It has no body, so both members come from the interface defaults.
    /// </summary>
    private class DefaultImplementation : ISubcontractReportViewCommand;
}
