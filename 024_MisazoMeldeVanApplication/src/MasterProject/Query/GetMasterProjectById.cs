/*
 * Loads a master project's Project row and every Project linked to it as a subproject through
 * LinkedProject, and returns both as a MasterProject.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.MasterProject.Query;

public record GetMasterProjectById(Guid Id) : IRequest<MasterProject>;

public class GetMasterProjectByIdHandler(IApplicationDbContext db) : IRequestHandler<GetMasterProjectById, MasterProject>
{
    public async Task<MasterProject> Handle(GetMasterProjectById request, CancellationToken cancel)
    {
        var masterProject = new MasterProject
        {
            Project = await db.Project.SingleAsync(p => p.Id == request.Id, cancel).ConfigureAwait(false),
            SubProjects = await db.LinkedProject
               .Where(p => p.MasterProjectId == request.Id)
               .Select(p => p.Subproject)
               .ToListAsync(cancel).ConfigureAwait(false)
        };
        return masterProject;
    }
}
