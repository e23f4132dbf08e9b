/*
 * Lists the documents attached to one project by following its ProjectDocument link rows. It
 * returns them as a MediatR query result, sorted by name.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Query;

/// <summary>
/// Returns a list of documents for Project
/// </summary>
/// <param name="ProjectId"></param>
public record GetProjectDocuments(Guid ProjectId) : IRequest<List<Document>>;

/// <summary>
/// ProjectDocument Request Handler
/// </summary>
public class GetProjectDocumentsHandler : IRequestHandler<GetProjectDocuments, List<Document>>
{
    private IApplicationDbContext _db;
    public GetProjectDocumentsHandler(IApplicationDbContext db) { _db = db; }

    /// <summary>Handler</summary>
    public Task<List<Document>> Handle(GetProjectDocuments request, CancellationToken cancel)
    {
        // Each link row's Document is copied into a new Document holding only Id, Name, FileType
        // and Checksum; other fields keep their defaults. A project without links gives an empty
        // list.
        return _db.ProjectDocument.Where(p => p.ProjectId == request.ProjectId)
            .Select(p => new Document()
            {
                Id = p.Document.Id,
                Name = p.Document.Name,
                FileType = p.Document.FileType,
                Checksum = p.Document.Checksum
            }).OrderBy(p => p.Name).ToListAsync(cancel);
    }
}
