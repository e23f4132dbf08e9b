/*
 * Sets up a read-only documents view for the incoming invoices linked to a set of additions. Only
 * the list and file-name delegates are supplied, so delete, save, move and the directory
 * operations fall back to the command's interface defaults.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Docs.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Documents.IncomingInvoiceByAddition;

public class IncomingInvoiceByAdditionDocPresenter : Presenter<IIncomingInvoiceByAdditionDocView>
{
    private readonly IMediator _mediator;

    public IncomingInvoiceByAdditionDocPresenter(
        IIncomingInvoiceByAdditionDocView view
        , IMediator mediator
    ) : base(view)
    {
        _mediator = mediator;

        View.WithCommand(new IncomingInvoiceByAdditionDocViewCommand(
            getDocumentsAsync: GetDocumentsAsync
            , getDocumentFileNameAsync: documentId => mediator.Send(new GetDocumentFileName(documentId))
        ));
        
        // The view is marked read-only and told to show incoming documents right after the command
        // is attached.
        View.ReadOnly = true;
        View.ShowIncomingDocs();
    }

    /// <summary>
    /// View.AdditionIds is read at call time, so the query uses the ids from the view's last load;
    /// it can be an empty array before any load.
    /// </summary>
    private Task<List<Document>> GetDocumentsAsync()
        => _mediator.Send(new GetIncomingInvoiceByAdditionDocuments(View.AdditionIds));
}
