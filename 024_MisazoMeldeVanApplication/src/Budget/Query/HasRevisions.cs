/*
 * Defines a MediatR query that reports whether at least one Revision row exists for a project and
 * addition, using one existence query on the injected context.
 */
namespace Misazo.MeldeVan.Application.Budget.Query
{
    using System;
    using System.Threading.Tasks;
    using System.Threading;
    using Abstractions;
    using Abstractions.Data;
    using Domain.Entities;
    using LazyCache;
    using MediatR;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;

    public record HasRevisions(Guid ProjectId, Guid? AdditionId = null) : IRequest<Boolean>;

    public class HasRevisionsHandler : IRequestHandler<HasRevisions, Boolean>
    {
        private IApplicationDbContext db;

        public HasRevisionsHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public Task<Boolean> Handle(HasRevisions request, CancellationToken cancel)
        {
            // A null AdditionId, the default, matches only revisions whose AdditionId is null. A
            // single match is enough to return true.
            return db.Revision.AnyAsync(c => c.ProjectId == request.ProjectId && c.AdditionId == request.AdditionId, cancel);
        }
    }
}
