/*
 * Documents view for one addition that allows printing images, calls ShowIsPrinted and ShowUpDown
 * once ready, and reloads only when a different addition id is given.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Documents.Addition;

public class AdditionDocView : DocumentsView, IAdditionDocView
{
    public void WithCommand(IAdditionDocViewCommand command)
    {
        base.WithCommand(command);
    }

    public Guid? AdditionId { get; private set; }

    public AdditionDocView(IAdditionDocViewCommand command) : base(command)
    {
        AllowPrintImages = true;
    }

    protected override Task ViewReadyAsync()
    {
        ShowIsPrinted();
        ShowUpDown();

        return Task.CompletedTask;
    }

    public async Task LoadDocumentsAsync(Guid? additionId)
    {
        if (AdditionId != additionId)
        {
            AdditionId = additionId;
            // A null id disables the view; any other id enables it again before the documents
            // load.
            Enabled = additionId is not null;
            await LoadDocumentsAsync();
        }
    }
}
