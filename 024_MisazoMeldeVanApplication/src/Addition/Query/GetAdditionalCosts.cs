/*
 * Lists every addition that no other addition names as its parent, that is the leaves of the
 * addition tree, as AdditionalCost rows with project, parent, type, number, name and status.
 */
using MediatR;

using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.Addition.Query;

public record GetAdditionalCosts : IRequest<List<AdditionalCost>>;

public class GetAdditionalCostsHandler : IRequestHandler<GetAdditionalCosts, List<AdditionalCost>>
{
    private readonly IApplicationDbContext _db;
    
    public GetAdditionalCostsHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task<List<AdditionalCost>> Handle(GetAdditionalCosts request, CancellationToken cancel)
    {
        // The inner Select runs as a subquery in the same database query; with A parent of B and B
        // parent of C only C is returned, and additions with no parent and no children are
        // returned as well.
        return _db.Addition
                  .Where(c => !_db.Addition.Select(e => e.ParentId).Contains(c.Id))
                  .Select(p => new AdditionalCost
                  {
                      ProjectId = p.ProjectId,
                      ParentId = p.ParentId,
                      AdditionId = p.Id, 
                      AdditionType = p.AdditionType,
                      Number = p.Number,
                      Name = p.Name,
                      AdditionStatus = p.AdditionStatus
                  })
                  .ToListAsync(cancel);
    }
}
