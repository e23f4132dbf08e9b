/*
 * A query and its handler that return true when any document of the given addition is marked
 * printed.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Addition.Query;

public record HasPrintedDocuments(Guid AdditionId) : IRequest<bool>;

public class HasPrintedDocumentsHandler : IRequestHandler<HasPrintedDocuments, bool>
{
    private readonly IApplicationDbContext _db;

    public HasPrintedDocumentsHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task<bool> Handle(HasPrintedDocuments request, CancellationToken cancel)
    {
        // Filter and existence test run as one database query, and an unknown AdditionId yields
        // false rather than an error.
        return _db.AdditionDocument.Where(c => c.IsPrinted && c.AdditionId == request.AdditionId)
            .AnyAsync(cancel);
    }
}
