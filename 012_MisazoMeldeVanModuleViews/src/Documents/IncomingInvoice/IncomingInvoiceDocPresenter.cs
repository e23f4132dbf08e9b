/*
 * Connects the incoming-invoice document view to MediatR requests. The constructor builds a
 * command object and hands it to the view. Its delegates load, delete and save documents for the
 * invoice, resolve file names, and read or store the invoice folder setting. The load and save
 * delegates read View.IncomingInvoiceId when they are called, not when they are built, so they
 * always act on the invoice the view last loaded.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Docs.Command;
using Misazo.MeldeVan.Application.Docs.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Documents.IncomingInvoice;

public class IncomingInvoiceDocPresenter : Presenter<IIncomingInvoiceDocView>
{
    private readonly IMediator _mediator;

    public IncomingInvoiceDocPresenter(
        IIncomingInvoiceDocView view
        , IMeldeVanSettings settings
        , IMediator mediator
    ) : base(view)
    {
        _mediator = mediator;

        View.WithCommand(new IncomingInvoiceDocViewCommand(
            getDocumentsAsync: GetDocumentsAsync
            , deleteAsync: DeleteAsync
            , saveAsync: SaveAsync
            , getDocumentFileNameAsync: documentId => mediator.Send(new GetDocumentFileName(documentId))
            , getDirectory: () => settings.DocumentIncomingInvoiceFolder
            , setDirectory: dir =>
            {
                settings.DocumentIncomingInvoiceFolder = dir;
                // Write runs right after the assignment so the new folder is stored in the
                // settings object's backing store as well as set in memory.
                settings.Write();
            }
        ));
    }

    /// <summary>
    /// With no invoice selected, an empty list is returned and no query is sent to the mediator.
    /// </summary>
    private async Task<List<Document>> GetDocumentsAsync()
        => View.IncomingInvoiceId is not null 
            ? await _mediator.Send(new GetIncomingInvoiceDocuments(View.IncomingInvoiceId.Value))
            : [];

    /// <summary>
    /// A false reply from the handler becomes a failed result that carries the localized message,
    /// so the view can explain why the delete did not happen.
    /// </summary>
    private async Task<DeleteDocumentResult> DeleteAsync(Guid documentId) 
        => await _mediator.Send(new DeleteIncomingInvoiceDocument(documentId))
            ? new DeleteDocumentResult(true)
            : new DeleteDocumentResult(false, Resources.CannotDeleteInvoiceDocument);

    /// <summary>
    /// With no invoice selected, saving completes at once and the document is not sent anywhere.
    /// </summary>
    private Task SaveAsync(Document document) 
        => View.IncomingInvoiceId is not null 
            ? _mediator.Send(new SaveIncomingInvoiceDocument(View.IncomingInvoiceId.Value, document))
            : Task.CompletedTask;
}
