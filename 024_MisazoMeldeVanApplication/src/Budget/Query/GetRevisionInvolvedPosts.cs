/*
 * Finds the posts involved with the budgets added by one revision. It builds a budget predicate
 * from the revision's identifying fields and passes it with the project id to the GetInvolvedPosts
 * handler. Before returning, it removes the SamePlan group from that handler's dictionary.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetRevisionInvolvedPosts(IReadonlyRevision Revision): IRequest<Dictionary<BudgetRelation, string[]>>;

public class GetRevisionInvolvedPostsHandler(IRequestHandler<GetInvolvedPosts, Dictionary<BudgetRelation, string[]>> getEngagedPostsHandler)
    : IRequestHandler<GetRevisionInvolvedPosts, Dictionary<BudgetRelation, string[]>> {
    public async Task<Dictionary<BudgetRelation, string[]>> Handle(GetRevisionInvolvedPosts request, CancellationToken cancel) {
        // All four conditions must hold. A budget with the same revision number but a different
        // addition or XML project is excluded.
        var query = PredicateBuilder.New<Domain.Entities.Budget>(c =>
            c.AddedRevNr == request.Revision.RevisionNr &&
            c.AdditionId == request.Revision.AdditionId &&
            c.ProjectId == request.Revision.ProjectId &&
            c.XmlProjectId == request.Revision.XmlProjectId
        );

        var dict = await getEngagedPostsHandler.Handle(new GetInvolvedPosts(request.Revision.ProjectId, query), cancel).ConfigureAwait(false);

        // Removing a key that is absent is a no-op, so this also works when no SamePlan entry
        // exists.
        dict.Remove(BudgetRelation.SamePlan);

        return dict;
    }
}
