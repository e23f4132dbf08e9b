/*
 * Declares the command contract for the worker report view: by default ViewReady does nothing and
 * ShowPrintPreviewAsync returns an already completed task.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Reports.Views.WorkerReport;

/// <summary>
/// Command handler for <see cref="IWorkerReportView"/>
/// </summary>
[DelegatingContractImplementation]
public interface IWorkerReportViewCommand : ICommand
{
    void ViewReady() { }
    Task ShowPrintPreviewAsync() => Task.CompletedTask;
}
