/*
 * Declares the asynchronous client contract for a projects service. Every call is scoped by an
 * organization id, and deeper calls add project, contract and post ids in that order. Each method
 * returns a task of OneOf holding either the result or an IHttpError, so callers handle a failed
 * request by matching on the union rather than on a null result. Many lookups come as a pair of
 * overloads, one of which also takes an array of status values to narrow the results. Every method
 * accepts an optional cancellation token.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Flurl.Http;
using OneOf;
using OneOf.Types;
using Misazo.MeldeVan.Connected.Projects.Models;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;
using Misazo.MeldeVan.Http;

namespace Misazo.MeldeVan.Connected.Projects
{
    public interface IProjectsApi
    {
        /// <summary>
        /// Fetches the document at the given uri within the organization and returns it as an
        /// IFileResponse, not as a parsed model.
        /// </summary>
        public Task<OneOf<IFileResponse, IHttpError>> GetDocumentAsync(Guid organizationId, Uri uri, CancellationToken cancellationToken = default);

        /// <summary>
        /// Create and update both send a whole Project and return a Project on success, so the
        /// caller gets an object back rather than only a status.
        /// </summary>
        public Task<OneOf<Project, IHttpError>> CreateProjectAsync(Guid organizationId, Project project, CancellationToken cancellationToken = default);

        public Task<OneOf<Project, IHttpError>> UpdateProjectAsync(Guid organizationId, Project project, CancellationToken cancellationToken = default);

        public Task<OneOf<ProjectMeta[], IHttpError>> GetProjectsMetaAsync(Guid organizationId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Same listing as the overload above, with an added ProjectStatus array to filter the
        /// projects by status.
        /// </summary>
        public Task<OneOf<ProjectMeta[], IHttpError>> GetProjectsMetaAsync(Guid organizationId, ProjectStatus[] statuses, CancellationToken cancellationToken = default);

        /// <summary>
        /// The user-scoped pair has the same shape as GetProjectsMetaAsync: one overload without a
        /// status filter and one with it.
        /// </summary>
        public Task<OneOf<ProjectMeta[], IHttpError>> GetUserProjectsMetaAsync(Guid organizationId, CancellationToken cancellationToken = default);

        public Task<OneOf<ProjectMeta[], IHttpError>> GetUserProjectsMetaAsync(Guid organizationId, ProjectStatus[] statuses, CancellationToken cancellationToken = default);

        public Task<OneOf<Project, IHttpError>> GetProjectAsync(Guid organizationId, Guid projectId, CancellationToken cancellationToken = default);

        /// <summary>
        /// modifiedAfter is the cutoff for the changes being asked for. The result is
        /// ModifiedProject records rather than full Project objects.
        /// </summary>
        public Task<OneOf<ModifiedProject[], IHttpError>> GetModifiedProjectsAsync(
            Guid organizationId,
            DateTime modifiedAfter,
            CancellationToken cancellationToken = default
        );

        public Task<OneOf<ModifiedProject[], IHttpError>> GetModifiedProjectsAsync(
            Guid organizationId,
            DateTime modifiedAfter,
            ProjectStatus[] statuses,
            CancellationToken cancellationToken = default
        );

        /// <summary>
        /// Status changes return OneOf.Types.Success, a marker with no payload, instead of the
        /// updated object.
        /// </summary>
        public Task<OneOf<Success, IHttpError>> UpdateProjectStatusAsync(Guid organizationId, Guid projectId, ProjectStatus status, CancellationToken cancellationToken = default);

        public Task<OneOf<Contract, IHttpError>> CreateContractAsync(Guid organizationId, Guid projectId, Contract contract, CancellationToken cancellationToken = default);

        public Task<OneOf<Contract, IHttpError>> UpdateContractAsync(Guid organizationId, Guid projectId, Contract contract, CancellationToken cancellationToken = default);

        public Task<OneOf<Contract, IHttpError>> GetContractAsync(Guid organizationId, Guid projectId, Guid contractId, CancellationToken cancellationToken = default);

        public Task<OneOf<ContractMeta[], IHttpError>> GetContractsMetaAsync(Guid organizationId, Guid projectId, CancellationToken cancellationToken = default);

        public Task<OneOf<ContractMeta[], IHttpError>> GetContractsMetaAsync(Guid organizationId, Guid projectId, ContractStatus[] statuses, CancellationToken cancellationToken = default);

        /// <summary>
        /// measurementTypes is passed along with the full chain of ids. GetRawPostAsync below takes
        /// the same arguments but returns the response as an unparsed string.
        /// </summary>
        public Task<OneOf<Post, IHttpError>> GetPostAsync(Guid organizationId, Guid projectId, Guid contractId, Guid postId, MeasurementType[] measurementTypes, CancellationToken cancellationToken = default);

        public Task<OneOf<string, IHttpError>> GetRawPostAsync(Guid organizationId, Guid projectId, Guid contractId, Guid postId, MeasurementType[] measurementTypes, CancellationToken cancellationToken = default);

        public Task<OneOf<Post, IHttpError>> CreatePostAsync(Guid organizationId, Guid projectId, Guid contractId, Post post, CancellationToken cancellationToken = default);

        public Task<OneOf<Post, IHttpError>> UpdatePostAsync(Guid organizationId, Guid projectId, Guid contractId, Post post, CancellationToken cancellationToken = default);

        public Task<OneOf<ModifiedPost[], IHttpError>> GetModifiedPostsAsync(
            Guid organizationId,
            Guid projectId,
            DateTime modifiedAfter,
            CancellationToken cancellationToken = default
        );

        public Task<OneOf<Success, IHttpError>> UpdatePostStatusAsync(Guid organizationId, Guid projectId, Guid contractId, Guid postId, PostStatus status, CancellationToken cancellationToken = default);

        /// <summary>
        /// projectId defaults to null, so roles and permissions can be requested without naming a
        /// project.
        /// </summary>
        public Task<OneOf<Role[], IHttpError>> GetUserRolesAsync(Guid organizationId, Guid? projectId = null, CancellationToken cancellationToken = default);

        public Task<OneOf<Permission[], IHttpError>> GetUserPermissionsAsync(Guid organizationId, Guid? projectId = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Partners of one project come back as TenantRelation records.
        /// </summary>
        public Task<OneOf<TenantRelation[], IHttpError>> GetPartnersAsync(Guid organizationId, Guid projectId, CancellationToken cancellationToken = default);
    }
}
