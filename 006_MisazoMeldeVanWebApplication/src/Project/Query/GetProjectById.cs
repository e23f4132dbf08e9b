/*
 * Fetches one project by its id through MediatR.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.WebApplication.Project.Query;

public record GetProjectById(Guid ProjectId) : IRequest<Domain.Entities.Project>;

public class GetProjectByIdHandler(Data.IApiDbContext db) : IRequestHandler<GetProjectById, Domain.Entities.Project>
{
    /// <summary>
    /// FirstOrDefaultAsync yields null when no project has that id, even though the declared type
    /// is non-nullable.
    /// </summary>
    public Task<Domain.Entities.Project> Handle(GetProjectById request, CancellationToken cancellationToken) =>
        db.Project.FirstOrDefaultAsync(c => c.Id == request.ProjectId, cancellationToken);
}
