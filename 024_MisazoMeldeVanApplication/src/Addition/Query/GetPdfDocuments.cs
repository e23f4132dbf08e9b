/*
 * Lists the documents of one addition whose link is flagged as printed, in sequence-number order.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Addition.Query;

public record GetPdfDocuments(Guid AdditionId)
    : IRequest<List<Document>>;

public class GetPdfDocumentsHandler(IApplicationDbContext db)
    : IRequestHandler<GetPdfDocuments, List<Document>>
{
    public Task<List<Document>> Handle(
        GetPdfDocuments request,
        CancellationToken cancel)
    {
        // ToList runs the query synchronously and Task.FromResult wraps the finished list, so the
        // cancellation token plays no part.
        return Task.FromResult(
            db.AdditionDocument
                .Where(c =>
                    c.AdditionId == request.AdditionId
                    && c.IsPrinted)
                .OrderBy(p => p.SequenceNr)
                .Select(c => c.Document)
                .ToList());
    }
}
