/*
 * Anonymous GET /version for API version 0 that returns fixed text. It shares its route with the
 * version 1 endpoint, and the Version call is what keeps the two apart.
 */
using FastEndpoints;
using MediatR;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.HttpResults;
using System.Threading;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Endpoints.Version.v0;
#pragma warning disable CS9113 // Parameter is unread.
internal sealed class ApiVersionEndpoint(ISender sender)
    : EndpointWithoutRequest<Ok<string>>
{
    public override void Configure()
    {
        Get("/version");

        Version(0, 0);
        AllowAnonymous();
    }

    public override async Task<Ok<string>> ExecuteAsync(CancellationToken ct)
    {
        return TypedResults.Ok($"API Version V0");
    }
}
