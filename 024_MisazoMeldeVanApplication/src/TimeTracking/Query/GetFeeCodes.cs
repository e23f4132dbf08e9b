/*
 * Lists FeeCode rows that match an optional filter, sorted by Code. The request holds the
 * predicate, and the handler applies it inside the database query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.TimeTracking.Query;

public record GetFeeCodes(Expression<Func<FeeCode, bool>> Predicate = null) : IRequest<List<FeeCode>>;

public class GetFeeCodesHandler(IApplicationDbContext db) : IRequestHandler<GetFeeCodes, List<FeeCode>>
{
    /// <summary>
    /// When Predicate is null, the filter from PredicateBuilder.True&lt;FeeCode&gt;() is used
    /// instead; OrderBy runs in the same query before ToListAsync.
    /// </summary>
    public Task<List<FeeCode>> Handle(GetFeeCodes request, CancellationToken cancel)
        => db.FeeCode.Where(request.Predicate ?? PredicateBuilder.True<FeeCode>()).OrderBy(c => c.Code).ToListAsync(cancel);
}
