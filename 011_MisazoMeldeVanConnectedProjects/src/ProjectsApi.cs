/*
 * Wraps a remote projects service as a typed async client covering projects, contracts, posts,
 * documents, user roles and permissions, and partners. Each public method builds a request from
 * one shared Flurl client by passing the organization id and path segments to `Request`, then
 * sends it and returns either the typed result or an `IHttpError` in a `OneOf`. A
 * `FlurlHttpException` raised while building, sending or reading a call is caught and turned into
 * a `FlurlHttpError`, so callers branch on the result instead of catching. Overloads without a
 * status filter delegate to their filtered twin with an empty array. The client is built once in
 * the constructor and released by `Dispose`, so an instance must not be used after disposal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Flurl.Http.Configuration;
using Misazo.MeldeVan.Connected.Projects.Models;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;
using Misazo.MeldeVan.Connected.Projects.Validators;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Http.Extensions;
using OneOf;
using OneOf.Types;

namespace Misazo.MeldeVan.Connected.Projects;

/// <summary>
/// Disposable because it owns the Flurl client it builds, which holds the underlying HTTP
/// connection resources.
/// </summary>
public class ProjectsApi : IProjectsApi, IDisposable
{
    /// <summary>
    /// Built once in the constructor and shared by every request method, except the non-documentId
    /// branch of `GetDocumentAsync`, which does not go through it.
    /// </summary>
    private readonly IFlurlClient _client;

    public ProjectsApi(Uri baseUri, Action<FlurlClientBuilder> configure)
    {
        // `BeforeCall` registers a handler that runs for every call made through the built client,
        // so each request gets both headers without the individual methods adding them.
        var builder = new FlurlClientBuilder(baseUri.ToString())
            .BeforeCall(call =>
            {
                call.Request.Headers.Add("api-version", "2.1");
                call.Request.Headers.Add("X-Url-TenantId-Type", "TenantUniqueId");
            });
        // Runs after the header handler is registered and before `Build`, so the caller can add
        // its own settings and handlers to the same client. A null `configure` throws here before
        // any client exists.
        configure(builder);
        _client = builder.Build();
    }

    /// <summary>
    /// Chooses the path by URI scheme. A `documentId` URI is resolved against the organization's
    /// documents endpoint on the shared client. Any other URI is fetched as an absolute URL. Both
    /// paths wrap the raw response in a `FileResponse` without reading the body here.
    /// </summary>
    public async Task<OneOf<IFileResponse, IHttpError>> GetDocumentAsync(Guid organizationId, Uri uri, CancellationToken cancellationToken = default)
    {
        try
        {
            // `Uri.Scheme` is always normalized to lowercase, so the comparison must ignore case
            // to match the mixed-case `documentId`.
            if (uri.Scheme.Equals("documentId", StringComparison.OrdinalIgnoreCase))
            {
                var request = _client
                    .Request(organizationId, "documents");

                // `Url.Combine` joins segments with exactly one slash, so a URI with scheme
                // `documentId` and path `1234` yields the documents URL followed by `/1234`.
                request.Url = Url.Combine(request.Url, uri.LocalPath);
                // The Flurl int overload of `WithTimeout` takes seconds, so this download may run
                // up to 200 seconds before a `FlurlHttpTimeoutException` is thrown, which the
                // catch below turns into an error result.
                var response = await request
                    .WithTimeout(200)
                    .GetAsync(cancellationToken: cancellationToken)
                    .ConfigureAwait(false);
                return new FileResponse(response);
            }

            // A plain string URL is sent through Flurl's own client handling rather than
            // `_client`, so the `api-version` and tenant headers and anything added by `configure`
            // are not applied to it.
            var remoteResponse = await uri
                .ToString()
                .WithTimeout(200)
                .GetAsync(cancellationToken: cancellationToken)
                .ConfigureAwait(false);
                
            return new FileResponse(remoteResponse);
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Validates the project with `CreateProjectValidator` as part of the request chain, then posts
    /// it and returns the project the server sends back, not the instance passed in.
    /// </summary>
    public async Task<OneOf<Project, IHttpError>> CreateProjectAsync(Guid organizationId, Project project, CancellationToken cancellationToken = default)
    {
        try
        {
            var response = await _client
                .Request(organizationId, "projects")
                .WithValidation(new CreateProjectValidator(), project)
                .PostJsonAsync(project, cancellationToken: cancellationToken)
                .ReceiveJson<Project>()
                .ConfigureAwait(false);
            return response;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// The target URL ends in `project.Id`, so the id must identify an existing project. The body
    /// is validated with `UpdateProjectValidator` before the PUT.
    /// </summary>
    public async Task<OneOf<Project, IHttpError>> UpdateProjectAsync(Guid organizationId, Project project, CancellationToken cancellationToken = default)
    {
        try
        {
            var response = await _client
                .Request(organizationId, "projects", project.Id)
                .WithValidation(new UpdateProjectValidator(), project)
                .PutJsonAsync(project, cancellationToken: cancellationToken)
                .ReceiveJson<Project>()
                .ConfigureAwait(false);
            return response;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Passes an empty status array, so this behaves like the filtered overload with no statuses
    /// chosen.
    /// </summary>
    public Task<OneOf<ProjectMeta[], IHttpError>> GetProjectsMetaAsync(
        Guid organizationId,
        CancellationToken cancellationToken = default)
    {
        return GetProjectsMetaAsync(organizationId, Array.Empty<ProjectStatus>(), cancellationToken);
    }

    /// <summary>
    /// Each element of `statuses` is added as its own `statuses` query value, so two statuses
    /// produce two `statuses=` pairs on the URL.
    /// </summary>
    public async Task<OneOf<ProjectMeta[], IHttpError>> GetProjectsMetaAsync(
        Guid organizationId,
        ProjectStatus[] statuses,
        CancellationToken cancellationToken = default)
    {
        try
        {
            var projects = await _client
                .Request(organizationId, "projects", "meta")
                .SetQueryParam("statuses", statuses)
                .GetJsonAsync<ProjectMeta[]>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);
            return projects;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Same delegation as the organization-wide overload, but for the user-scoped endpoint below.
    /// </summary>
    public Task<OneOf<ProjectMeta[], IHttpError>> GetUserProjectsMetaAsync(
        Guid organizationId,
        CancellationToken cancellationToken = default)
    {
        return GetUserProjectsMetaAsync(organizationId, Array.Empty<ProjectStatus>(), cancellationToken);
    }

    public async Task<OneOf<ProjectMeta[], IHttpError>> GetUserProjectsMetaAsync(
        Guid organizationId,
        ProjectStatus[] statuses,
        CancellationToken cancellationToken = default)
    {
        try
        {
            // The `user` segment makes this the current user's projects, as opposed to the
            // organization-wide `projects/meta` call above.
            var projects = await _client
                .Request(organizationId, "user", "projects", "meta")
                .SetQueryParam("statuses", statuses)
                .GetJsonAsync<ProjectMeta[]>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);
            return projects;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Deserializes the body straight into `Project`. A deserialization failure that is not a Flurl
    /// exception propagates.
    /// </summary>
    public async Task<OneOf<Project, IHttpError>> GetProjectAsync(
        Guid organizationId,
        Guid projectId,
        CancellationToken cancellationToken = default)
    {
        try
        {
            var project = await _client
                .Request(organizationId, "projects", projectId)
                .GetJsonAsync<Project>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);
            return project;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Delegates with an empty status array, keeping `modifiedAfter` unchanged.
    /// </summary>
    public Task<OneOf<ModifiedProject[], IHttpError>> GetModifiedProjectsAsync(Guid organizationId, DateTime modifiedAfter, CancellationToken cancellationToken = default)
    {
        return GetModifiedProjectsAsync(organizationId, modifiedAfter, Array.Empty<ProjectStatus>(), cancellationToken);
    }

    public async Task<OneOf<ModifiedProject[], IHttpError>> GetModifiedProjectsAsync(Guid organizationId, DateTime modifiedAfter, ProjectStatus[] statuses, CancellationToken cancellationToken = default)
    {
        try
        {
            // The `o` format writes the round-trip ISO 8601 form with seven fractional digits. A
            // `Utc` value ends in `Z`, a `Local` value carries its offset and an `Unspecified`
            // value has none, so the `Kind` of `modifiedAfter` decides how the server reads it.
            var posts = await _client
                .Request(organizationId, "projects", "modified")
                .SetQueryParam("modifiedAfter", modifiedAfter.ToString("o"))
                .SetQueryParam("statuses", statuses)
                .GetJsonAsync<ModifiedProject[]>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);
            return posts;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Sends only the status wrapped in `ProjectStatusModel` and ignores the response body.
    /// `Success` means the call completed without a Flurl exception.
    /// </summary>
    public async Task<OneOf<Success, IHttpError>> UpdateProjectStatusAsync(Guid organizationId, Guid projectId, ProjectStatus status, CancellationToken cancellationToken = default)
    {
        try
        {
            await _client
                .Request(organizationId, "projects", projectId, "status")
                .PutJsonAsync(new ProjectStatusModel{Status = status}, cancellationToken: cancellationToken)
                .ConfigureAwait(false);
            return new Success();
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// The contract is created under the given project and validated with `CreateContractValidator`
    /// before posting. The returned contract is the server's version.
    /// </summary>
    public async Task<OneOf<Contract, IHttpError>> CreateContractAsync(Guid organizationId, Guid projectId, Contract contract, CancellationToken cancellationToken = default)
    {
        try
        {
            var response = await _client
                .Request(organizationId, "projects", projectId, "contracts")
                .WithValidation(new CreateContractValidator(), contract)
                .PostJsonAsync(contract, cancellationToken: cancellationToken)
                .ReceiveJson<Contract>()
                .ConfigureAwait(false);
            return response;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Addresses the contract by `contract.Id` under the project, so the id in the body and the URL
    /// are the same value. The contract is validated with `UpdateContractValidator` first.
    /// </summary>
    public async Task<OneOf<Contract, IHttpError>> UpdateContractAsync(Guid organizationId, Guid projectId, Contract contract, CancellationToken cancellationToken = default)
    {
        try
        {
            var response = await _client
                .Request(organizationId, "projects", projectId, "contracts", contract.Id)
                .WithValidation(new UpdateContractValidator(), contract)
                .PutJsonAsync(contract, cancellationToken: cancellationToken)
                .ReceiveJson<Contract>()
                .ConfigureAwait(false);
            return response;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    public async Task<OneOf<Contract, IHttpError>> GetContractAsync(Guid organizationId, Guid projectId, Guid contractId, CancellationToken cancellationToken = default)
    {
        try
        {
            var response = await _client
                .Request(organizationId, "projects", projectId, "contracts", contractId)
                .GetJsonAsync<Contract>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);
            return response;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Delegates with an empty status filter and returns the filtered overload's result as is,
    /// error or array.
    /// </summary>
    public async Task<OneOf<ContractMeta[], IHttpError>> GetContractsMetaAsync(Guid organizationId, Guid projectId, CancellationToken cancellationToken = default)
    {
        try
        {
            var statuses = await GetContractsMetaAsync(organizationId, projectId, Array.Empty<ContractStatus>(), cancellationToken)
                .ConfigureAwait(false);
            return statuses;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    public async Task<OneOf<ContractMeta[], IHttpError>> GetContractsMetaAsync(Guid organizationId, Guid projectId, ContractStatus[] statuses, CancellationToken cancellationToken = default)
    {
        try
        {
            var statusesResponse = await _client
                .Request(organizationId, "projects", projectId, "contracts", "meta")
                .SetQueryParam("statuses", statuses)
                .GetJsonAsync<ProjectContractsMeta>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);

            // The endpoint returns a `ProjectContractsMeta` wrapper whose `Contracts` are
            // unwrapped into an array. A null body becomes an empty array rather than null.
            return statusesResponse?.Contracts.ToArray() ?? [];
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// `measurementTypes` is sent as repeated `measurementTypes` query values, limiting what the
    /// returned post includes.
    /// </summary>
    public async Task<OneOf<Post, IHttpError>> GetPostAsync(Guid organizationId, Guid projectId, Guid contractId, Guid postId, MeasurementType[] measurementTypes, CancellationToken cancellationToken = default)
    {
        try
        {
            var response = await _client
                .Request(organizationId, "projects", projectId, "contracts", contractId, "posts", postId)
                .SetQueryParam("measurementTypes", measurementTypes)
                .GetJsonAsync<Post>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);
            return response;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Same URL and query as `GetPostAsync`, but returns the body as an unparsed string, leaving
    /// interpretation to the caller.
    /// </summary>
    public async Task<OneOf<string, IHttpError>> GetRawPostAsync(Guid organizationId, Guid projectId, Guid contractId, Guid postId, MeasurementType[] measurementTypes, CancellationToken cancellationToken = default)
    {
        try
        {
            var response = await _client
                .Request(organizationId, "projects", projectId, "contracts", contractId, "posts", postId)
                .SetQueryParam("measurementTypes", measurementTypes)
                .GetStringAsync(cancellationToken: cancellationToken)
                .ConfigureAwait(false);
            return response;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Unlike projects and contracts, the post is sent without a client-side validator, so any
    /// checks happen on the server.
    /// </summary>
    public async Task<OneOf<Post, IHttpError>> CreatePostAsync(Guid organizationId, Guid projectId, Guid contractId, Post post, CancellationToken cancellationToken = default)
    {
        try
        {
            var response = await _client
                .Request(organizationId, "projects", projectId, "contracts", contractId, "posts")
                .PostJsonAsync(post, cancellationToken: cancellationToken)
                .ReceiveJson<Post>()
                .ConfigureAwait(false);
            return response;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Addresses the post by `post.Id` under the given contract. The returned post is deserialized
    /// from the server's response.
    /// </summary>
    public async Task<OneOf<Post, IHttpError>> UpdatePostAsync(Guid organizationId, Guid projectId, Guid contractId, Post post, CancellationToken cancellationToken = default)
    {
        try
        {
            var response = await _client
                .Request(organizationId, "projects", projectId, "contracts", contractId, "posts", post.Id)
                .PutJsonAsync(post, cancellationToken: cancellationToken)
                .ReceiveJson<Post>()
                .ConfigureAwait(false);
            return response;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// The URL has no contract segment and no status filter, so this covers modified posts across
    /// all contracts of the project. `modifiedAfter` uses the same `o` round-trip format as the
    /// projects query.
    /// </summary>
    public async Task<OneOf<ModifiedPost[], IHttpError>> GetModifiedPostsAsync(Guid organizationId, Guid projectId,
        DateTime modifiedAfter, CancellationToken cancellationToken = default)
    {
        try
        {
            var posts = await _client
                .Request(organizationId, "projects", projectId, "posts", "modified")
                .SetQueryParam("modifiedAfter", modifiedAfter.ToString("o"))
                .GetJsonAsync<ModifiedPost[]>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);
            return posts;
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Mirrors `UpdateProjectStatusAsync` one level down. It sends only the status in
    /// `PostStatusModel` and reports `Success` when no Flurl exception occurs.
    /// </summary>
    public async Task<OneOf<Success, IHttpError>> UpdatePostStatusAsync(
        Guid organizationId,
        Guid projectId,
        Guid contractId,
        Guid postId,
        PostStatus status,
        CancellationToken cancellationToken = default)
    {
        try
        {
            await _client
                .Request(organizationId, "projects", projectId, "contracts", contractId, "posts", postId, "status")
                .PutJsonAsync(new PostStatusModel { Status = status }, cancellationToken: cancellationToken)
                .ConfigureAwait(false);
            return new Success();
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Without `projectId` the roles are requested with no project scope. With it they are scoped
    /// to that project. The server sends role names as strings, which `TryParseEnums` maps to
    /// `Role`.
    /// </summary>
    public async Task<OneOf<Role[], IHttpError>> GetUserRolesAsync(
        Guid organizationId,
        Guid? projectId = null,
        CancellationToken cancellationToken = default)
    {
        try
        {
            var request = _client
                .Request(organizationId, "user", "roles");
            // `SetQueryParam` on a Flurl request changes the request in place, so discarding its
            // return value still adds the parameter.
            if (projectId.HasValue)
                request.SetQueryParam("projectId", projectId);

            var response = await request
                .GetJsonAsync<string[]>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);
            return TryParseEnums<Role>(response);
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Same shape as `GetUserRolesAsync`, but parses the returned strings into `Permission` values.
    /// </summary>
    public async Task<OneOf<Permission[], IHttpError>> GetUserPermissionsAsync(
        Guid organizationId,
        Guid? projectId = null,
        CancellationToken cancellationToken = default)
    {
        try
        {
            var request = _client
                .Request(organizationId, "user", "permissions");
            if (projectId.HasValue)
                request.SetQueryParam("projectId", projectId);

            var response = await request
                .GetJsonAsync<string[]>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);
            return TryParseEnums<Permission>(response);
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// The endpoint returns a `Partner` wrapper. Only its `TenantRelations` are returned, and a
    /// null body gives an empty array.
    /// </summary>
    public async Task<OneOf<TenantRelation[], IHttpError>> GetPartnersAsync(
        Guid organizationId,
        Guid projectId,
        CancellationToken cancellationToken = default)
    {
        try
        {
            var response = await _client
                .Request(organizationId, "projects", projectId, "partners")
                .GetJsonAsync<Partner>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);
            return response?.TenantRelations.ToArray() ?? [];
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Keeps input order and duplicates, and silently drops any string that does not parse, so a
    /// name unknown to this client never fails the whole call.
    /// </summary>
    private static TEnum[] TryParseEnums<TEnum>(IEnumerable<string> values)
        where TEnum : struct, Enum
    {
        var enums = new List<TEnum>();
        foreach (var el in values)
        {
            // This overload is case-sensitive. It also accepts numeric strings, so "3" parses to
            // the value 3 cast to `TEnum` even if no member has that value.
            if (Enum.TryParse(el, out TEnum result))
            {
                enums.Add(result);
            }
        }

        return enums.ToArray();
    }

    /// <summary>
    /// The `IsDisposed` check makes a repeated `Dispose` a no-op. After the first call, every
    /// request method will fail because the shared client is gone.
    /// </summary>
    public void Dispose()
    {
        if (!_client.IsDisposed)
            _client.Dispose();
    }
}
