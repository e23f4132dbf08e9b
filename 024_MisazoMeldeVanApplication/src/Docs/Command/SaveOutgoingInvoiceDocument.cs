using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// Targets one outgoing invoice; a null FileName on the Document clears its link instead of
/// attaching a new file.
/// </summary>
public record SaveOutgoingInvoiceDocument(Guid OutgoingInvoiceId, Domain.Entities.Document Document) : IRequest;

public class SaveOutgoingInvoiceDocumentHandler(
    IApplicationDbContext db,
    IRequestHandler<UploadDocumentStream> uploadDocumentStream)
    : IRequestHandler<SaveOutgoingInvoiceDocument>
{
    /// <summary>
    /// One transaction spans all database steps, so an exception partway rolls back the earlier
    /// ones.
    /// </summary>
    public Task Handle(SaveOutgoingInvoiceDocument request, CancellationToken cancel) =>
        db.ExecuteInTransactionAsync(async () =>
        {
            // Must be read before relinking, because the update replaces the only reference from
            // this invoice. Null when none exists or the id is unknown.
            Document? oldDocument = await db.OutgoingInvoice
                .Where(a => a.Id == request.OutgoingInvoiceId)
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

            // Bulk update outside the change tracker; null DocumentId when no file name was given.
            await db.OutgoingInvoice
                .Where(a => a.Id == request.OutgoingInvoiceId)
                .ExecuteUpdateAsync(m => m
                        .SetProperty(a => a.DocumentId, newDocumentWithContent != null ? newDocumentWithContent.Id : null),
                    cancellationToken: cancel);

            // Follows the update so this invoice no longer points at the removed document.
            if (oldDocument != null)
                await db.Document
                    .Where(d => d.Id == oldDocument.Id)
                    .ExecuteDeleteAsync(cancel);
        });
}
