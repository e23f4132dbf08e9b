/*
 * Connects the outgoing-invoice documents view to MediatR requests keyed by the view's
 * OutgoingInvoiceId, and stores the document folder in the shared settings. The two measurement
 * callbacks are passed as null, so OutgoingInvoiceDocViewCommand falls back to its default
 * implementation for them.
 */
using MediatR;
using Misazo.MeldeVan.Application.Docs.Command;
using Misazo.MeldeVan.Application.Docs.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Settings;

namespace Misazo.MeldeVan.Module.Views.Documents.OutgoingInvoice;

public class OutgoingInvoiceDocPresenter : Presenter<IOutgoingInvoiceDocView>
{
    private readonly IMediator _mediator;

    public OutgoingInvoiceDocPresenter(IOutgoingInvoiceDocView view, IMeldeVanSettings settings, IMediator mediator) : base(view)
    {
        _mediator = mediator;

        View.WithCommand(new OutgoingInvoiceDocViewCommand(
            GetDocumentsAsync,
            null,
            null,
            DeleteAsync,
            SaveAsync,
            MoveAsync,
            documentId => _mediator.Send(new GetDocumentFileName(documentId)),
            () => settings.DocumentOutgoingInvoiceFolder,
            dir =>
            {
                settings.DocumentOutgoingInvoiceFolder = dir;
                // The settings are written right after each change, so the chosen folder is stored
                // at once.
                settings.Write();
            }
        ));
    }

    private async Task<List<Document>> GetDocumentsAsync()
    {
        return View.OutgoingInvoiceId != null
            ? await _mediator.Send(new GetOutgoingInvoiceDocuments(View.OutgoingInvoiceId.Value))
            : [];
    }

    private async Task<DeleteDocumentResult> DeleteAsync(Guid documentId)
    {
        // Deleting needs only the document id, so the request is sent even when no invoice is
        // selected.
        await _mediator.Send(new DeleteOutgoingInvoiceDocument(documentId));
        return new DeleteDocumentResult(true, null);
    }

    private Task SaveAsync(Document document)
    {
        return View.OutgoingInvoiceId == null
            ? Task.CompletedTask
            : _mediator.Send(new SaveOutgoingInvoiceDocument(View.OutgoingInvoiceId.Value, document));
    }

    private async Task<bool> MoveAsync(Guid documentId, bool up)
    {
        // With no invoice selected, this short-circuits to false and sends no request; otherwise
        // it returns the handler's result.
        return View.OutgoingInvoiceId != null &&
               await _mediator.Send(new MoveOutgoingInvoiceDocument(View.OutgoingInvoiceId.Value, documentId, up));
    }
}
