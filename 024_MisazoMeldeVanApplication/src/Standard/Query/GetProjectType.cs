/*
 * Classifies a project, or one of its additions, as NS5 or Prosess from the standards its budget
 * rows use.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Standard.Query;

using Misazo.MeldeVan.Domain.Entities;

public record GetProjectType(Guid ProjectId, Guid? AdditionId) : IRequest<ProjectType>;

public class GetProjectTypeHandler : IRequestHandler<GetProjectType, ProjectType>
{
    private readonly IApplicationDbContext _db;

    public GetProjectTypeHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<ProjectType> Handle(GetProjectType request, CancellationToken cancel)
    {
        // Budget rows passing IsNotOptAltExpExpr and matching both ids are reduced to distinct
        // standard values in the query; Standard.Create then turns each into its type in memory.
        var types = (await _db.Budget
                    .Where(Budget.IsNotOptAltExpExpr
                                .And(c => c.ProjectId == request.ProjectId && c.AdditionId == request.AdditionId))
                    .GroupBy(c => c.Standard)
                    .Select(c => c.Key)
                    .ToListAsync(cancel).ConfigureAwait(false))
                .Select(c => Domain.Entities.Standard.Create(c).Type)
                .Distinct().ToList();

        var ns5 = new [] { Domain.Entities.Standard.Ns34203, Domain.Entities.Standard.Ns34204 };
        // Any Ns34203 or Ns34204 type makes it Ns5; otherwise, including when no budget rows
        // match, it is Prosess.
        return types.Intersect(ns5).Any() ? ProjectType.Ns5 : ProjectType.Prosess;
    }
}
