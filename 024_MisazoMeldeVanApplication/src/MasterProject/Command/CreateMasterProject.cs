/*
 * Creates a project with Master status, gives the requesting user a project role on it, and links
 * each given subproject to it. Every row is tracked first and then written in a single
 * SaveChangesAsync, so no row exists in the database until that call succeeds.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Application.MasterProject.Command;

using Misazo.MeldeVan.Domain.Entities;

public record CreateMasterProject
(
    Guid UserId,
    string Name,
    string Number,
    Guid[] Subprojects
): IRequest<Project>;

public class CreateMasterProjectHandler : IRequestHandler<CreateMasterProject, Project>
{
    private IApplicationDbContext _db;
    public CreateMasterProjectHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<Project> Handle(CreateMasterProject request, CancellationToken cancel)
    {
        // The Id is generated here in memory, which lets the UserProject and LinkedProject rows
        // below point at the project before anything is saved. Name and Number must not be null,
        // because Trim would throw.
        var project = new Project()
        {
            Id = Guid.CreateVersion7(),
            Name = request.Name.Trim(),
            Number = request.Number.Trim().Truncate(100),
            ProjectStatus = ProjectStatus.Master
        };

        _db.Track<Project>(project);

        _db.Track<UserProject>(new UserProject()
        {
            Id = Guid.CreateVersion7(),
            UserId = request.UserId,
            ProjectId = project.Id,
            RoleId = Role.ProjectRoleId
        });

        // An empty array creates a master with no links. A repeated id tracks one link per
        // occurrence.
        foreach (var subproject in request.Subprojects)
        {
            _db.Track<LinkedProject>(new LinkedProject()
            {
                Id = Guid.CreateVersion7(),
                MasterProjectId = project.Id,
                SubprojectId = subproject
            });
        }

        await _db.SaveChangesAsync(cancel).ConfigureAwait(false);

        // This returns the tracked in-memory entity, which holds the Id generated above.
        return project;
    }
}
