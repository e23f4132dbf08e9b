/*
 * Wires the addition documents view: the constructor builds an AdditionDocViewCommand from lambdas
 * and presenter methods and passes it to the view. Every callback reads View.AdditionId when it is
 * invoked, so listing, saving and reordering act on whichever addition the view currently holds.
 * With no id they return an empty list, do nothing or report false. The measurement-document
 * callbacks are not supplied, so the command uses its defaults for them.
 */
using MediatR;
using Misazo.MeldeVan.Application.Docs.Command;
using Misazo.MeldeVan.Application.Docs.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.Settings;

namespace Misazo.MeldeVan.Module.Views.Documents.Addition;

public class AdditionDocPresenter : Presenter<IAdditionDocView>
{
    private readonly IMediator _mediator;

    public AdditionDocPresenter(IAdditionDocView view, IMeldeVanSettings settings, IMediator mediator)
        : base(view)
    {
        _mediator = mediator;

        View.WithCommand(new AdditionDocViewCommand(
            getDocumentsAsync: GetDocumentsAsync,
            deleteAsync: async documentId =>
            {
                await mediator.Send(new DeleteAdditionDocument(documentId));
                return new DeleteDocumentResult(Success: true);
            },
            saveAsync: doc =>
                View.AdditionId.HasValue
                    ? mediator.Send(new SaveAdditionDocument(View.AdditionId.Value, doc))
                    : Task.CompletedTask,
            moveAsync: MoveAsync,
            getDocumentFileNameAsync: documentId => mediator.Send(new GetDocumentFileName(documentId)),
            getDirectory: () => settings.DocumentAdditionFolder,
            setDirectory: dir =>
            {
                settings.DocumentAdditionFolder = dir;
                settings.Write();
            }
        ));
    }

    private async Task<List<Domain.Entities.Document>> GetDocumentsAsync()
    {
        return View.AdditionId is null
            ? []
            : await _mediator.Send(new GetAdditionDocuments(View.AdditionId.Value));
    }

    private async Task<bool> MoveAsync(Guid documentId, bool up)
    {
        // The && short-circuits: with no addition set, no move request is sent and false is
        // returned; otherwise the request's own boolean result is returned.
        return View.AdditionId is not (null) &&
               await _mediator.Send(new MoveAdditionDocument(View.AdditionId.Value, documentId, up));
    }
}
