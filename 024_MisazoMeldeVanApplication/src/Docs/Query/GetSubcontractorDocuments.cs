using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Query;

/// <summary>
/// Returns a list of documents for Vendor
/// </summary>
/// <param name="SubcontractorId"></param>
public record GetSubcontractorDocuments(Guid SubcontractorId) : IRequest<List<Document>>;

/// <summary>
/// Subcontractor Document Request Handler
/// </summary>
public class GetSubcontractorDocumentsHandler : IRequestHandler<GetSubcontractorDocuments, List<Document>>
{
    /// <summary>
    /// Context injected once per handler; all work goes through it.
    /// </summary>
    private IApplicationDbContext _db;
    public GetSubcontractorDocumentsHandler(IApplicationDbContext db) { _db = db; }

    /// <summary>Handler</summary>
    public Task<List<Document>> Handle(GetSubcontractorDocuments request, CancellationToken cancel)
    {
        // Copies only Id, Name, FileType and Checksum from each linked Document and orders by
        // Name. A SubcontractorId without links yields an empty list rather than failing; links
        // that DeleteSubcontractorDocument stamped deleted are left out.
        return _db.SubcontractorDocument.Where(p => p.SubcontractorId == request.SubcontractorId && p.DeletedAt == null)
            .Select(p => new Document()
            {
                Id = p.Document.Id,
                Name = p.Document.Name,
                FileType = p.Document.FileType,
                Checksum = p.Document.Checksum
            }).OrderBy(p => p.Name).ToListAsync(cancel);
    }
}
