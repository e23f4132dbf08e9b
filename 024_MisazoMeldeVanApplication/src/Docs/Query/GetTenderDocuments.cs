using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Query;

/// <summary>
/// Returns a list of documents for Tender
/// </summary>
/// <param name="TenderId"></param>
/// <param name="IsOrder"></param>
public record GetTenderDocuments(Guid TenderId, bool IsOrder) : IRequest<List<Document>>;

/// <summary>
/// Tender/Order Document Request Handler
/// </summary>
public class GetTenderDocumentsHandler : IRequestHandler<GetTenderDocuments, List<Document>>
{
    /// <summary>
    /// Context injected once per handler; all work goes through it.
    /// </summary>
    private IApplicationDbContext _db;
    public GetTenderDocumentsHandler(IApplicationDbContext db) { _db = db; }

    /// <summary>Handler</summary>
    public Task<List<Document>> Handle(GetTenderDocuments request, CancellationToken cancel)
    {
		// Both TenderId and IsOrder must match, so tender and order documents of the same tender
		// never mix. Unlike the other lists, FileName is also copied. Documents that
		// DeleteTenderDocument stamped deleted are left out.
		return _db.TenderDocument.Where(p => p.TenderId == request.TenderId && p.IsOrder == request.IsOrder && p.Document.DeletedAt == null)
            .Select(p => new Document()
            {
                Id = p.Document.Id,
                Name = p.Document.Name,
                FileType = p.Document.FileType,
                FileName = p.Document.FileName,
                Checksum = p.Document.Checksum
            }).OrderBy(p => p.Name).ToListAsync(cancel);
    }
}
