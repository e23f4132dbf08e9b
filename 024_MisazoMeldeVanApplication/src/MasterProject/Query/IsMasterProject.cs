/*
 * Returns true only when the project exists and has at least one LinkedProjectMasterProject entry.
 * An unknown id gives false.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.MasterProject.Query;

public record IsMasterProject(Guid ProjectId) : IRequest<bool>;

public class IsMasterProjectHandler(IApplicationDbContext db) : IRequestHandler<IsMasterProject, bool>
{
    public Task<bool> Handle(IsMasterProject request, CancellationToken cancel) =>
        db.Project.Where(c => c.Id == request.ProjectId && c.LinkedProjectMasterProject.Any()).AnyAsync(cancel);
}
