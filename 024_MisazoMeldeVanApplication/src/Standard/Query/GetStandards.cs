/*
 * Loads standards filtered by an optional custom flag and by product market, sorted by type and
 * then revision. Conditions are ANDed onto a predicate that starts as always-true, and the query
 * runs once at the end.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Standard.Query;

public class GetStandards : IRequest<List<Domain.Entities.Standard>>
{
    /// <summary>
    /// Null applies no custom filter, true keeps only custom standards and false excludes them.
    /// </summary>
    public bool? Custom { get; init; }
}

public class GetStandardsHandler : IRequestHandler<GetStandards, List<Domain.Entities.Standard>>
{
    private readonly IApplicationDbContext _db;
    private readonly IProduct _product;

    public GetStandardsHandler(IApplicationDbContext db, IProduct product)
    {
        _db = db;
        _product = product;
    }

    public Task<List<Domain.Entities.Standard>> Handle(GetStandards request, System.Threading.CancellationToken cancel)
    {
        var predicate = PredicateBuilder.True<Domain.Entities.Standard>();

        if (request.Custom != null)
        {
            predicate = request.Custom.Value
                ? predicate.And(c => c.Type == Domain.Entities.Standard.Custom)
                : predicate.And(c => c.Type != Domain.Entities.Standard.Custom);
        }
        
        // Nordic keeps only Ama and custom standards while other markets drop Ama; with Custom
        // false on Nordic, only Ama rows remain.
        predicate = _product.Market == ProductMarket.Nordic
            ? predicate.And(p => p.Type == Domain.Entities.Standard.Ama || p.Type == Domain.Entities.Standard.Custom)
            : predicate.And(p => p.Type != Domain.Entities.Standard.Ama);

        // The ToListAsync task is returned directly, so the handler has no await.
        return _db.Standard.Where(predicate).OrderBy(c => c.Type).ThenBy(c => c.Revision).ToListAsync(cancel);
    }
}
