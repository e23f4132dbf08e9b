/*
 * Declares the command contract for the subcontract report view: ViewReady defaults to doing
 * nothing and ShowPrintPreviewAsync to an already completed task.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Reports.Views.SubcontractReport;

/// <summary>
/// Command handler for <see cref="ISubcontractReportView"/>
/// </summary>
[DelegatingContractImplementation]
public interface ISubcontractReportViewCommand : ICommand
{
    void ViewReady() { }
    Task ShowPrintPreviewAsync() => Task.CompletedTask;
}
