/*
 * Stores an inquiry or order document for a tender in one ExecuteInTransactionAsync call. The
 * tender is read with its description text and its project is fetched in a second query by
 * ProjectId, with NotFoundException for either gap. With no sameness check, each call writes small
 * project, year and description metadata, saves a link and uploads the bytes through
 * UploadDocumentStream.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;


namespace Misazo.MeldeVan.Application.Docs.Command;

public record SaveTenderDocument(Guid TenderId, Document Document, bool IsOrder) : IRequest;
public class SaveTenderDocumentHandler(IApplicationDbContext db, IRequestHandler<UploadDocumentStream> uploadDocumentStream) : IRequestHandler<SaveTenderDocument>
{
    public Task Handle(SaveTenderDocument request, CancellationToken cancel)
    {
        return db.ExecuteInTransactionAsync(async () =>
        {
            // DescriptionText is included only to supply the Description metadata value below.
            var tender = await db.Tender.Include(p => p.DescriptionText).FirstOrDefaultAsync(p => p.Id == request.TenderId, cancel).ConfigureAwait(false);
            if (tender == null)
            {
                throw new NotFoundException($"Tender {request.TenderId} not found");
            }
            // The project is queried by tender.ProjectId rather than included, so a dangling id
            // throws NotFoundException.
            var project = await db.Project.FirstOrDefaultAsync(p => p.Id == tender.ProjectId, cancel).ConfigureAwait(false);
            if (project == null)
            {
                throw new NotFoundException($"Project {tender.ProjectId} not found");
            }
            var document = request.Document;
            // A tender without description text passes null as the Description value.
            document.CreateKeyMetadata(
                DocumentExtensions.KeyMetadataKey.SmallProject,
                project.SmallProjectNo,
                DocumentExtensions.KeyMetadataKey.Year,
                project.Year.ToString(),
                DocumentExtensions.KeyMetadataKey.Description,
                tender.DescriptionText?.Plain);
            // IsOrder chooses the upload type, and with it the kind of link; true means order, false
            // means inquiry.
            await document.SaveDocumentLinkAsync(
                db, tender.Id, request.IsOrder ? DocumentUploadType.TenderOrder : DocumentUploadType.TenderInquiry, cancel)
                .ConfigureAwait(false);
            await uploadDocumentStream.Handle(new UploadDocumentStream(new MemoryStream(document.File), document.Id), cancel).ConfigureAwait(false);
        });
    }
}
