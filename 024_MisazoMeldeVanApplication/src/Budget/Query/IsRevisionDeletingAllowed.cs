/*
 * Allows deleting a project's revisions only when the project has no connected posts. It calls the
 * injected HasConnectedPosts handler directly, not through the mediator, and negates its answer.
 */
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.GeminiConnected.Query;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record IsRevisionDeletingAllowed(Guid ProjectId) : IRequest<bool>;

public class IsRevisionDeletingAllowedHandler(IRequestHandler<HasConnectedPosts, bool> hasConnectedPosts) : 
    IRequestHandler<IsRevisionDeletingAllowed, bool>
{
    public async Task<bool> Handle(IsRevisionDeletingAllowed request, CancellationToken cancel)
    {
        return !await hasConnectedPosts.Handle(new HasConnectedPosts(request.ProjectId), cancel).ConfigureAwait(false);
    }
}
