/*
 * Client contract for Ditio: creating, updating, listing and finding projects by number, creating
 * tasks and reports, and looking up users, resources and the current user. Each call returns the
 * result or an IHttpError through OneOf, so callers must handle both cases. CreateReportAsync
 * gives an array of reports for one request. Dispose is a plain member rather than IDisposable, so
 * a using statement cannot take this interface type.
 */
namespace Misazo.MeldeVan.Svc.Ditio
{
    using OneOf;
    using OneOf.Types;
    using System.Threading;
    using System.Threading.Tasks;
    using Misazo.MeldeVan.Http;
    using Misazo.MeldeVan.Svc.Configuration.Models;
    using Misazo.MeldeVan.Svc.Ditio.Models;

    public interface IDitioApi
    {
        Task<OneOf<Project, IHttpError>> CreateProjectAsync(Project project, CancellationToken cancellationToken = default);
        Task<OneOf<Project, IHttpError>> UpdateProjectAsync(Project project, CancellationToken cancellationToken = default);
        Task<OneOf<Project[], IHttpError>> GetProjectsAsync(CancellationToken cancellationToken = default);
        Task<OneOf<Project, IHttpError>> GetProjectByNumberAsync(string projectNumber, CancellationToken cancellationToken = default);
        /// <summary>
        /// Models.Task is qualified to keep it apart from System.Threading.Tasks.Task in the same
        /// signatures.
        /// </summary>
        Task<OneOf<Models.Task, IHttpError>> CreateTaskAsync(Models.Task task, CancellationToken cancellationToken = default);
        Task<OneOf<Report[], IHttpError>> CreateReportAsync(ReportRequest request, CancellationToken cancellationToken = default);
        Task<OneOf<User, IHttpError>> GetUserByEmployeeNumberAsync(string employeeNumber, CancellationToken cancellationToken = default);
        Task<OneOf<Resource, IHttpError>> GetResourceDetailsAsync(string resourceId, CancellationToken cancellationToken = default);
        Task<OneOf<CurrentUser, IHttpError>> GetCurrentUserAsync(CancellationToken cancellationToken = default);
        void Dispose();
    }
}
