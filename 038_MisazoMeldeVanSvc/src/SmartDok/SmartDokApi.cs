using System.Net;
using Flurl.Http;
using Flurl.Http.Configuration;
using OneOf;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Svc.SmartDok.Models;

namespace Misazo.MeldeVan.Svc.SmartDok;

/// <summary>
/// Implementation of the <see cref="ISmartDokApi"/> interface.
/// </summary>
public class SmartDokApi : IDisposable, ISmartDokApi
{
    private readonly IFlurlClient _client;

    /// <summary>
    /// Constructs a new <see cref="SmartDokApi"/> instance.
    /// </summary>
    /// <param name="baseAddress">The base address for the requests made from this client.</param>
    /// <param name="configure">Configuration of the Flurl HTTP client.</param>
    /// <exception cref="ArgumentNullException"><paramref name="baseAddress"/> is <see langword="null"/>.</exception>
    public SmartDokApi(string baseAddress, Action<FlurlClientBuilder> configure)
    {
        // Checked before the builder is created so that a null address fails here with the
        // parameter name, not later inside Flurl.
        ArgumentNullException.ThrowIfNull(baseAddress, nameof(baseAddress));

        var flClientBuilder = new FlurlClientBuilder(baseAddress);
        // The caller's configuration runs before Build, so headers, timeouts and handlers it sets
        // apply to every request from this instance.
        configure(flClientBuilder);

        // This instance owns the built client, and Dispose releases it. Requests made after
        // disposal raise ObjectDisposedException.
        _client = flClientBuilder.Build();
    }

