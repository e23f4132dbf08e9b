/*
 * Copies a domain Project into the get response field by field; Created and Modified become
 * CreatedDate and ModifiedDate, and CurrencyCode becomes Currency.
 */
using FastEndpoints;

namespace Misazo.MeldeVan.Endpoints.Project.GetProject;

internal sealed class GetProjectMapper : ResponseMapper<GetProjectResponse, Domain.Entities.Project>
{
    public override GetProjectResponse FromEntity(Domain.Entities.Project project) => new()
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
