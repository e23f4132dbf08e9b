/*
 * Handles a request to put resource lines on a tender. Within one transaction it creates a
 * described line per distinct resource, tracks the new rows and saves them. Whether the tender
 * already had lines is read before any new ones are added, so only a tender that starts with none
 * is switched to the resource type.
 */
using System.Linq;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Application.Tender.Command;

using Misazo.MeldeVan.Domain.Entities;

public record AddTenderBudgets(
    Resource[] Resources,
    Domain.Entities.Tender Tender) : IRequest;

/// <summary>
/// Adds one resource line per distinct resource to the tender; a tender that had no lines becomes
/// a resource tender.
/// </summary>
public class AddTenderBudgetsHandler(IApplicationDbContext db) : IRequestHandler<AddTenderBudgets>
{
    public Task Handle(AddTenderBudgets request, CancellationToken cancel)
    {
        // A null tender ends the request without opening a transaction.
        if (request.Tender == null) return Task.CompletedTask;

        return db.ExecuteInTransactionAsync(async () =>
        {
            // Checked against the database before the new lines are saved.
            var hadLines = await db.TenderBudget.AnyAsync(c => c.TenderId == request.Tender.Id, cancel).ConfigureAwait(false);
            // Duplicate resources with the same id add a single line, and the first occurrence
            // supplies its unit, quantity and name.
            var resources = request.Resources.DistinctBy(c => c.Id).ToArray();
            foreach (var resource in resources)
            {
                var line = new TenderBudget
                {
                    Id = Guid.CreateVersion7(),
                    TenderId = request.Tender.Id,
                    ResourceId = resource.Id,
                    RequestedUnitName = resource.UnitName,
                    RequestedQuantity = resource.CalculatedQuantity,
                    DescriptionText = new Text { Id = Guid.CreateVersion7(), Plain = resource.Name }
                };
                // Sets the foreign key to the new text's id so the line and its description are
                // linked when saved.
                line.DescriptionTextId = line.DescriptionText.Id;
                db.Track(line.DescriptionText);
                db.Track(line);
            }

            // An empty resource list adds nothing and leaves the tender type unchanged.
            if (resources.Length != 0 && !hadLines)
            {
                request.Tender.TenderType = TenderType.Resource;
                db.Track(request.Tender);
            }

            await db.SaveChangesAsync(cancel).ConfigureAwait(false);
        });
    }
}
