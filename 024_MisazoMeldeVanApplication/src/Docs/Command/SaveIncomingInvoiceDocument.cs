using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// Targets one incoming invoice; the Document's FileName decides between attaching a file and
/// clearing the current one.
/// </summary>
public record SaveIncomingInvoiceDocument(Guid IncomingInvoiceId, Domain.Entities.Document Document) : IRequest;

public class SaveIncomingInvoiceDocumentHandler(
    IApplicationDbContext db,
    IRequestHandler<UploadDocumentStream> uploadDocumentStream)
    : IRequestHandler<SaveIncomingInvoiceDocument>
{
    /// <summary>
    /// One transaction covers reading, relinking and deleting, so a failure in a later step does
    /// not leave a half-applied change in the database.
    /// </summary>
    public Task Handle(SaveIncomingInvoiceDocument request, CancellationToken cancel) =>
        db.ExecuteInTransactionAsync(async () =>
        {
            // Fetched before relinking; afterwards the invoice would no longer reference it. Null
            // for an unknown invoice or one without a document.
            Document? oldDocument = await db.IncomingInvoice
                .Where(a => a.Id == request.IncomingInvoiceId)
                .Select(a => a.Document)
                .SingleOrDefaultAsync(cancel);

            Document? newDocumentWithContent = null;

            if (request.Document.FileName != null)
            {
                newDocumentWithContent = request.Document.Adapt<Document>();
                newDocumentWithContent.Checksum = request.Document.GetFileHash()!;
                db.Track(newDocumentWithContent);
                await db.SaveChangesAsync(cancel);
                await uploadDocumentStream.Handle(
                    new UploadDocumentStream(new MemoryStream(request.Document.File!), newDocumentWithContent.Id), cancel);
            }

            // Sets DocumentId straight in the database; null when no file name was supplied.
            await db.IncomingInvoice
                .Where(a => a.Id == request.IncomingInvoiceId)
                .ExecuteUpdateAsync(m => m
                        .SetProperty(a => a.DocumentId, newDocumentWithContent != null ? newDocumentWithContent.Id : null),
                    cancellationToken: cancel);

            // Ordered after the update so the old document is unreferenced by this invoice when
            // removed.
            if (oldDocument != null)
                await db.Document
                    .Where(d => d.Id == oldDocument.Id)
                    .ExecuteDeleteAsync(cancel);
        });
}
