/*
 * Returns the documents attached to one accompany letter by reading the AccompanyLetterDocument
 * link rows for that letter id and ordering the result by document name. Each link's Document is
 * copied into a new Document that carries only Id, Name, FileType and Checksum, so its other
 * properties keep their defaults.
 */
using System.Diagnostics.CodeAnalysis;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Query;

/// <summary>
/// Query for <see cref="Document"/> entities.
/// </summary>
[ExcludeFromCodeCoverage]
public record GetAccompanyLetterDocuments(
    Guid AccompanyLetterId) : IRequest<List<Document>>;

/// <summary>
/// Handles request to query for <see cref="Document"/> entities.
/// </summary>
[ExcludeFromCodeCoverage]
public class GetAccompanyLetterDocumentsHandler : IRequestHandler<GetAccompanyLetterDocuments, List<Document>>
{
    private readonly IApplicationDbContext db;

    public GetAccompanyLetterDocumentsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public Task<List<Document>> Handle(GetAccompanyLetterDocuments request, CancellationToken cancel)
    {
        var query = db.AccompanyLetterDocument
            .Where(c => c.AccompanyLetterId == request.AccompanyLetterId)
            .Select(p => new Document
            {
                Id = p.Document.Id,
                Name = p.Document.Name,
                FileType = p.Document.FileType,
                Checksum = p.Document.Checksum,
            })
            .OrderBy(p => p.Name);

        // A letter id with no links gives an empty list rather than an error.
        return query.ToListAsync(cancel);
    }
}
