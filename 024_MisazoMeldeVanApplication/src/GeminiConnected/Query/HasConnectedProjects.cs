/*
 * Answers whether any project at all has a Gemini Connected status other than None. The request
 * carries no parameters, so the check covers every project visible through the context rather than
 * one project.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query
{
    public record HasConnectedProjects() : IRequest<bool>;

    public class HasConnectedProjectsHandler : IRequestHandler<HasConnectedProjects, bool>
    {
        private readonly IApplicationDbContext db;
        public HasConnectedProjectsHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public Task<bool> Handle(HasConnectedProjects request, CancellationToken cancel)
        {
            // A single non-None project anywhere is enough to return true; with no projects the
            // result is false.
            return db.Project.Where(c => c.GeminiConnectedProjectStatus != GeminiConnectedProjectStatus.None).AnyAsync(cancellationToken: cancel);
        }
    }
}
