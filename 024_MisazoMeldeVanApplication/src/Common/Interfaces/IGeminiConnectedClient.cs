/*
 * Contract for calls to the GeminiConnected service. All calls except organization listing, which
 * takes the user, are scoped by an organization id; project-level calls also take a
 * GeminiConnected project id. The calls cover permission checks for creating and syncing projects,
 * project lists for the organization and the user, project details and partners, lookup of a
 * project id by number, which returns null when nothing is found, and fetching a post as a raw
 * string for the given measurement types. Every method accepts an optional cancellation token.
 */
using Misazo.MeldeVan.Application.Common.Models;

namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface IGeminiConnectedClient
{
    Task<bool> CanCreateProjectsAsync(Guid organizationId, CancellationToken cancellationToken = default);
    Task<GetOrganizationsResult> GetOrganizationsAsync(IUser user, CancellationToken cancellationToken = default);
    Task<bool> IsProjectSyncPermittedAsync(Guid organizationId, Guid geminiConnectedProjectId, CancellationToken cancellationToken = default);
    Task<IList<ProjectPartner>> GetProjectPartnersAsync(Guid organizationId, Guid geminiConnectedProjectId, CancellationToken cancellationToken = default);
    Task<IList<GeminiConnectedProjectInfo>> GetProjectsAsync(Guid organizationId, CancellationToken cancellationToken = default);
    Task<IList<GeminiConnectedProjectInfo>> GetUserProjectsAsync(Guid organizationId, CancellationToken cancellationToken = default);
    Task<GeminiConnectedProjectDetails> GetProjectDetailsAsync(Guid organizationId, Guid geminiConnectedProjectId, CancellationToken cancellationToken = default);
    Task<string> GetRawPostAsync(Guid organizationId, Guid geminiConnectedProjectId, Guid contractId, Guid postId, Domain.Enums.MeasurementType[] measurementTypes, CancellationToken cancellationToken = default);
    Task<Guid?> FindGeminiConnectedProjectByNumberAsync(Guid organizationId, string projectNumber, CancellationToken cancel = default);
}
