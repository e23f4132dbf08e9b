/*
 * Applies an update request onto an existing domain Project and maps the stored result back into
 * the update response.
 */
using FastEndpoints;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Endpoints.Project.UpdateProject;
internal sealed class UpdateProjectMapper : Mapper<UpdateProjectRequest, UpdateProjectResponse, Domain.Entities.Project>
{
    public override Domain.Entities.Project UpdateEntity(UpdateProjectRequest request, Domain.Entities.Project project)
    {
        // All four fields are replaced, not merged: a null OfferNumber clears the stored value,
        // and text is trimmed, so " P-12 " is stored as "P-12".
        project.Name = request.Name?.Trim();
        project.Number = request.Number?.Trim();
        project.OfferNumber = request.OfferNumber?.Trim();
        project.ProjectStatus = request.Status;
        return project;
    }

    public override UpdateProjectResponse FromEntity(Domain.Entities.Project project) => new()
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
