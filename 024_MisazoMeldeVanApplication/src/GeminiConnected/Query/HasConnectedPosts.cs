/*
 * Answers whether a project has any posts that have been synced, found through the sync-info rows
 * of the project's budgets. A row counts only if its resource is Posts and it holds a non-empty
 * request body.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query
{
    public record HasConnectedPosts(Guid ProjectId) : IRequest<bool>;

    public class HasConnectedPostsHandler : IRequestHandler<HasConnectedPosts, bool>
    {
        private readonly IApplicationDbContext db;
        public HasConnectedPostsHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public Task<bool> Handle(HasConnectedPosts request, CancellationToken cancel)
        {
            // AnyAsync runs as an existence check in the database, so no rows are loaded; a
            // project with no budgets or no matching rows yields false.
            return db.ProjectSyncInfo.Where(c =>
                c.Budget.ProjectId == request.ProjectId
                && c.Resource == SyncResource.Posts
                && !string.IsNullOrEmpty(c.RequestBody)
            ).AnyAsync(cancellationToken: cancel);
        }
    }
}
