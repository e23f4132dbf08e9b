/*
 * Handles GET /projects for version 0. It converts the optional ModifiedSince filter to UTC, and a
 * missing value stays null through the ?. call. It then sends a GetAllProjects query through
 * MediatR and returns every project mapped to a list item with 200.
 */
using FastEndpoints;
using MediatR;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.HttpResults;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.WebApplication.Project.Query;

namespace Misazo.MeldeVan.Endpoints.Project.GetProjectList;

internal sealed class GetProjectListEndpoint : Endpoint<
    GetProjectListRequest,
    Ok<List<GetProjectListResponse>>,
    GetProjectListMapper>
{
    ISender _sender;

    public GetProjectListEndpoint(ISender sender)
    {
        _sender = sender;
    }

    public override void Configure()
    {
        Get("/projects");
        Version(0);
    }

    public override async Task<Ok<List<GetProjectListResponse>>> ExecuteAsync(GetProjectListRequest request, CancellationToken ct)
    {
        // The query value is bound in local time (a UTC one is converted); Modified is stored in UTC.
        var query = new GetAllProjects(request.ModifiedSince?.ToUniversalTime());
        var results = await _sender.Send(query, ct);

        // Each project is mapped independently; an empty result still gives 200 with an empty JSON
        // array.
        return TypedResults.Ok(
            results
                .Select(p => Map.FromEntity(p))
                .ToList());
    }
}
