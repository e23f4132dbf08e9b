/*
 * Finds the post numbers of a project's budget lines that are current, not alternative, and priced
 * but with zero quantity. It can narrow these to lines tied to a given subcontractor's tenders.
 * The filter is built as one predicate and extended only when needed, then run in the database,
 * and the numbers are sorted in memory.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Expressions;
using Misazo.MeldeVan.Domain.Comparers;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetPostsWithInvalidQuantity(Guid ProjectId) : IRequest<List<string>>
{
    public Guid? AdditionIdId { get; init; }
    public Guid? SubcontractorId { get; init; }
}

public class GetPostsWithInvalidQuantityHandler(IApplicationDbContext db) : IRequestHandler<GetPostsWithInvalidQuantity, List<string>>
{
    public async Task<List<string>> Handle(GetPostsWithInvalidQuantity request, CancellationToken cancel)
    {
        // AdditionIdId is compared directly, so a null value selects only lines without an
        // addition, not lines of every addition.
        Expression<Func<Domain.Entities.Budget, bool>> predicate = PredicateBuilder.New<Domain.Entities.Budget>(c =>
            (c.ProjectId == request.ProjectId)
            && (c.AdditionId == request.AdditionIdId)
            && !c.ExpiredRevNr.HasValue
            && !c.IsAlternative
            && (c.Quantity == 0)
            && (c.UnitPrice != 0));

        if (request.SubcontractorId != null)
        {
            predicate = predicate.And(c => c.TenderBudgetBudget.Any(e => e.Tender.Subcontractor.Any(q => q.Id == request.SubcontractorId!.Value)));
        }

        var postNr = await db.Budget.Where(predicate)
        .Select(c => c.PostNr).ToListAsync(cancel).ConfigureAwait(false);
        // The ordering comes from PostnrComparer applied to the fetched list, not from the query.
        postNr.Sort(PostnrComparer.Compare);
        return postNr;
    }

}
