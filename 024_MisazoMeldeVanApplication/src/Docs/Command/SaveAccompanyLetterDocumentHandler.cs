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
            // A document the letter already lists keeps its link as it is (the link carries no
            // print mark).
            if (await db.AccompanyLetterDocument
                    .AnyAsync(a => a.AccompanyLetterId == request.AccompanyLetterId && a.DocumentId == request.Document.Id, cancel))
                return;

            // A new document is linked to the letter beside the ones it lists.
            var newDocumentWithContent = request.Document.Adapt<Document>();
            newDocumentWithContent.Checksum = request.Document.GetFileHash()!;
            db.Track(newDocumentWithContent);
            db.Track(new AccompanyLetterDocument
            {
                Id = Guid.CreateVersion7(), AccompanyLetterId = request.AccompanyLetterId, DocumentId = newDocumentWithContent.Id,
            });
            await db.SaveChangesAsync(cancel);
            await uploadDocumentStream.Handle(
                new UploadDocumentStream(new MemoryStream(request.Document.File!), newDocumentWithContent.Id), cancel);
        });
}
