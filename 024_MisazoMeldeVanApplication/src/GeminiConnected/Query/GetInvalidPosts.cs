/*
 * Returns the post numbers of a project's budget rows that have no first sequence number and no
 * chapter link, further narrowed by the shared predicate on Budget. PredicateBuilder.And joins
 * that predicate with the project filter before the query runs on the database.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query
{
    using Misazo.MeldeVan.Domain.Entities;
    public record GetInvalidPosts(System.Guid ProjectId) : IRequest<List<string>>;

    public class GetInvalidPostsHandler(IApplicationDbContext db) : IRequestHandler<GetInvalidPosts, List<string>>
    {
        public Task<List<string>> Handle(GetInvalidPosts request, CancellationToken cancel)
        {
            // The filter stays an expression tree so EF Core can turn it into SQL, and a
            // SequenceNr1 that is null or empty both count as missing.
            var expression = PredicateBuilder.And(Budget.IsNotOptAltExpAddExpr, e =>
            e.ProjectId == request.ProjectId
            && string.IsNullOrEmpty(e.SequenceNr1)
            && !e.PostnrChapterId.HasValue);

            return db.Budget
                .Where(expression)
                .Select(c => c.PostNr)
            .ToListAsync(cancel);
        }
    }
}
