/*
 * Defines the measurement view's command contract. Both operations default to an already completed
 * task when an implementation supplies none.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Reports.Views.Measurement;

[DelegatingContractImplementation]
public partial interface IMeasurementViewCommand : ICommand
{
    public Task ViewReadyAsync() => Task.CompletedTask;

    public Task ShowPrintPreviewAsync(bool pdfPerMeasurement) => Task.CompletedTask;
}
