/*
 * Handles PUT /projects/{id} for version 0. It sends an UpdateProject command carrying the id and
 * a callback that applies the request through the mapper. The endpoint returns 200 with the mapped
 * project, or a 404 ProblemDetails naming the Id field when the command yields null. Id matches
 * the {id:guid} route segment.
 */
using FastEndpoints;
using MediatR;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.HttpResults;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.WebApplication.Project.Command;

namespace Misazo.MeldeVan.Endpoints.Project.UpdateProject;

// The Map object handles the conversion between DTO -> Entity.
// Actions are mapped within the endpoint.

internal sealed class UpdateProjectEndpoint : Endpoint<
    UpdateProjectRequest,
    OkError<UpdateProjectResponse>,
    UpdateProjectMapper>
{
    const string ProjectNotFoundError = @"The project with id '{0}' is not found.";

    ISender _sender;

    public UpdateProjectEndpoint(ISender sender)
    {
        _sender = sender;
    }

    public override void Configure()
    {
        Put("/projects/{id:guid}");
        Version(0);
    }

    public override async Task<OkError<UpdateProjectResponse>> ExecuteAsync(UpdateProjectRequest request, CancellationToken ct)
    {
        // The callback receives the project instance the command handler passes in, and the Map
        // call overwrites Name, Number, OfferNumber and Status on it.
        var command = new WebApplication.Project.Command.UpdateProject(
            request.Id,
            (p) => { Map.UpdateEntity(request, p); });

        var result = await _sender.Send(command, ct);

        if (result is not null)
            return TypedResults.Ok(Map.FromEntity(result));

        AddError(
            r => r.Id,
            string.Format(ProjectNotFoundError, request.Id));

        return new ProblemDetails(ValidationFailures, StatusCodes.Status404NotFound);
    }
}
