using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// MeasurementItemId selects a row in MeasurementItem; a Document with a null FileName removes the
/// link.
/// </summary>
public record SaveMeasurementDocument(Guid MeasurementItemId, Domain.Entities.Document Document) : IRequest;

public class SaveMeasurementDocumentHandler(
    IApplicationDbContext db,
    IRequestHandler<UploadDocumentStream> uploadDocumentStream) : IRequestHandler<SaveMeasurementDocument>
{
    /// <summary>
    /// Transaction keeps the relink and the removal of the previous document atomic for the
    /// database steps.
    /// </summary>
    public Task Handle(SaveMeasurementDocument request, CancellationToken cancel) =>
        db.ExecuteInTransactionAsync(async () =>
        {
            // Loaded before the update, as the old link is overwritten next. Null when the
            // measurement has no document or does not exist.
            Document? oldDocument = await db.MeasurementItem
                .Where(a => a.Id == request.MeasurementItemId)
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

            // Executes immediately without tracking; without a file the DocumentId becomes null.
            await db.MeasurementItem
                .Where(a => a.Id == request.MeasurementItemId)
                .ExecuteUpdateAsync(m => m
                        .SetProperty(a => a.DocumentId, newDocumentWithContent != null ? newDocumentWithContent.Id : null),
                    cancellationToken: cancel);

            // Runs last so the measurement no longer references the document being deleted.
            if (oldDocument != null)
                await db.Document
                    .Where(d => d.Id == oldDocument.Id)
                    .ExecuteDeleteAsync(cancel);
        });
}
