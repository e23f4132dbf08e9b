using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// MeasurementItemId selects a row in MeasurementItem; a document the item already lists carries
/// its print mark.
/// </summary>
public record SaveMeasurementDocument(Guid MeasurementItemId, Domain.Entities.Document Document) : IRequest;

public class SaveMeasurementDocumentHandler(
    IApplicationDbContext db,
    IRequestHandler<UploadDocumentStream> uploadDocumentStream) : IRequestHandler<SaveMeasurementDocument>
{
    /// <summary>
    /// Transaction keeps the document, its link and its content atomic for the database steps.
    /// </summary>
    public Task Handle(SaveMeasurementDocument request, CancellationToken cancel) =>
        db.ExecuteInTransactionAsync(async () =>
        {
            // A document the item already lists only has the print mark of its link changed.
            if (await db.MeasurementItemDocument
                    .Where(a => a.MeasurementItemId == request.MeasurementItemId && a.DocumentId == request.Document.Id)
                    .ExecuteUpdateAsync(m => m.SetProperty(a => a.IsPrinted, request.Document.IsPrinted), cancel) > 0)
                return;

            // A new document is linked after the item's last one.
            var sequenceNr = await db.MeasurementItemDocument.Where(a => a.MeasurementItemId == request.MeasurementItemId)
                .MaxAsync(a => (int?)a.SequenceNr, cancel) ?? 0;
            var newDocumentWithContent = request.Document.Adapt<Document>();
            newDocumentWithContent.Checksum = request.Document.GetFileHash()!;
            db.Track(newDocumentWithContent);
            db.Track(new MeasurementItemDocument
            {
                Id = Guid.CreateVersion7(), MeasurementItemId = request.MeasurementItemId, DocumentId = newDocumentWithContent.Id,
                IsPrinted = request.Document.IsPrinted, SequenceNr = sequenceNr + 1,
            });
            await db.SaveChangesAsync(cancel);
            await uploadDocumentStream.Handle(
                new UploadDocumentStream(new MemoryStream(request.Document.File!), newDocumentWithContent.Id), cancel);
        });
}
