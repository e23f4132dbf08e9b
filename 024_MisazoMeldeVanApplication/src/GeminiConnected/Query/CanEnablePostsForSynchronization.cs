/*
 * Answers a MediatR query with true only when a project with the given id exists and at least one
 * of its budgets matches Budget.IsNotOptAltExpAddExpr. Both conditions run as one AnyAsync query
 * in the database, so an unknown id gives false, not an error.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;

#nullable enable

namespace Misazo.MeldeVan.Application.GeminiConnected.Query {
    using Misazo.MeldeVan.Domain.Entities;
    /// <summary>
    /// Flag denoting if post for project with given id can be added
    /// </summary>
    public record CanEnablePostsForSynchronization(Guid ProjectId) : IRequest<bool>;

    /// <inheritdoc />
    public class CanEnablePostsForSynchronizationHandler : IRequestHandler<CanEnablePostsForSynchronization, bool> {
        /// <summary>
        /// Injected context and the handler's only state; each request issues one query through it.
        /// </summary>
        private readonly IApplicationDbContext _db;

        public CanEnablePostsForSynchronizationHandler(IApplicationDbContext db) { _db = db; }

        /// <inheritdoc />
        public Task<bool> Handle(CanEnablePostsForSynchronization request, CancellationToken cancel)
            => _db.Project.AnyAsync(c => c.Id == request.ProjectId &&
                                         c.Budget!.AsQueryable().Any(Budget.IsNotOptAltExpAddExpr), cancel); 
    }
}
