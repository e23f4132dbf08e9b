/*
 * Handles POST /projects for API version 0. It builds a CreateProject command whose callback fills
 * the new project from the request through the mapper, sends the command through MediatR and
 * matches the outcome over three cases. A created project becomes a 201 with a link to the
 * GetProject route. A missing user becomes a 404 ProblemDetails, and an inactive user becomes a
 * ProblemDetails with no explicit status. Errors are added to ValidationFailures before each
 * ProblemDetails is built, so the response names the UserId field.
 */
using FastEndpoints;
using MediatR;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Routing;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.WebApplication.Project.Command;

namespace Misazo.MeldeVan.Endpoints.Project.CreateProject;

// The Map object handles the conversion between DTO -> Entity.
// Actions are mapped within the endpoint.

internal sealed class CreateProjectEndpoint : Endpoint<
    CreateProjectRequest,
    CreatedError<CreateProjectResponse>,
    CreateProjectMapper>
{
    ISender _sender;
    LinkGenerator _linkGenerator;

    public CreateProjectEndpoint(ISender sender, LinkGenerator linkGenerator)
    {
        _sender = sender;
        _linkGenerator = linkGenerator;
    }

    public override void Configure()
    {
        Post("/projects");
        Version(0);
    }

    public override async Task<CreatedError<CreateProjectResponse>> ExecuteAsync(CreateProjectRequest request, CancellationToken ct)
    {
        // The request is applied to whatever project instance the command handler passes to this
        // callback, not to an object built here.
        var command = new WebApplication.Project.Command.CreateProject(
            request.UserId,
            (p) => { Map.UpdateEntity(request, p); });

        var result = await _sender.Send(command, ct);

        return result.Match<CreatedError<CreateProjectResponse>>(
            project =>
            {
                var response = Map.FromEntity(project);

                // The Location value points at the route named GetProject, filled with the new id;
                // GenerateAbsoluteUrl chooses a full URI taken from this request's scheme and host
                // over a path alone.
                return TypedResults.Created(
                    request.GenerateAbsoluteUrl
                            ? _linkGenerator.GetUriByName(HttpContext, "GetProject", new { project.Id })
                            : _linkGenerator.GetPathByName(HttpContext, "GetProject", new { project.Id }),
                    response);
            },
            userNotFound =>
            {
                AddError(
                     r => r.UserId,
                     $"The user with id '{userNotFound.UserId}' is not found.");

                return new ProblemDetails(ValidationFailures, StatusCodes.Status404NotFound);
            },
            userDisabled =>
            {
                AddError(
                     r => r.UserId,
                     $"The user with id '{userDisabled.UserId}' is inactive and cannot perform this action.");

                return new ProblemDetails(ValidationFailures);
            });
    }
}
