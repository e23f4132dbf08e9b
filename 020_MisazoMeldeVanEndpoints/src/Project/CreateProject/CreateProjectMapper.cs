/*
 * Maps between the create request, the domain Project and the create response: UpdateEntity copies
 * a trimmed Name and Number onto a supplied project, and FromEntity copies the stored fields back
 * out.
 */
using FastEndpoints;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Endpoints.Project.Models;

namespace Misazo.MeldeVan.Endpoints.Project.CreateProject;
internal sealed class CreateProjectMapper : Mapper<CreateProjectRequest, CreateProjectResponse, Domain.Entities.Project>
{
    public override Domain.Entities.Project UpdateEntity(CreateProjectRequest request, Domain.Entities.Project project)
    {
        // The null-conditional trim keeps a null Name or Number null instead of throwing; "  Alpha
        // " is stored as "Alpha".
        project.Name = request.Name?.Trim();
        project.Number = request.Number?.Trim();

        return project;
    }

    public override CreateProjectResponse FromEntity(Domain.Entities.Project project) => new()
    {
        Id = project.Id,
        Name = project.Name,
        Number = project.Number,
        CreatedDate = project.Created,
        ModifiedDate = project.Modified,
        Currency = project.CurrencyCode,
        OfferNumber = project.OfferNumber,
        Status = project.ProjectStatus,
    };
}
