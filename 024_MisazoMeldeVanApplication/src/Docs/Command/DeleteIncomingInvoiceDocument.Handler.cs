using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

public class DeleteIncomingInvoiceDocumentHandler : IRequestHandler<DeleteIncomingInvoiceDocument, bool>
{
    private IApplicationDbContext _db;

    public DeleteIncomingInvoiceDocumentHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    /// <summary>
    /// Returns false and changes nothing while any outgoing invoice still links to the document, so
    /// an outgoing invoice never loses its file. Otherwise deletes the links and the document and
    /// returns true.
    /// </summary>
    public async Task<bool> Handle(DeleteIncomingInvoiceDocument request, CancellationToken cancel)
    {
        //Is this document used?
        var isUsed = await _db.OutgoingInvoiceDocument.AnyAsync(p => p.DocumentId == request.DocumentId, cancel)
            .ConfigureAwait(false);

        if (isUsed) return false;

        await _db.ExecuteInTransactionAsync(async () => 
        {
            await _db.IncomingInvoiceDocument.RemoveDocument(request.DocumentId, cancel).ConfigureAwait(false);
            await _db.Document.RemoveDocument(request.DocumentId, cancel).ConfigureAwait(false);
            await _db.CommitAsync().ConfigureAwait(false);
        }).ConfigureAwait(false);

        return true;
    }
}
