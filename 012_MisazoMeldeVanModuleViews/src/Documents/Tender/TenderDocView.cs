/*
 * A documents view tied to an optional tender and an order flag. It reloads when either changes
 * and shows the filename once the view is ready.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Documents.Tender;

public class TenderDocView : DocumentsView, ITenderDocView
{

    public TenderDocView(ITenderDocViewCommand command) : base(command)
    {
    }

    public void WithCommand(ITenderDocViewCommand viewCommand)
    {
        base.WithCommand(viewCommand);
    }

    public Guid? TenderId { get; private set; }
    public bool IsOrder { get; private set; }

    /// <summary>
    /// Calls ShowFilename and completes synchronously.
    /// </summary>
    protected override Task ViewReadyAsync()
    {
        ShowFilename();

        return Task.CompletedTask;
    }

    /// <summary>
    /// Reloads when either value changes. For example, tender A with isOrder false followed by
    /// tender A with true reloads, while repeating the same pair does nothing. Both values are
    /// stored before the reload because the presenter reads them.
    /// </summary>
    public async Task LoadDocumentsAsync(Guid? tenderId, bool isOrder)
    {
        if (TenderId != tenderId || IsOrder != isOrder)
        {
            TenderId = tenderId;
            IsOrder = isOrder;
            Enabled = tenderId.HasValue;

            await LoadDocumentsAsync();
        }
    }
}
