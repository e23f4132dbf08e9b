/*
 * Reads the distinct currency codes from the Currency table and returns them as a set. The request
 * implements ICacheable with a fixed key and carries no data, so the handler only runs the query.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;

namespace Misazo.MeldeVan.Application.Project.Query;

public class GetCachedCurrencies : IRequest<IReadOnlySet<string>>, ICacheable
{
    public string Key => "GetCachedCurrencies";
}

public class GetCachedCurrenciesHandler : IRequestHandler<GetCachedCurrencies, IReadOnlySet<string>>
{
    private readonly IApplicationDbContext _db;

    public GetCachedCurrenciesHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<IReadOnlySet<string>> Handle(
        GetCachedCurrencies request,
        CancellationToken cancel)
    {
        // Distinct and OrderBy are part of the database query, so duplicate codes are dropped
        // before any rows are read. Nothing runs until ToListAsync below.
        var uniqueCurrencies = _db.Currency
            .Select(c => c.CurrencyCode)
            .Distinct()
            .OrderBy(c => c);

        var results = await uniqueCurrencies.ToListAsync(cancel).ConfigureAwait(false);
        // Copying the list into a HashSet gives callers fast membership checks on the codes.
        return new HashSet<string>(results);
    }
}
