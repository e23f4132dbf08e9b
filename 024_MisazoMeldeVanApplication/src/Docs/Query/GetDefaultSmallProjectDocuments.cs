/*
 * Returns a map from document id to document name for the small-project link rows whose
 * SmallProjectId equals Guid.Empty. Only the id and the linked document's name are selected in the
 * database query.
 */
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Query
{
    public record GetDefaultSmallProjectDocuments() : IRequest<Dictionary<Guid, string>>;

    /// <summary>
    /// Fetch default small project documents.
    /// </summary>
    public class GetDefaultSmallProjectDocumentsHandler : IRequestHandler<GetDefaultSmallProjectDocuments, Dictionary<Guid, string>>
    {
        private IApplicationDbContext db;

        public GetDefaultSmallProjectDocumentsHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public Task<Dictionary<Guid, string>> Handle(GetDefaultSmallProjectDocuments request, CancellationToken cancel)
        {
            // ToDictionaryAsync throws if two matching rows share a DocumentId, because dictionary
            // keys must be unique.
            return db.SmallProjectDocument
                .Where(c => c.SmallProjectId == Guid.Empty)
                .Select(p => new { p.DocumentId, p.Document.Name })
                .ToDictionaryAsync(c => c.DocumentId, c => c.Name, cancel);
        }
    }
}
