/*
 * Answers a request for the documents linked to one addition. The handler filters the
 * addition-document link rows by addition id and orders them by sequence number. It then projects
 * each row into a Document holding the link's printed flag and sequence number plus the linked
 * document's id, name, type and checksum, without the file body.
 */
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Query
{
    public record GetAdditionDocuments(Guid AdditionId) : IRequest<List<Document>>;

    /// <summary>
    /// Fetch document metadata. Excluding file body.
    /// </summary>
    public class GetAdditionDocumentsHandler : IRequestHandler<GetAdditionDocuments, List<Document>>
    {
        private IApplicationDbContext db;

        public GetAdditionDocumentsHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public Task<List<Document>> Handle(GetAdditionDocuments request, CancellationToken cancel)
        {
            // The projection is part of the database query, so only the listed columns are read.
            // An addition with no links gives an empty list.
            return db.AdditionDocument
                .Where(p => p.AdditionId == request.AdditionId)
                .OrderBy(p => p.SequenceNr)
                .Select(p => new Document()
                {
                    Id = p.Document.Id,
                    Name = p.Document.Name,
                    FileType = p.Document.FileType,
                    IsPrinted = p.IsPrinted,
                    SequenceNr = p.SequenceNr,
                    Checksum = p.Document.Checksum,
                })
                .ToListAsync(cancel);
        }
    }
}
