/*
 * Registers each standard offered by the work code service that has no non-custom row in the
 * database yet, so the stored list catches up with what can be installed. The handler reads the
 * existing ids first, then compares the offered list against them and saves all additions in one
 * call.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Diagnostics.CodeAnalysis;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Standard.Command;

/// <summary>
/// AddMissingStandards request command
/// </summary>
public record AddMissingStandards : IRequest;

/// <summary>
/// AddMissingStandards handler, handles <see cref="AddMissingStandards"/>
/// </summary>
/// <param name="db"></param>
/// <param name="wcs"></param>
public class AddMissingStandardsHandler(IApplicationDbContext db, IWorkCodeService wcs) : IRequestHandler<AddMissingStandards>
{
    public async Task Handle(AddMissingStandards request, CancellationToken cancel)
    {
        var existingStandards = await (from c in db.Standard
                                       where c.Type != Domain.Entities.Standard.Custom
                                       select c.Id)
            .ToListAsync(cancel)
            .ConfigureAwait(false);

        // A hash set keeps each membership check constant time; for stored ids {A, B} and offered
        // {A, C}, only C is tracked.
        var x = existingStandards.ToHashSet();
        var dto = await wcs.GetAvailableStandardsAsync().ConfigureAwait(false);

        foreach (var c in dto)
            if (!x.Contains(c.Id))
                db.Track(c);

        await db.SaveChangesAsync(cancel).ConfigureAwait(false);
    }
}
