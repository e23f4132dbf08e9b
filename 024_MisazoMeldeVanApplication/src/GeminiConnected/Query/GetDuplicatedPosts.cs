/*
 * Returns the post numbers that occur more than once among one project's budget rows, limited by
 * the combined budget predicate.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query;

using Misazo.MeldeVan.Domain.Entities;

public record GetDuplicatedPosts(Guid ProjectId) : IRequest<List<string>>;

public class GetDuplicatedPostsHandler : IRequestHandler<GetDuplicatedPosts, List<string>>
{
  private IApplicationDbContext _db;

  public GetDuplicatedPostsHandler(IApplicationDbContext db)
  {
    _db = db;
  }

  public async Task<List<string>> Handle(GetDuplicatedPosts request, CancellationToken cancel)
  {
    var predicate = PredicateBuilder.And(Budget.IsNotOptAltExpAddExpr, (Budget e) => e.ProjectId == request.ProjectId);
    var t1 = await _db.Budget
      .Where(predicate)
      .Select(c => c.PostNr)
      .ToListAsync(cancel).ConfigureAwait(false);

    // Grouping runs in memory on the loaded list; for example, post numbers A, B, A, C, A give a
    // group A of three, so the result is [A].
    return t1.GroupBy(c => c).Where(c => c.Count() > 1).Select(c => c.Key).ToList();
  }
}
