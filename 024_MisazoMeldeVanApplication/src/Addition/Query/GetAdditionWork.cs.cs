/*
 * Answers a MediatR query for a project's additions whose InverseParent collection is empty,
 * returned in Name order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Addition.Query;

using Misazo.MeldeVan.Domain.Entities;

public record GetAdditionWork(Guid ProjectId) : IRequest<List<Addition>>;

public class GetAdditionWorkHandler : IRequestHandler<GetAdditionWork, List<Addition>>
{
    private IApplicationDbContext _db;

    public GetAdditionWorkHandler(IApplicationDbContext db)
    {
        this._db = db;
    }

    public Task<List<Addition>> Handle(GetAdditionWork request, CancellationToken cancel)
    {
        // The Any() check is translated into the SQL, so only matching rows are loaded, and
        // sorting by Name gives callers an alphabetical list.
        return _db.Addition
            .Where(c => c.ProjectId == request.ProjectId && !c.InverseParent.Any())
            .OrderBy(c => c.Name)
            .ToListAsync(cancel);
    }
}
