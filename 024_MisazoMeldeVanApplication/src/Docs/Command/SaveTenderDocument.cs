using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;


namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// Attaches a document to a tender as either its order or its inquiry, tagged with the project's
/// number, year and the tender description.
/// </summary>
public class SaveTenderDocumentHandler(IApplicationDbContext db, IRequestHandler<UploadDocumentStream> uploadDocumentStream) : IRequestHandler<SaveTenderDocument>
{
    public Task Handle(SaveTenderDocument request, CancellationToken cancel)
    {
        return db.ExecuteInTransactionAsync(async () =>
        {
            var tender = await db.Tenders.FindAsync([request.TenderId], cancel).ConfigureAwait(false);
            if (tender == null)
            {
                throw new NotFoundException($"Tender {request.TenderId} not found");
            }
            // Loaded by key because the tender's project supplies the small project number and
            // year metadata.
            var project = await db.Projects.FindAsync([tender.ProjectId], cancel).ConfigureAwait(false);
            if (project == null)
            {
                throw new NotFoundException($"Project {tender.ProjectId} not found");
            }
            var document = request.Document;
            document.CreateKeyMetadata(
                DocumentExtensions.KeyMetadataKey.SmallProject,
                project.SmallProjectNo,
                DocumentExtensions.KeyMetadataKey.Year,
                project.Year.ToString(),
                DocumentExtensions.KeyMetadataKey.Description,
                tender.Description);
            // IsOrder chooses both the target slot and the upload type, so the two must stay
            // paired; true means order, false means inquiry.
            await document.SaveDocumentLinkAsync(
                db, request.IsOrder ? tender.OrderId : tender.InquiryId, request.IsOrder ? DocumentUploadType.TenderOrder : DocumentUploadType.TenderInquiry, cancel)
                .ConfigureAwait(false);
            await uploadDocumentStream.Handle(new(document), cancel).ConfigureAwait(false);
        });
    }
}
