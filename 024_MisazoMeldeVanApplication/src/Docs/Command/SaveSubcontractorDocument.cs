/*
 * Stores a document for a subcontractor in one ExecuteInTransactionAsync call. It reads the
 * subcontractor with its tender's project, its customer and its current document, throwing
 * NotFoundException if either the subcontractor or that project is absent. A document not already
 * linked gets small project number, year and customer name as key metadata and is linked as
 * SubcontractorSummary. It then uploads the bytes through UploadDocumentStream in both cases.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;


namespace Misazo.MeldeVan.Application.Docs.Command;

public record SaveSubcontractorDocument(Guid SubcontractorId, Document Document) : IRequest;
public class SaveSubcontractorDocumentHandler(IApplicationDbContext db, IRequestHandler<UploadDocumentStream> uploadDocumentStream) : IRequestHandler<SaveSubcontractorDocument>
{
    public Task Handle(SaveSubcontractorDocument request, CancellationToken cancel)
    {
        return db.ExecuteInTransactionAsync(async () =>
        {
            // Each Include feeds a later step: Tender.Project gives the metadata values, Customer
            // the name, and SubcontractorDocument the IsSameAs comparison.
            var subcontractor = await db.Subcontractor.Include(p => p.Tender.Project).Include(p => p.Customer).Include(p => p.SubcontractorDocument)
                .FirstOrDefaultAsync(p => p.Id == request.SubcontractorId, cancel).ConfigureAwait(false);
            if (subcontractor == null)
            {
                throw new NotFoundException($"Subcontractor {request.SubcontractorId} not found");
            }
            // The project is the tender's, read with the subcontractor; a missing one surfaces as not
            // found.
            var project = subcontractor.Tender.Project;
            if (project == null)
            {
                throw new NotFoundException($"Project {subcontractor.Tender.ProjectId} not found");
            }
            var document = request.Document;
            // A document already linked to the subcontractor skips relinking and only has its stream
            // uploaded.
            if (!document.IsSameAs(subcontractor.SubcontractorDocument))
            {
                // A subcontractor without a customer still gets the first two metadata pairs; its
                // Subcontractor value is null.
                document.CreateKeyMetadata(
                    DocumentExtensions.KeyMetadataKey.SmallProject,
                    project.SmallProjectNo,
                    DocumentExtensions.KeyMetadataKey.Year,
                    project.Year.ToString(),
                    DocumentExtensions.KeyMetadataKey.Subcontractor,
                    subcontractor.Customer?.Name);
                await document.SaveDocumentLinkAsync(
                    db, subcontractor.Id, DocumentUploadType.SubcontractorSummary, cancel).ConfigureAwait(false);
            }
            await uploadDocumentStream.Handle(new UploadDocumentStream(new MemoryStream(document.File), document.Id), cancel).ConfigureAwait(false);
        });
    }
}
