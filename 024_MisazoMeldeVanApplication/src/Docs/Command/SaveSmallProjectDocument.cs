/*
 * Stores a document for a small project in one ExecuteInTransactionAsync call, throwing
 * NotFoundException for an unknown id. Unlike the project and subcontractor handlers, it has no
 * sameness check: every call writes key metadata, links the document as SmallProjectSummary and
 * uploads its bytes through UploadDocumentStream.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;


namespace Misazo.MeldeVan.Application.Docs.Command;

public record SaveSmallProjectDocument(Guid SmallProjectId, Document Document) : IRequest;
public class SaveSmallProjectDocumentHandler(
    IApplicationDbContext db,
    IRequestHandler<UploadDocumentStream> uploadDocumentStream) : IRequestHandler<SaveSmallProjectDocument>
{
    public Task Handle(SaveSmallProjectDocument request, CancellationToken cancel)
    {
        return db.ExecuteInTransactionAsync(async () =>
        {
            var smallProject = await db.SmallProject.Include(p => p.Project).FirstOrDefaultAsync(p => p.Id == request.SmallProjectId, cancel).ConfigureAwait(false);
            if (smallProject == null)
            {
                throw new NotFoundException($"Small project {request.SmallProjectId} not found");
            }
            var document = request.Document;
            // When the small project has no Project, both metadata values are null rather than an
            // error, since the ?. skips SmallProjectNo and Year.
            document.CreateKeyMetadata(
                DocumentExtensions.KeyMetadataKey.SmallProject,
                smallProject.Project?.SmallProjectNo,
                DocumentExtensions.KeyMetadataKey.Year,
                smallProject.Project?.Year.ToString());
            await document.SaveDocumentLinkAsync(
                db, smallProject.Id, DocumentUploadType.SmallProjectSummary, cancel: cancel).ConfigureAwait(false);
            await uploadDocumentStream.Handle(new UploadDocumentStream(new MemoryStream(document.File), document.Id), cancel).ConfigureAwait(false);
        });
    }
}
