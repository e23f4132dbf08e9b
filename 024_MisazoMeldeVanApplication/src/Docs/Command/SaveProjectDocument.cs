/*
 * Stores a document for a project inside the context's ExecuteInTransactionAsync. It loads the
 * project with its current project document and throws NotFoundException when none matches. A
 * document not yet linked gets key metadata from the project's small project number and year and
 * is linked as ProjectSummary. Every document that passes the lookup has its bytes sent to the
 * injected UploadDocumentStream handler under its id.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;


namespace Misazo.MeldeVan.Application.Docs.Command;

public record SaveProjectDocument(Guid ProjectId, Document Document) : IRequest;
public class SaveProjectDocumentHandler(
    IApplicationDbContext db,
    IRequestHandler<UploadDocumentStream> uploadDocumentStream) : IRequestHandler<SaveProjectDocument>
{
    public Task Handle(SaveProjectDocument request, CancellationToken cancel)
    {
        return db.ExecuteInTransactionAsync(async () =>
        {
            // ProjectDocument is loaded with the project because the IsSameAs check below compares
            // against it.
            var project = await db.Project.Include(p => p.ProjectDocument).FirstOrDefaultAsync(p => p.Id == request.ProjectId, cancel).ConfigureAwait(false);
            if (project == null)
            {
                throw new NotFoundException($"Project {request.ProjectId} not found");
            }
            var document = request.Document;
            // A document that is already linked to the project gets no new metadata or link, only
            // its stream is uploaded again.
            if (!document.IsSameAs(project.ProjectDocument))
            {
                document.CreateKeyMetadata(
                    DocumentExtensions.KeyMetadataKey.SmallProject,
                    project.SmallProjectNo,
                    DocumentExtensions.KeyMetadataKey.Year,
                    project.Year.ToString());
                await document.SaveDocumentLinkAsync(
                    db, project.Id, DocumentUploadType.ProjectSummary, cancel: cancel).ConfigureAwait(false);
            }
            await uploadDocumentStream.Handle(new UploadDocumentStream(new MemoryStream(document.File), document.Id), cancel).ConfigureAwait(false);
        });
    }
}
