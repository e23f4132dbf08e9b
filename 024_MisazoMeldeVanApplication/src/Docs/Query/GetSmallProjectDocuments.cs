/*
 * Returns the documents linked to one small project through SmallProjectDocument rows, as a
 * MediatR query result sorted by name.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Query;

/// <summary>
/// Returns a list of documents for Small Project
/// </summary>
/// <param name="SmallProjectId"></param>
public record GetSmallProjectDocuments(Guid SmallProjectId) : IRequest<List<Document>>;

/// <summary>
/// Small Project Document Request Handler
/// </summary>
public class GetSmallProjectDocumentsHandler : IRequestHandler<GetSmallProjectDocuments, List<Document>>
{
    private IApplicationDbContext _db;
    public GetSmallProjectDocumentsHandler(IApplicationDbContext db) { _db = db; }

    /// <summary>Handler</summary>
    public Task<List<Document>> Handle(GetSmallProjectDocuments request, CancellationToken cancel)
    {
        // The projected Documents carry only Id, Name, FileType and Checksum. Ordering by Name is
        // applied after projection, and ToListAsync runs the query with the caller's cancellation
        // token.
        return _db.SmallProjectDocument.Where(p => p.SmallProjectId == request.SmallProjectId)
            .Select(p => new Document()
            {
                Id = p.Document.Id,
                Name = p.Document.Name,
                FileType = p.Document.FileType,
                Checksum = p.Document.Checksum
            }).OrderBy(p => p.Name).ToListAsync(cancel);
    }
}
