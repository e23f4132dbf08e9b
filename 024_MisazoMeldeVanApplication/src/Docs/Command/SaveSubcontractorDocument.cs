using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;


namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// Attaches a document to a subcontractor's summary, tagging it with the owning project's number
/// and year plus the subcontractor name.
/// </summary>
public class SaveSubcontractorDocumentHandler(IApplicationDbContext db, IRequestHandler<UploadDocumentStream> uploadDocumentStream) : IRequestHandler<SaveSubcontractorDocument>
{
    public Task Handle(SaveSubcontractorDocument request, CancellationToken cancel)
    {
        return db.ExecuteInTransactionAsync(async () =>
        {
            var subcontractor = await db.Subcontractors.FindAsync([request.SubcontractorId], cancel).ConfigureAwait(false);
            if (subcontractor == null)
            {
                throw new NotFoundException($"Subcontractor {request.SubcontractorId} not found");
            }
            // The project comes from the navigation property rather than a lookup, so it is null
            // unless loaded; that case surfaces as not found.
            var project = subcontractor.Project;
            if (project == null)
            {
                throw new NotFoundException($"Project {subcontractor.ProjectId} not found");
            }
            var document = request.Document;
            // A document matching the current summary skips relinking and only has its stream
            // uploaded.
            if (!document.IsSameAs(subcontractor.Summary))
            {
                document.CreateKeyMetadata(
                    DocumentExtensions.KeyMetadataKey.SmallProject,
                    project.SmallProjectNo,
                    DocumentExtensions.KeyMetadataKey.Year,
                    project.Year.ToString(),
                    DocumentExtensions.KeyMetadataKey.Subcontractor,
                    subcontractor.Name);
                await document.SaveDocumentLinkAsync(
                    db, subcontractor.SummaryId, DocumentUploadType.SubcontractorSummary, cancel).ConfigureAwait(false);
            }
            await uploadDocumentStream.Handle(new UploadDocumentStream(new MemoryStream(document.File), document.Id), cancel).ConfigureAwait(false);
        });
    }
}
