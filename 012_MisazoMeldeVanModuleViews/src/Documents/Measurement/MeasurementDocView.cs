/*
 * Shows the documents of one measurement item and, for closing items, the earlier measurement
 * documents of its budget. The presenter's callbacks read MeasurementItemId, which
 * LoadDocumentsAsync sets.
 */
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Documents.Measurement;

public class MeasurementDocView : DocumentsView, IMeasurementDocView
{
    public MeasurementDocView(IMeasurementDocViewCommand command) : base(command)
    {
    }

    public void WithCommand(IMeasurementDocViewCommand viewCommand)
    {
        base.WithCommand(viewCommand);
    }

    public Guid? MeasurementItemId { get; private set; }

    protected override Task ViewReadyAsync()
    {
        ShowIsPrinted();
        ShowUpDown();
        return Task.CompletedTask;
    }

    public async Task LoadDocumentsAsync(MeasurementItem? item)
    {
        // Selecting the same item again, including null after null, skips the reload.
        if (MeasurementItemId != item?.Id)
        {
            // This is set before loading so the presenter's callbacks see the new id.
            MeasurementItemId = item?.Id;
            Enabled = item != null;
            TogglePrevMeasurements(item?.IsClosing ?? false);
            await LoadDocumentsAsync();
            if (item != null && item.IsClosing)
            {
                await LoadMeasurementDocumentsAsync(item.BudgetId);
            }
        }
    }
}
