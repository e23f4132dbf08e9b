using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs;

/// <summary>
/// Saves a document for its owner: key metadata on the document, and the owner's link to it.
/// </summary>
public static class DocumentExtensions
{
    /// <summary>
    /// Keys of the metadata a document carries about its owner.
    /// </summary>
    public enum KeyMetadataKey
    {
        SmallProject,
        Year,
        Description,
        Subcontractor,
    }

    /// <summary>
    /// True when one of the owner's links already holds this document.
    /// </summary>
    public static bool IsSameAs(this Document document, IEnumerable<ProjectDocument> links) =>
        links.Any(l => l.DocumentId == document.Id);

    public static bool IsSameAs(this Document document, IEnumerable<SubcontractorDocument> links) =>
        links.Any(l => l.DocumentId == document.Id);

    /// <summary>
    /// Stores key, value, key, value ... on the document, one "Key=Value" line a pair.
    /// </summary>
    public static void CreateKeyMetadata(this Document document, params object[] keysAndValues) =>
        document.KeyMetadata = string.Join(Environment.NewLine, keysAndValues.Chunk(2).Select(p => $"{p[0]}={p[1]}"));

    /// <summary>
    /// Adds the document (unless it was read from the database) and links it to its owner in the link
    /// table of the upload type, in one save.
    /// </summary>
    public static Task<int> SaveDocumentLinkAsync(this Document document, IApplicationDbContext db, Guid ownerId,
        DocumentUploadType uploadType, CancellationToken cancel = default)
    {
        var id = Guid.CreateVersion7();
        IObjectWithChangeTracker link = uploadType switch
        {
            DocumentUploadType.ProjectSummary => new ProjectDocument { Id = id, ProjectId = ownerId, DocumentId = document.Id },
            DocumentUploadType.SmallProjectSummary => new SmallProjectDocument { Id = id, SmallProjectId = ownerId, DocumentId = document.Id },
            DocumentUploadType.SubcontractorSummary => new SubcontractorDocument { Id = id, SubcontractorId = ownerId, DocumentId = document.Id },
            _ => new TenderDocument { Id = id, TenderId = ownerId, DocumentId = document.Id, IsOrder = uploadType == DocumentUploadType.TenderOrder },
        };
        db.Track(document);
        db.Track(link);
        return db.SaveChangesAsync(cancel);
    }
}
