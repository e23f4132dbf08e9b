/*
 * Lists projects through MediatR, optionally limited to those changed after a given time.
 */
using System.Linq.Expressions;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.WebApplication.Project.Query;

public record GetAllProjects(DateTime? ModifiedSince) : IRequest<List<Domain.Entities.Project>>;

public class GetAllProjectsHandler(Data.IApiDbContext db) : IRequestHandler<GetAllProjects, List<Domain.Entities.Project>>
{
    public Task<List<Domain.Entities.Project>> Handle(GetAllProjects request, CancellationToken cancellationToken)
    {
        // The comparison is strict, so a project whose Modified equals ModifiedSince exactly is
        // left out; a null ModifiedSince builds the predicate without any condition.
        var predicate = request.ModifiedSince.HasValue
            ? Expressions.PredicateBuilder.New<Domain.Entities.Project>(c => c.Modified > request.ModifiedSince.Value)
            : Expressions.PredicateBuilder.New<Domain.Entities.Project>();
        // The filter is applied in the database query, and all matches are loaded into one list.
        return db.Project.Where(predicate).ToListAsync(cancellationToken);
    }
}
