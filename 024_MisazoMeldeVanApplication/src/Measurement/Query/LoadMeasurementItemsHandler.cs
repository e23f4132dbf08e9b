/*
 * Fills in the measurement items of a request's budget from the database, then has the budget
 * calculate them with a lookup that turns a measurement object id into its name.
 */
using System;
using MediatR;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.Measurement.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Measurement;

namespace Misazo.MeldeVan.Application.Measurement.Query;

public class LoadMeasurementItemsHandler : IRequestHandler<LoadMeasurementItems>
{
    IApplicationDbContext db;

    public LoadMeasurementItemsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task Handle(LoadMeasurementItems request, CancellationToken cancel)
    {
        if (request.Budget != null)
        {
            // Load descriptionText and documents
            if (request.Budget.MeasurementItem.Count != 0 && request.Budget.MeasurementItem.All(p => p.DescriptionText == null && !p.HasDocuments && !p.HasPictures))
            {
                // This query runs only when the list is non-empty and no item has a description,
                // documents or pictures yet, so an already filled budget is not loaded again. Each
                // document becomes its name joined directly to its file type.
                var data = (await (from p in db.MeasurementItem
                                   where p.BudgetId == request.Budget.Id
                                   select new { p.Id, p.DescriptionText, Docs = p.MeasurementItemDocument.Select(q => q.Document.Name + q.Document.FileType).ToArray(), HasPics = p.MeasurementItemPicture.Count != 0 }).ToListAsync(cancel).ConfigureAwait(false)).ToDictionary(p => p.Id);
                request.Budget.MeasurementItem.ForEach(p =>
                {
                    // Items with no matching row from the query keep their current values.
                    if (data.TryGetValue(p.Id, out var t))
                    {
                        p.DescriptionText = t.DescriptionText;
                        p.Documents = t.Docs;
                        p.HasPictures = t.HasPics;
                    }
                });
            }

            var objs = (await db.MeasurementObject
                               .Where(c => c.ProjectId == request.Budget.ProjectId)
                               .Select(p => new { p.Id, p.Name }).ToListAsync(cancel)).ToDictionary(p => p.Id, p => p.Name);
            // Returns null when the id is missing or is not among this project's measurement
            // objects.
            string GetMesObj(Guid? id) => id.HasValue && objs.ContainsKey(id.Value) ? objs[id.Value] : null;
            request.Budget.CalculateMeasurementItems(GetMesObj);
        }
    }
}