    /// <summary>
    /// Retrieves work hours from SmartDok.
    /// </summary>
    /// <param name="fromDate">Only return work hours with work date greater than, or equal to, this date.</param>
    /// <param name="toDate">Only return work hours with work date less than, or equal to, this date.</param>
    /// <param name="includeExported">Include work hours that are marked as exported.</param>
    /// <param name="onlyAttested">Only return work hours that have been attested.</param>
    /// <param name="includeMachineHours">Include work hours of type <c>Machine</c>.</param>
    /// <param name="includeWagesMarkedNoExport">Include work hours that are set to not allow export.</param>
    /// <param name="projectId">Only return work hours with this project number.</param>
    /// <returns>A collection of <see cref="WorkHours"/> objects.</returns>
    /// <remarks>
    /// The page size is limited to 100 and requesting work hours that include machine work hours will reduce the page
    /// size by 1/3 per day in the requested date range.
    /// </remarks>
    /// <exception cref="FlurlHttpTimeoutException">Operation timed out.</exception>
    /// <exception cref="ObjectDisposedException">Operation was cancelled, typically in response to dispose.</exception>
    /// <permission cref="Security.Permissions.WorkHoursRead">Can read work hours in SmartDok.</permission>
    public async Task<OneOf<WorkHours[], IHttpError>> GetWorkHoursAsync(
        DateTime fromDate,
        DateTime toDate,
        bool includeExported,
        bool onlyAttested,
        bool includeMachineHours,
        bool includeWagesMarkedNoExport,
        int? projectId = default
    )
    {
        // Only FlurlHttpException is turned into an error value. Timeouts and cancellations are
        // still thrown, as the exception docs on each method state.
        try
        {
            // Both dates are sent in the sortable "s" format under the invariant culture, for
            // example 2024-03-05T00:00:00, so the query does not change with the thread culture.
            // The time part is sent as well, so a non-midnight fromDate narrows the range.
            // Pages are read from the offset of the lines already read until TotalCount is
            // reached or a page comes back empty.
            var items = new List<WorkHours>();
            WorkHoursCollection? result;
            do
            {
                result = await _client
                    .Request("WorkHours")
                    .SetQueryParam("fromDate", fromDate.ToString("s", System.Globalization.CultureInfo.InvariantCulture))
                    .SetQueryParam("toDate", toDate.ToString("s", System.Globalization.CultureInfo.InvariantCulture))
                    .SetQueryParam("includeExported", includeExported)
                    .SetQueryParam("onlyAttested", onlyAttested)
                    .SetQueryParam("includeMachineHours", includeMachineHours)
                    .SetQueryParam("includeWagesMarkedNoExport", includeWagesMarkedNoExport)
                    .SetQueryParam("projectId", projectId)
                    .SetQueryParam("offset", items.Count)
                    .GetJsonAsync<WorkHoursCollection>().ConfigureAwait(false);
                items.AddRange(result?.Items ?? []);
            }
            while (result?.Items is { Length: > 0 } && items.Count < result.TotalCount);

            // A 2xx response with an empty or null body yields an empty array rather than an
            // error, so callers cannot tell "no hours" from "no payload".
            return items.ToArray();
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Creates a new <see cref="Project"/> in SmartDok.
    /// </summary>
    /// <param name="project">The project to create.</param>
    /// <returns>The newly created <see cref="Project" />.</returns>
    /// <remarks>
    /// API keys that have not been explicitly granted the right to skip the API approval process will get a
    /// <see cref="HttpStatusCode.Conflict" /> to indicate that the request will have to be approved by a member of the
    /// group before it's stored.
    /// </remarks>
    /// <exception cref="FlurlHttpTimeoutException">Operation timed out.</exception>
    /// <exception cref="ObjectDisposedException">Operation was cancelled, typically in response to dispose.</exception>
    /// <permission cref="Security.Permissions.ProjectsCreate">Can create projects in SmartDok.</permission>
    public async Task<OneOf<Project, IHttpError>> CreateProjectAsync(CreateProjectCommand project)
    {
        try
        {
            // A non-success status, including the Conflict returned while a creation awaits
            // approval, arrives as FlurlHttpException and becomes an error value. No partial
            // Project is returned.
            return await _client
                .Request("Projects")
                .PostJsonAsync(project)
                .ReceiveJson<Project>()
                .ConfigureAwait(false);
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Creates a new <see cref="SubProject"/> in SmartDok.
    /// </summary>
    /// <param name="subProject">The sub-project to create.</param>
    /// <returns>The newly created <see cref="SubProject" />.</returns>
    /// <remarks>
    /// API keys that have not been explicitly granted the right to skip the API approval process will get a
    /// <see cref="HttpStatusCode.Conflict" /> to indicate that the request will have to be approved by a member of the
    /// group before it's stored.
    /// </remarks>
    /// <exception cref="FlurlHttpTimeoutException">Operation timed out.</exception>
    /// <exception cref="ObjectDisposedException">Operation was cancelled, typically in response to dispose.</exception>
    /// <permission cref="Security.Permissions.SubProjectsCreate">Can create sub-projects in SmartDok.</permission>
    public async Task<OneOf<SubProject, IHttpError>> CreateSubProjectAsync(CreateSubProjectCommand subProject)
    {
        try
        {
            return await _client
                .Request("Projects", subProject.ProjectId, "SubProjects")
                .PostJsonAsync(subProject)
                .ReceiveJson<SubProject>()
                .ConfigureAwait(false);
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Gets user info for an user.
    /// </summary>
    /// <param name="userId">Id of the user.</param>
    /// <returns>Information about the user.</returns>
    /// <exception cref="FlurlHttpTimeoutException">Operation timed out.</exception>
    /// <exception cref="ObjectDisposedException">Operation was cancelled, typically in response to dispose.</exception>
    /// <permission cref="Security.Permissions.UsersRead">Can read info about users.</permission>
    /// <permission cref="Security.Permissions.CompanyRead">Can read company info.</permission>
    public async Task<OneOf<User, IHttpError>> GetUserAsync(Guid userId)
    {
        try
        {
            return await _client
                .Request("Users", userId)
                .GetJsonAsync<User>()
                .ConfigureAwait(false);
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Gets info for a machine.
    /// </summary>
    /// <param name="machineId">Id of the machine.</param>
    /// <returns>Information about the machine.</returns>
    /// <exception cref="FlurlHttpTimeoutException">Operation timed out.</exception>
    /// <exception cref="ObjectDisposedException">Operation was cancelled, typically in response to dispose.</exception>
    /// <permission cref="Security.Permissions.MachinesRead">Can read machine info.</permission>
    public async Task<OneOf<Machine, IHttpError>> GetMachineAsync(int machineId)
    {
        try
        {
            return await _client
                .Request("Machines", machineId)
                .GetJsonAsync<Machine>()
                .ConfigureAwait(false);
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Fetches a project by its number.
    /// </summary>
    /// <param name="number">Number of the project to fetch.</param>
    /// <returns><see langword="null"/> if no project exist for the specified <paramref name="number"/>.</returns>
    /// <exception cref="FlurlHttpTimeoutException">Operation timed out.</exception>
    /// <exception cref="ObjectDisposedException">Operation was cancelled, typically in response to dispose.</exception>
    /// <permission cref="Security.Permissions.ProjectsRead">Can read project info.</permission>
    public async Task<OneOf<Project?, IHttpError>> GetProjectAsync(string number)
    {
        try
        {
            ProjectCollection? response = await _client
                .Request("Projects")
                .SetQueryParam("projectNumber", number)
                .SetQueryParam("all", true)
                .GetJsonAsync<ProjectCollection>()
                .ConfigureAwait(false);

            // The lookup filters on projectNumber with all=true, and only the first match is
            // returned. An empty or null item list gives null, not an error, so "not found"
            // succeeds with null.
            return response?.Items?.FirstOrDefault();
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Fetches a sub-project by its number.
    /// </summary>
    /// <param name="number">Number of the project to fetch.</param>
    /// <returns><see langword="null"/> if no project exist for the specified <paramref name="number"/>.</returns>
    /// <exception cref="FlurlHttpTimeoutException">Operation timed out.</exception>
    /// <exception cref="ObjectDisposedException">Operation was cancelled, typically in response to dispose.</exception>
    /// <permission cref="Security.Permissions.SubProjectsRead">Can read sub-project info.</permission>
    public async Task<OneOf<SubProject?, IHttpError>> GetSubProjectAsync(string number)
    {
        try
        {
            SubProjectCollection? response = await _client
                .Request("SubProjects")
                .SetQueryParam("subProjectNumber", number)
                .SetQueryParam("all", true)
                .GetJsonAsync<SubProjectCollection>()
                .ConfigureAwait(false);

            // Same rule as the project lookup: the first sub-project matching the number, or null
            // when the list is empty or missing.
            return response?.Items?.FirstOrDefault();
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Gets user info for the current user.
    /// </summary>
    /// <returns>Information about the current user.</returns>
    /// <exception cref="FlurlHttpTimeoutException">Operation timed out.</exception>
    /// <exception cref="ObjectDisposedException">Operation was cancelled, typically in response to dispose.</exception>
    public async Task<OneOf<User, IHttpError>> GetCurrentUserAsync()
    {
        try
        {
            return await _client
                .Request("Users", "current")
                .GetJsonAsync<User>()
                .ConfigureAwait(false);
        }
        catch (FlurlHttpException ex)
        {
            return new FlurlHttpError(ex);
        }
    }

    /// <summary>
    /// Disposes resources used by this <see cref="SmartDokApi"/> instance.
    /// </summary>
    public void Dispose()
    {
        // https://github.com/tmenier/Flurl#disposing-iflurlclient-instances
        if (!_client.IsDisposed)
        {
            // The IsDisposed check makes repeated Dispose calls harmless.
            _client.Dispose();
        }
    }
}
