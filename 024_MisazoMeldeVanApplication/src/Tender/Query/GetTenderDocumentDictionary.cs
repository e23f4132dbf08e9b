using Microsoft.EntityFrameworkCore;

using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Tender.Query;

public record GetTenderDocumentDictionary(
    Guid TenderId,
    bool IsOrder
) : IRequest<Dictionary<Guid, string>>;

public class GetTenderDocumentDictionaryHandler : IRequestHandler<GetTenderDocumentDictionary, Dictionary<Guid, string>>
{
    private IApplicationDbContext db;

    public GetTenderDocumentDictionaryHandler(IApplicationDbContext db) =>
        this.db = db;

    public Task<Dictionary<Guid, string>> Handle(GetTenderDocumentDictionary request, CancellationToken cancel)
    {
        // The sort by name only orders the rows as they are read; the Dictionary itself does not
        // promise to keep that order. Documents that DeleteTenderDocument stamped deleted are left
        // out, as the tender's documents list leaves them out.
        IOrderedQueryable<Domain.Entities.TenderDocument> Query =
            db.TenderDocument
                .Where(c =>
                    c.TenderId == request.TenderId &&
                    c.IsOrder == request.IsOrder &&
                    c.Document.DeletedAt == null
                )
                .OrderBy(p => p.Document!.Name);

        // Each value is "Name: FileName", so Name "Plan" with FileName "a.pdf" becomes "Plan:
        // a.pdf".
        return Query
            .Select(p => new
            {
                p.Document!.Id,
                p.Document!.Name,
                p.Document!.FileName
            }
            )
            .ToDictionaryAsync(p => p.Id, p => $"{p.Name}: {p.FileName}", cancel);
    }
}
