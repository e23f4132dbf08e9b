using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// The Document carries the file; a null FileName means the addition's document is removed rather
/// than replaced.
/// </summary>
public record SaveAdditionDocument(Guid AdditionId, Domain.Entities.Document Document) : IRequest;

public class SaveAdditionDocumentHandler(
    IApplicationDbContext db,
    IRequestHandler<UploadDocumentStream> uploadDocumentStream) : IRequestHandler<SaveAdditionDocument>
{
    /// <summary>
    /// Wrapped in one transaction so the relink and the delete of the old document commit or roll
    /// back together.
    /// </summary>
    public Task Handle(SaveAdditionDocument request, CancellationToken cancel) =>
        db.ExecuteInTransactionAsync(async () =>
        {
            // Captured first, since after the update this addition no longer leads to its previous
            // document. Null if none exists or the id is unknown.
            Document? oldDocument = await db.Addition
                .Where(a => a.Id == request.AdditionId)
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

            // Bulk update bypasses tracked entities. Without a file name the link becomes null.
            await db.Addition
                .Where(a => a.Id == request.AdditionId)
                .ExecuteUpdateAsync(m => m
                        .SetProperty(a => a.DocumentId, newDocumentWithContent != null ? newDocumentWithContent.Id : null),
                    cancellationToken: cancel);

            // Deleted only after the reference is moved away from it.
            if (oldDocument != null)
                await db.Document
                    .Where(d => d.Id == oldDocument.Id)
                    .ExecuteDeleteAsync(cancel);
        });
}
