using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

public class SaveAccompanyLetterDocumentHandler(
    IApplicationDbContext db,
    IRequestHandler<UploadDocumentStream> uploadDocumentStream)
    : IRequestHandler<SaveAccompanyLetterDocument>
{
    /// <summary>
    /// All steps share one transaction, so an exception in any step rolls back the database changes
    /// made before it.
    /// </summary>
    public Task Handle(SaveAccompanyLetterDocument request, CancellationToken cancel) =>
        db.ExecuteInTransactionAsync(async () =>
        {
            // Read before the update, because once DocumentId changes the old document can no
            // longer be reached through this record. Null when the record is missing or has no
            // document.
            Document? oldDocument = await db.AccompanyLetter
                .Where(a => a.Id == request.AccompanyLetterId)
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

            // Runs directly in the database, outside the change tracker. A null FileName sets
            // DocumentId to null. An unknown id matches no row.
            await db.AccompanyLetter
                .Where(a => a.Id == request.AccompanyLetterId)
                .ExecuteUpdateAsync(m => m
                        .SetProperty(a => a.DocumentId, newDocumentWithContent != null ? newDocumentWithContent.Id : null),
                    cancellationToken: cancel);

            // Runs after the link is changed, so no row of this kind still points at the document
            // being deleted.
            if (oldDocument != null)
                await db.Document
                    .Where(d => d.Id == oldDocument.Id)
                    .ExecuteDeleteAsync(cancel);
        });
}
