/*
 * Wraps one Flurl HTTP client in typed calls to a remote REST API covering projects, tasks,
 * reports, users, resources and the current user. The constructor builds that client from a base
 * address and a caller-supplied callback, so headers, authentication and serializer settings come
 * from the caller. Each method builds its route from path segments, sends or reads JSON, and
 * returns either the deserialized body or an IHttpError that wraps the FlurlHttpException. HTTP
 * failures therefore come back as values the caller must match on. Disposing the instance disposes
 * the shared client.
 */
using Flurl.Http;
using Flurl.Http.Configuration;
using OneOf;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Svc.Ditio.Models;

namespace Misazo.MeldeVan.Svc.Ditio;

public class DitioApi : IDisposable, IDitioApi
{
    /// <summary>
    /// Shared by every request method and owned by this instance, which disposes it in Dispose.
    /// </summary>
    private readonly IFlurlClient _client;

    public DitioApi(string baseAddress, Action<FlurlClientBuilder> configure)
    {
        ArgumentNullException.ThrowIfNull(baseAddress, nameof(baseAddress));
        FlurlClientBuilder builder = new(baseAddress);

        // The callback runs before Build, so anything it sets on the builder is part of the client
        // every request uses.
        configure(builder);

        _client = builder.Build();
    }

    public async Task<OneOf<Project, IHttpError>> CreateProjectAsync(Project project, CancellationToken cancellationToken = default)
    {
        try
        {
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context; every method here follows the same request, await and wrap
            // pattern.
            var response = await _client
                .Request("api", "v4", "integration", "projects")
                .PostJsonAsync(project, cancellationToken: cancellationToken)
                .ReceiveJson<Project>()
                .ConfigureAwait(false);

            // The Project converts implicitly into the success case of the OneOf result.
            return response;
        }
        catch (FlurlHttpException e)
        {
            // Only FlurlHttpException and its subtypes become an error value; exceptions of any
            // other type are not caught and reach the caller.
            return new FlurlHttpError(e);
        }
    }

    public async Task<OneOf<Project, IHttpError>> UpdateProjectAsync(Project project, CancellationToken cancellationToken = default)
    {
        try
        {
            // project.Id is used as the last path segment, so the same object names the project to
            // update and supplies the request body.
            var response = await _client
                .Request("api", "v4", "integration", "projects", project.Id)
                .PutJsonAsync(project, cancellationToken: cancellationToken)
                .ReceiveJson<Project>()
                .ConfigureAwait(false);

            return response;
        }
        catch (FlurlHttpException e)
        {
            return new FlurlHttpError(e);
        }
    }

    public async Task<OneOf<Project[], IHttpError>> GetProjectsAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            // The response body is read as a JSON array of projects.
            var response = await _client
                .Request("api", "v4", "integration", "projects")
                .GetJsonAsync<Project[]>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);

            return response;
        }
        catch (FlurlHttpException e)
        {
            return new FlurlHttpError(e);
        }
    }

    public async Task<OneOf<Project, IHttpError>> GetProjectByNumberAsync(string projectNumber, CancellationToken cancellationToken = default)
    {
        try
        {
            // The project number is added as a path segment after "by-project-number", so the
            // lookup goes through the route rather than a query string.
            var response = await _client
                .Request("api", "v4", "integration", "projects", "by-project-number", projectNumber)
                .GetJsonAsync<Project>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);

            return response;
        }
        catch (FlurlHttpException e)
        {
            return new FlurlHttpError(e);
        }
    }

    public async Task<OneOf<Misazo.MeldeVan.Svc.Ditio.Models.Task, IHttpError>> CreateTaskAsync(Misazo.MeldeVan.Svc.Ditio.Models.Task task, CancellationToken cancellationToken = default)
    {
        try
        {
            // The Task here is the model type, spelled out in full because it shares its name with
            // System.Threading.Tasks.Task.
            var response = await _client
                .Request("api", "v4", "integration", "tasks")
                .PostJsonAsync(task, cancellationToken: cancellationToken)
                .ReceiveJson<Misazo.MeldeVan.Svc.Ditio.Models.Task>()
                .ConfigureAwait(false);

            return response;
        }
        catch (FlurlHttpException e)
        {
            return new FlurlHttpError(e);
        }
    }

    public async Task<OneOf<Report[], IHttpError>> CreateReportAsync(ReportRequest request, CancellationToken cancellationToken = default)
    {
        try
        {
            // The reporting route sits outside the api/v4/integration prefix and answers one
            // request with an array of reports.
            var response = await _client
                .Request("api", "reporting", "external-report")
                .PostJsonAsync(request, cancellationToken: cancellationToken)
                .ReceiveJson<Report[]>()
                .ConfigureAwait(false);

            return response;
        }
        catch (FlurlHttpException e)
        {
            return new FlurlHttpError(e);
        }
    }

    public async Task<OneOf<User, IHttpError>> GetUserByEmployeeNumberAsync(string employeeNumber, CancellationToken cancellationToken = default)
    {
        try
        {
            // Users are looked up by employee number under the v4 integration route.
            var response = await _client
                .Request("api", "v4", "integration", "users", "by-employee-number", employeeNumber)
                .GetJsonAsync<User>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);

            return response;
        }
        catch (FlurlHttpException e)
        {
            return new FlurlHttpError(e);
        }
    }

    public async Task<OneOf<Resource, IHttpError>> GetResourceDetailsAsync(string resourceId, CancellationToken cancellationToken = default)
    {
        try
        {
            // Resource details use their own route without a version segment.
            var response = await _client
                .Request("api", "resources", "details", resourceId)
                .GetJsonAsync<Resource>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);

            return response;
        }
        catch (FlurlHttpException e)
        {
            return new FlurlHttpError(e);
        }
    }

    public async Task<OneOf<CurrentUser, IHttpError>> GetCurrentUserAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            // The current user comes from a v3 route, while most other calls use v4.
            var response = await _client
                .Request("api", "v3", "currentuser")
                .GetJsonAsync<CurrentUser>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);

            return response;
        }
        catch (FlurlHttpException e)
        {
            return new FlurlHttpError(e);
        }
    }

    public void Dispose()
    {
        // The IsDisposed check means calling Dispose again does not dispose the client a second
        // time.
        if (!_client.IsDisposed)
        {
            _client.Dispose();
        }
    }
}
