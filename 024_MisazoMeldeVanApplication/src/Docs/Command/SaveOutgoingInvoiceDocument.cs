using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// Targets one outgoing invoice; a document the invoice already lists carries its print mark, any
/// other is attached as a new file.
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
            // A document the invoice already lists only has the print mark of its link changed.
            if (await db.OutgoingInvoiceDocument
                    .Where(a => a.OutgoingInvoiceId == request.OutgoingInvoiceId && a.DocumentId == request.Document.Id)
                    .ExecuteUpdateAsync(m => m.SetProperty(a => a.IsPrinted, request.Document.IsPrinted), cancel) > 0)
                return;

            // A new document is linked after the invoice's last one.
            var sequenceNr = await db.OutgoingInvoiceDocument.Where(a => a.OutgoingInvoiceId == request.OutgoingInvoiceId)
                .MaxAsync(a => (int?)a.SequenceNr, cancel) ?? 0;
            var newDocumentWithContent = request.Document.Adapt<Document>();
            newDocumentWithContent.Checksum = request.Document.GetFileHash()!;
            db.Track(newDocumentWithContent);
            db.Track(new OutgoingInvoiceDocument
            {
                Id = Guid.CreateVersion7(), OutgoingInvoiceId = request.OutgoingInvoiceId, DocumentId = newDocumentWithContent.Id,
                IsPrinted = request.Document.IsPrinted, SequenceNr = sequenceNr + 1,
            });
            await db.SaveChangesAsync(cancel);
            await uploadDocumentStream.Handle(
                new UploadDocumentStream(new MemoryStream(request.Document.File!), newDocumentWithContent.Id), cancel);
        });
}
