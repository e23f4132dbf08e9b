using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// Targets one incoming invoice; the Document is attached to it beside the documents it already
/// has.
/// </summary>
public record SaveIncomingInvoiceDocument(Guid IncomingInvoiceId, Domain.Entities.Document Document) : IRequest;

public class SaveIncomingInvoiceDocumentHandler(
    IApplicationDbContext db,
    IRequestHandler<UploadDocumentStream> uploadDocumentStream)
    : IRequestHandler<SaveIncomingInvoiceDocument>
{
    /// <summary>
    /// One transaction covers the document, its link and its content, so a failure in a later step
    /// does not leave a half-applied change in the database.
    /// </summary>
    public Task Handle(SaveIncomingInvoiceDocument request, CancellationToken cancel) =>
        db.ExecuteInTransactionAsync(async () =>
        {
            var newDocumentWithContent = request.Document.Adapt<Document>();
            newDocumentWithContent.Checksum = request.Document.GetFileHash()!;
            db.Track(newDocumentWithContent);
            db.Track(new IncomingInvoiceDocument
            {
                Id = Guid.CreateVersion7(), IncomingInvoiceId = request.IncomingInvoiceId, DocumentId = newDocumentWithContent.Id,
            });
            await db.SaveChangesAsync(cancel);
            await uploadDocumentStream.Handle(
                new UploadDocumentStream(new MemoryStream(request.Document.File!), newDocumentWithContent.Id), cancel);
        });
}
