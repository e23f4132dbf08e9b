/*
 * Deletes every outgoing invoice link to a document, then the document itself, and commits both in
 * one transaction. Unlike the incoming invoice handler, it runs no in-use check and returns
 * nothing.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

public class DeleteOutgoingInvoiceDocumentHandler : IRequestHandler<DeleteOutgoingInvoiceDocument>
{
    private IApplicationDbContext _db;

    public DeleteOutgoingInvoiceDocumentHandler(IApplicationDbContext db)
    {
        _db = db;
    }

	public Task Handle(DeleteOutgoingInvoiceDocument request, CancellationToken cancel)
	{
		return _db.ExecuteInTransactionAsync(async () => 
		{
			// Links are removed before the document, the same order the other delete handlers use.
			await _db.OutgoingInvoiceDocument.RemoveDocument(request.DocumentId, cancel)
			    .ConfigureAwait(false);
			await _db.Document.RemoveDocument(request.DocumentId, cancel)
			    .ConfigureAwait(false);
			await _db.CommitAsync().ConfigureAwait(false);
		});
	}
}
