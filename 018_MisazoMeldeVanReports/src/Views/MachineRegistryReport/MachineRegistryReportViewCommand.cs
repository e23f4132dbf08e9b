/*
 * Lets a presenter supply only the callbacks it needs for the machine register view. Each member
 * calls the matching delegate or, when that delegate was passed as null, the interface's own
 * default body.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Reports.Views.MachineRegistryReport;

[DelegatingContractImplementation]
public interface IMachineRegistryReportViewCommand : ICommand
{
    public void ViewReady()
    {
    }


    public Task ShowPrintPreviewAsync()
    {
        return Task.CompletedTask;
    }
}

public class MachineRegistryReportViewCommand(
    Action viewReady = null,
	Func<Task> showPrintPreviewAsync = null)
	: IMachineRegistryReportViewCommand
{
    /// <summary>
    /// DefaultImplementation overrides nothing, so calls through this field reach the interface's
    /// default members: ViewReady does nothing and the preview returns a completed task.
    /// </summary>
    private readonly IMachineRegistryReportViewCommand _impl = new DefaultImplementation();

    private readonly Action _viewReady = viewReady;
    private readonly Func<Task> _showPrintPreviewAsync = showPrintPreviewAsync;

    private Action ViewReadyHandler => _viewReady ?? _impl.ViewReady;
    private Func<Task> ShowPrintPreviewHandler => _showPrintPreviewAsync ?? _impl.ShowPrintPreviewAsync;

    public void ViewReady()
    {
        ViewReadyHandler();
    }

    public Task ShowPrintPreviewAsync()
    {
        return ShowPrintPreviewHandler();
    }

    private class DefaultImplementation : IMachineRegistryReportViewCommand
    {
    }
}
