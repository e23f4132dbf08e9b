using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// The Document carries the file; a document the addition already lists carries its print mark.
/// </summary>
public record SaveAdditionDocument(Guid AdditionId, Domain.Entities.Document Document) : IRequest;

public class SaveAdditionDocumentHandler(
    IApplicationDbContext db,
    IRequestHandler<UploadDocumentStream> uploadDocumentStream) : IRequestHandler<SaveAdditionDocument>
{
    /// <summary>
    /// Wrapped in one transaction so the document, its link and its content commit or roll back
    /// together.
    /// </summary>
    public Task Handle(SaveAdditionDocument request, CancellationToken cancel) =>
        db.ExecuteInTransactionAsync(async () =>
        {
            // A document the addition already lists only has the print mark of its link changed.
            if (await db.AdditionDocument
                    .Where(a => a.AdditionId == request.AdditionId && a.DocumentId == request.Document.Id)
                    .ExecuteUpdateAsync(m => m.SetProperty(a => a.IsPrinted, request.Document.IsPrinted), cancel) > 0)
                return;

            // A new document is linked after the addition's last one.
            var sequenceNr = await db.AdditionDocument.Where(a => a.AdditionId == request.AdditionId)
                .MaxAsync(a => (int?)a.SequenceNr, cancel) ?? 0;
            var newDocumentWithContent = request.Document.Adapt<Document>();
            newDocumentWithContent.Checksum = request.Document.GetFileHash()!;
            db.Track(newDocumentWithContent);
            db.Track(new AdditionDocument
            {
                Id = Guid.CreateVersion7(), AdditionId = request.AdditionId, DocumentId = newDocumentWithContent.Id,
                IsPrinted = request.Document.IsPrinted, SequenceNr = sequenceNr + 1,
            });
            await db.SaveChangesAsync(cancel);
            await uploadDocumentStream.Handle(
                new UploadDocumentStream(new MemoryStream(request.Document.File!), newDocumentWithContent.Id), cancel);
        });
}
