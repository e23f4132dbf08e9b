/*
 * Handles GET /projects/{id} for version 0 and registers the route under the name GetProject,
 * which the create endpoint uses to build its Location link. It sends a GetProjectById query
 * through MediatR. A project becomes a 200 with the mapped body, and a null result becomes a 404
 * ProblemDetails naming the Id field.
 */
using FastEndpoints;
using MediatR;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.HttpResults;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.WebApplication.Project.Query;

namespace Misazo.MeldeVan.Endpoints.Project.GetProject;

internal sealed class GetProjectEndpoint : Endpoint<
    GetProjectRequest,
    OkError<GetProjectResponse>,
    GetProjectMapper>
{
    const string ProjectNotFoundError = "The project with id '{0}' is not found.";

    ISender _sender;

    public GetProjectEndpoint(ISender sender)
    {
        _sender = sender;
    }

    public override void Configure()
    {
        Get(@"/projects/{id:guid}");
        // CreateProjectEndpoint looks this route up by the same string, so renaming it breaks that
        // link generation.
        Options(x => x.WithName("GetProject"));

        Version(0);
    }

    public override async Task<OkError<GetProjectResponse>> ExecuteAsync(GetProjectRequest request, CancellationToken ct)
    {
        var query = new GetProjectById(request.Id);
        var result = await _sender.Send(query, ct);

        if (result is not null)
            return TypedResults.Ok(Map.FromEntity(result));

        AddError(
            r => r.Id,
            string.Format(ProjectNotFoundError, request.Id));

        return new ProblemDetails(ValidationFailures, StatusCodes.Status404NotFound);
    }
}
