/*
 * Declares the invoice report view's two callbacks; each defaults to a completed task, so an
 * implementer may supply only one.
 */
using System.Windows;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

[DelegatingContractImplementation]
public partial interface IInvoiceReportViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;
    Task FilterChangedAsync() => Task.CompletedTask;
}
