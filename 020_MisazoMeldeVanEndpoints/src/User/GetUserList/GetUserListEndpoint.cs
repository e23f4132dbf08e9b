/*
 * Handles GET /users for version 0 without request binding. It sends a GetAllUsers query through
 * MediatR and returns every user mapped to a list item with 200.
 */
using FastEndpoints;
using MediatR;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.HttpResults;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.WebApplication.User.Query;

namespace Misazo.MeldeVan.Endpoints.User.GetUserList;

internal sealed class GetUserListEndpoint : EndpointWithoutRequest<
    Ok<List<GetUserListResponse>>,
    GetUserListMapper>
{
    ISender _sender;
    public GetUserListEndpoint(ISender sender)
    {
        _sender = sender;
    }

    public override void Configure()
    {
        Get("/users");
        Version(0);
    }

    public override async Task<Ok<List<GetUserListResponse>>> ExecuteAsync(CancellationToken ct)
    {
        // The query takes no arguments, so the list holds whatever users the handler returns.
        var request = new GetAllUsers();

        var users = await _sender.Send(request, ct);

        return TypedResults.Ok(
                users.Select(u => Map.FromEntity(u)).ToList());
    }
}
