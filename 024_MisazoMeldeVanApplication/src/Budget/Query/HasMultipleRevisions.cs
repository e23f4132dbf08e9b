/*
 * Defines a MediatR query that reports whether more than one Revision row exists for a project and
 * addition. It counts the matching rows in the database.
 */
namespace Misazo.MeldeVan.Application.Budget.Query
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Threading;
    using Abstractions;
    using Abstractions.Data;
    using Domain.Entities;
    using LazyCache;
    using MediatR;
    using Microsoft.EntityFrameworkCore;
    using static Expressions.PredicateBuilder;


    public record HasMultipleRevisions(Guid ProjectId, Guid? AdditionId = null) : IRequest<Boolean>;

    public class HasMultipleRevisionsHandler : IRequestHandler<HasMultipleRevisions, Boolean>
    {
        private IApplicationDbContext db;

        public HasMultipleRevisionsHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public async Task<Boolean> Handle(HasMultipleRevisions request, CancellationToken cancel)
        {
            // Zero or one matching revision yields false and two or more yield true. A null
            // AdditionId, the default, counts only revisions that have no addition.
            return await db.Revision.CountAsync(c => c.ProjectId == request.ProjectId && c.AdditionId == request.AdditionId, cancel).ConfigureAwait(false) > 1;
        }
    }
}
