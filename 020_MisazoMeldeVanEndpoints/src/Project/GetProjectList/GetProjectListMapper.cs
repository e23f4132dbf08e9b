/*
 * Copies a domain Project into a list item, one call per project from the list endpoint. The
 * mapping matches the get and update mappers, so a field added to ProjectResponse must be filled
 * in each of them.
 */
using FastEndpoints;

namespace Misazo.MeldeVan.Endpoints.Project.GetProjectList;

internal sealed class GetProjectListMapper : ResponseMapper<GetProjectListResponse, Domain.Entities.Project>
{
    public override GetProjectListResponse FromEntity(Domain.Entities.Project project) => new()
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
