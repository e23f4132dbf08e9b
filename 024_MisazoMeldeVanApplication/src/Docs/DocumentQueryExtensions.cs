using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs;

/// <summary>
/// Deletes a document, or the links to it, in the database.
/// </summary>
public static class DocumentQueryExtensions
{
    /// <summary>
    /// Deletes the document with the given id.
    /// </summary>
    public static Task<int> RemoveDocument(this IQueryable<Document> documents, Guid documentId, CancellationToken cancel = default) =>
        documents.Where(d => d.Id == documentId).ExecuteDeleteAsync(cancel);

    /// <summary>
    /// Deletes the invoice links to the document with the given id.
    /// </summary>
    public static Task<int> RemoveDocument(this IQueryable<OutgoingInvoiceDocument> links, Guid documentId, CancellationToken cancel = default) =>
        links.Where(d => d.DocumentId == documentId).ExecuteDeleteAsync(cancel);

    /// <summary>
    /// Deletes the incoming invoice links to the document with the given id.
    /// </summary>
    public static Task<int> RemoveDocument(this IQueryable<IncomingInvoiceDocument> links, Guid documentId, CancellationToken cancel = default) =>
        links.Where(d => d.DocumentId == documentId).ExecuteDeleteAsync(cancel);

    /// <summary>
    /// Deletes the project links to the document with the given id.
    /// </summary>
    public static Task<int> RemoveDocument(this IQueryable<ProjectDocument> links, Guid documentId, CancellationToken cancel = default) =>
        links.Where(d => d.DocumentId == documentId).ExecuteDeleteAsync(cancel);

    /// <summary>
    /// Deletes the small project links to the document with the given id.
    /// </summary>
    public static Task<int> RemoveDocument(this IQueryable<SmallProjectDocument> links, Guid documentId, CancellationToken cancel = default) =>
        links.Where(d => d.DocumentId == documentId).ExecuteDeleteAsync(cancel);

    /// <summary>
    /// Deletes the link of one measurement item to the document with the given id.
    /// </summary>
    public static Task<int> RemoveDocument(this IQueryable<MeasurementItemDocument> links, Guid documentId, Guid measurementItemId, CancellationToken cancel = default) =>
        links.Where(d => d.DocumentId == documentId && d.MeasurementItemId == measurementItemId).ExecuteDeleteAsync(cancel);
}
