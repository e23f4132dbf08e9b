/*
 * Handles a GetMeasurementItemPictures request by loading the pictures linked to one measurement
 * item, in SequenceNr order, each carrying the description stored on its link row.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Measurement.Query;
public class GetMeasurementItemPicturesHandler : IRequestHandler<GetMeasurementItemPictures, List<Picture>>
{
    private IApplicationDbContext db;

    public GetMeasurementItemPicturesHandler(IApplicationDbContext db) 
    { 
        this.db = db; 
    }
    public async Task<List<Picture>> Handle(GetMeasurementItemPictures request, CancellationToken cancel)
    { 
        // If no link row matches the item, the result is an empty list.
        var inner = await
            (from p in db.MeasurementItemPicture
             where p.MeasurementItemId == request.MeasurementItemId
             orderby p.SequenceNr
             select new
             {
                Picture = p.Picture,
                Description = p.Description,
             })
             .ToListAsync(cancel)
             .ConfigureAwait(false);

        // The projection reads the description from the link row, so it is written onto each
        // Picture after the query runs.
        return inner.Select(p => { p.Picture.Description = p.Description; return p.Picture; }).ToList();
    }
}
