/*
 * Declares the resource statistics report view's command contract, whose two async members default
 * to completed tasks.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Reports.Views.ResourceStatisticsReport;

[DelegatingContractImplementation]
public interface IResourceStatisticsReportViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;
    Task ShowPrintPreviewAsync() => Task.CompletedTask;
}
