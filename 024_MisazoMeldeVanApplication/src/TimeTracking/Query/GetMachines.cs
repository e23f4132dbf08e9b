/*
 * Lists Machine rows that match an optional filter, sorted by Code. The request holds the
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

public record GetMachines(Expression<Func<Machine, bool>> Predicate = null) : IRequest<List<Machine>>;

public class GetMachinesHandler(IApplicationDbContext db) : IRequestHandler<GetMachines, List<Machine>>
{
    /// <summary>
    /// When Predicate is null, the filter from PredicateBuilder.True&lt;Machine&gt;() is used
    /// instead; OrderBy runs in the same query before ToListAsync.
    /// </summary>
    public Task<List<Machine>> Handle(GetMachines request, CancellationToken cancel)
        => db.Machine.Where(request.Predicate ?? PredicateBuilder.True<Machine>()).OrderBy(c => c.Code).ToListAsync(cancel);
}
