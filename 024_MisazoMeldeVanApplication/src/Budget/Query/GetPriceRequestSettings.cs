/*
 * Returns a price request settings row, or null when there is none; the query has no ordering, so
 * the database chooses which row comes back if there are several.
 */
using Microsoft.EntityFrameworkCore;

using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetPriceRequestSettings() : IRequest<PriceRequestSettings>;

public class GetPriceRequestSettingsHandler(IApplicationDbContext db) : IRequestHandler<GetPriceRequestSettings, PriceRequestSettings>
{
    public Task<PriceRequestSettings> Handle(GetPriceRequestSettings request, CancellationToken cancel) =>
        db.PriceRequestSettings.FirstOrDefaultAsync(cancel);
}
