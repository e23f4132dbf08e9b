/*
 * Declares the command contract for the time registering report view: by default ViewReady does
 * nothing and ShowPrintPreviewAsync returns an already completed task.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Reports.Views.TimeRegisteringReport;

/// <summary>
/// Command handler for <see cref="ITimeRegisteringReportView"/>
/// </summary>
[DelegatingContractImplementation]
public interface ITimeRegisteringReportViewCommand : ICommand
{
    void ViewReady() { }
    Task ShowPrintPreviewAsync() => Task.CompletedTask;
}
