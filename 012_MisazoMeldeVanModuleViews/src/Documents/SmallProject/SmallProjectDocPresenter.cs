/*
 * Connects a small-project document view to MediatR: the constructor gives the view a command
 * whose callbacks list, delete and save documents for the view's SmallProjectId, fetch a file
 * name, and read or persist the small-project document folder setting.
 */
using MediatR;
using Misazo.MeldeVan.Application.Docs.Command;
using Misazo.MeldeVan.Application.Docs.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Settings;

namespace Misazo.MeldeVan.Module.Views.Documents.SmallProject;

public class SmallProjectDocPresenter : Presenter<ISmallProjectDocView>
{
    private readonly IMediator _mediator;

    public SmallProjectDocPresenter
    (
        ISmallProjectDocView view,
        IMeldeVanSettings settings,
        IMediator mediator
    )
        : base(view)
    {
        _mediator = mediator;

        // The three nulls fill the measurement, toggle and move slots, so those slots use the
        // command's defaults.
        View.WithCommand
        (
            new SmallProjectDocViewCommand
            (
                GetDocumentsAsync,
                null,
                null,
                DeleteAsync,
                SaveAsync,
                null,
                documentId => _mediator.Send(new GetDocumentFileName(documentId)),
                () => settings.DocumentSmallProjectFolder,
                dir =>
                {
                    // Assigned before Write so the written settings carry the new folder.
                    settings.DocumentSmallProjectFolder = dir;
                    settings.Write();
                }
            )
        );
    }

    private async Task<List<Document>> GetDocumentsAsync()
    {
        // Until the view loads a small project, listing yields an empty list and sends nothing.
        if (View.SmallProjectId == null)
        {
            return new List<Document>();
        }

        return await _mediator.Send(new GetSmallProjectDocuments(View.SmallProjectId.Value));
    }

    private async Task<DeleteDocumentResult> DeleteAsync(Guid documentId)
    {
        await _mediator.Send(new DeleteSmallProjectDocument(documentId));

        // Reported as success once the send completes; if the send throws, the exception
        // propagates instead.
        return new DeleteDocumentResult(true, null);
    }

    private Task SaveAsync(Document document)
    {
        // Saving with no small project loaded is skipped and returns an already finished task.
        if (View.SmallProjectId == null)
        {
            return Task.CompletedTask;
        }


        return _mediator.Send(new SaveSmallProjectDocument(View.SmallProjectId.Value, document));
    }
}
