/*
 * Rejects a request whose Id is Guid.Empty before the query is sent.
 */
using FastEndpoints;
using FluentValidation;

namespace Misazo.MeldeVan.Endpoints.Project.GetProject;
internal sealed class GetProjectValidator : Validator<GetProjectRequest>
{
    public GetProjectValidator()
    {
        RuleFor(x => x.Id).NotEmpty().WithMessage("Project Id cannot be empty.");
    }
}
