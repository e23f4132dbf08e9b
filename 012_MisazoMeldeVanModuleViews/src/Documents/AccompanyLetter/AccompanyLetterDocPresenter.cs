/*
 * Builds the command for the accompanying-letter documents view from presenter methods and
 * settings, and hands it to the view once, in the constructor. Each document callback reads the
 * view's AccompanyLetterId when it runs and sends a MediatR request only when an id is set.
 * Without an id, listing returns an empty list and saving does nothing.
 */
using MediatR;
using Misazo.MeldeVan.Application.Docs.Command;
using Misazo.MeldeVan.Application.Docs.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Settings;

namespace Misazo.MeldeVan.Module.Views.Documents.AccompanyLetter;

public class AccompanyLetterDocPresenter : Presenter<IAccompanyLetterDocView>
{
    private readonly ISender _mediator;

    public AccompanyLetterDocPresenter(IAccompanyLetterDocView view, IMeldeVanSettings settings, ISender mediator)
        : base(view)
    {
        _mediator = mediator;

        View.WithCommand(new AccompanyLetterDocViewCommand(
            getDocumentsAsync: GetDocumentsAsync,
            deleteAsync: DeleteAsync,
            saveAsync: SaveAsync,
            getDocumentFileNameAsync: documentId => mediator.Send(new GetDocumentFileName(documentId)),
            getDirectory: () => settings.DocumentAccompanyLetterFolder,
            setDirectory: dir =>
            {
                settings.DocumentAccompanyLetterFolder = dir;
                // The folder is assigned before Write, so the settings that get persisted include
                // the newly chosen directory.
                settings.Write();
            }
        ));
    }

    private async Task<List<Document>> GetDocumentsAsync()
    {
        return View.AccompanyLetterId is null
            ? []
            : await _mediator.Send(new GetAccompanyLetterDocuments(View.AccompanyLetterId.Value));
    }

    private async Task<DeleteDocumentResult> DeleteAsync(Guid documentId)
    {
        await _mediator.Send(new DeleteAccompanyLetterDocument(documentId));

        // Success is reported as true whenever the delete request completes; an exception from
        // Send propagates instead of producing a false result.
        return new DeleteDocumentResult(Success: true);
    }

    private Task SaveAsync(Document document)
    {
        return View.AccompanyLetterId is not null
            ? _mediator.Send(new SaveAccompanyLetterDocument(View.AccompanyLetterId.Value, document))
            : Task.CompletedTask;
    }
}
