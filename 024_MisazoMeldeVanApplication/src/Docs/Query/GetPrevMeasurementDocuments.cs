/*
 * Collects every document attached to the non-closing measurement items of one budget into a
 * single list. Each entry's name is prefixed with its item's numbering and date.
 */
using Misazo.MeldeVan.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Docs.Query;

public record GetPrevMeasurementDocuments(Guid BudgetId) : IRequest<List<Document>>;
public class GetPrevMeasurementDocumentsHandler : IRequestHandler<GetPrevMeasurementDocuments, List<Document>>
{
    private readonly IApplicationDbContext db;

    public GetPrevMeasurementDocumentsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public Task<List<Document>> Handle(GetPrevMeasurementDocuments request, CancellationToken cancel)
    => db.MeasurementItemDocument
        .Where(p => p.MeasurementItem.BudgetId == request.BudgetId && !p.MeasurementItem.IsClosing)
        .OrderBy(p => p.MeasurementItem.SequenceNr).ThenBy(p => p.MeasurementItem.SequenceNr2).ThenBy(p => p.SequenceNr)
        .Select(p => new Document
        {
            Id = p.Document.Id,
            Name = $"{p.MeasurementItem.SequenceNr}-{p.MeasurementItem.SequenceNr2} {p.MeasurementItem.Date:d} / {p.Document.Name}",
            FileType = p.Document.FileType,
        }).ToListAsync(cancel);
}
