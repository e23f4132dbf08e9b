/*
 * Documents view for one accompanying letter that reloads its list only when it is given a
 * different letter id.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Documents.AccompanyLetter;

public class AccompanyLetterDocView : DocumentsView, IAccompanyLetterDocView
{
    public AccompanyLetterDocView(IAccompanyLetterDocViewCommand command) : base(command)
    {
    }

    public void WithCommand(IAccompanyLetterDocViewCommand viewCommand)
    {
        base.WithCommand(viewCommand);
    }

    public Guid? AccompanyLetterId { get; private set; }

    public async Task LoadDocumentsAsync(Guid? accompanyLetterId)
    {
        if (AccompanyLetterId != accompanyLetterId)
        {
            // The id is stored before the reload, so presenter callbacks that read
            // AccompanyLetterId use the new letter; passing the current id again, including null
            // after null, skips the reload.
            AccompanyLetterId = accompanyLetterId;
            await LoadDocumentsAsync();
        }
    }
}
