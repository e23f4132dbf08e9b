/*
 * Adapts a remote projects service and a tenant service to the application's
 * IGeminiConnectedClient, turning the service models into application models. Each public method
 * makes its API call and then uses Match on the result: success values are mapped, and error
 * results become false, empty lists, a default object, "{}" or null instead of being passed on.
 * Organization and partner lookups go through IAppCache under keys built from their inputs, while
 * the other lookups call the API every time. Project details chain three kinds of call: the
 * project, its contract ids, and then contracts one at a time.
 */
using LazyCache;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Connected.Projects;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Infrastructure.Connected;

public class GeminiConnectedClient : IGeminiConnectedClient
{
    public GeminiConnectedClient(IProjectsApi projectsApi, ITenantApi tenantApi, IAppCache cache, IJsonSerializer jsonSerializer)
    {
        _projectsApi = projectsApi;
        _tenantApi = tenantApi;
        _cache = cache;
        _jsonSerializer = jsonSerializer;
    }

    /// <summary>
    /// An error result returns false, so a failed permission lookup looks the same to callers as a
    /// user without CreateProjects.
    /// </summary>
    public async Task<bool> CanCreateProjectsAsync(Guid organizationId, CancellationToken cancellationToken = default)
    {
        var result = await _projectsApi.GetUserPermissionsAsync(organizationId, cancellationToken: cancellationToken).ConfigureAwait(false);

        return result.Match(
            permissions => permissions.Contains(Permission.CreateProjects),
            _ => false);
    }

    public Task<GetOrganizationsResult> GetOrganizationsAsync(IUser user, CancellationToken cancellationToken = default)
    {
        // The key combines username and tenant id, so each user and tenant pair gets its own
        // entry. The error branch also returns normally, so a failure result with its non-OK
        // status is stored under this key just as a success would be.
        string key = $"GetOrganizations_{user.Username}_{user.TenantId}";

        return _cache.GetOrAddAsync(key,
            async () =>
            {
                var tenantsResult = await _tenantApi.GetTenantsAsync(user.Username, user.TenantId, cancellationToken).ConfigureAwait(false);

                return tenantsResult.Match(
                    tenants =>
                    {
                        var organizations = new List<Organization>();

                        foreach (var tenant in tenants)
                        {
                            // Tenants whose OrganizationId does not parse as a GUID are skipped,
                            // and the result still reports OK. For example, three tenants with one
                            // id "abc" yield two organizations.
                            if (Guid.TryParse(tenant.OrganizationId, out Guid organizationId))
                            {
                                organizations.Add(new Organization
                                {
                                    OrganizationId = organizationId,
                                    Name = tenant.DisplayName,
                                    IsEnabled = tenant.IsEnabled
                                });
                            }
                        }

                        return new GetOrganizationsResult
                        {
                            Organizations = organizations,
                            StatusCode = System.Net.HttpStatusCode.OK
                        };
                    },
                    error => new GetOrganizationsResult
                    {
                        Organizations = new List<Organization>(),
                        StatusCode = error.StatusCode
                    });
            });
    }

    public async Task<bool> IsProjectSyncPermittedAsync(Guid organizationId, Guid geminiConnectedProjectId, CancellationToken cancellationToken = default)
    {
        var rolesResult = await _projectsApi.GetUserRolesAsync(organizationId, geminiConnectedProjectId, cancellationToken).ConfigureAwait(false);

        // Holding any one of the three AdminRoles is enough to permit sync. An error result counts
        // as not permitted.
        return rolesResult.Match(
            roles => AdminRoles.Intersect(roles).Any(),
            _ => false);
    }

    /// <summary>
    /// Roles that allow project sync, checked by IsProjectSyncPermittedAsync through Intersect.
    /// </summary>
    private static readonly Role[] AdminRoles = { Role.ProjectsOwner, Role.Customer, Role.OrganizationAdministrator };

    public Task<IList<ProjectPartner>> GetProjectPartnersAsync(Guid organizationId, Guid geminiConnectedProjectId, CancellationToken cancellationToken = default)
    {
        // The key has no user part, so the partner list cached for a project is returned to every
        // caller that asks with the same organization and project ids.
        string key = $"GetProjectPartners_{organizationId}_{geminiConnectedProjectId}";

        return _cache.GetOrAddAsync(key,
            async () =>
            {
                var partnersResult = await _projectsApi.GetPartnersAsync(organizationId, geminiConnectedProjectId, cancellationToken).ConfigureAwait(false);

                // TenantId becomes null when ProviderSpecificTenantId is not a GUID. ContactPerson
                // and Email are null when ContactUser is null. An error yields an empty list, and
                // that empty list is also cached.
                return partnersResult.Match<IList<ProjectPartner>>(
                    partners => partners.Select(c => new ProjectPartner
                        {
                            TenantId = Guid.TryParse(c.ProviderSpecificTenantId, out Guid tenantId)
                                ? tenantId
                                : null,
                            TenantName = c.TenantName,
                            ContactPerson = c.ContactUser?.DisplayName,
                            Email = c.ContactUser?.Email
                        })
                        .ToList(),
                    _ => new List<ProjectPartner>());
            });
    }

    public async Task<IList<GeminiConnectedProjectInfo>> GetProjectsAsync(Guid organizationId, CancellationToken cancellationToken = default)
    {
        // Lists the organization's projects through GetProjectsMetaAsync. An error gives an empty
        // list, and projects with unparseable ids keep Guid.Empty, as set by ConvertProjectMeta.
        var result = await _projectsApi.GetProjectsMetaAsync(organizationId, cancellationToken).ConfigureAwait(false);
        return result.Match(
            projects => projects.Select(ConvertProjectMeta).ToList(),
            _ => new List<GeminiConnectedProjectInfo>());
    }

    public async Task<IList<GeminiConnectedProjectInfo>> GetUserProjectsAsync(Guid organizationId, CancellationToken cancellationToken = default)
    {
        // Same conversion as GetProjectsAsync, but the source is GetUserProjectsMetaAsync.
        var result = await _projectsApi.GetUserProjectsMetaAsync(organizationId, cancellationToken).ConfigureAwait(false);
        return result.Match(
            projects => projects.Select(ConvertProjectMeta).ToList(),
            _ => new List<GeminiConnectedProjectInfo>());
    }

    public async Task<GeminiConnectedProjectDetails> GetProjectDetailsAsync(Guid organizationId, Guid geminiConnectedProjectId, CancellationToken cancellationToken = default)
    {
        var result = await _projectsApi.GetProjectAsync(organizationId, geminiConnectedProjectId, cancellationToken).ConfigureAwait(false);
        // Both branches produce a Task, so the chosen one is awaited here. An error gives a
        // GeminiConnectedProjectDetails with default values and makes no contract calls.
        return await result.Match(
            async project =>
            {
                var convertedProject = ConvertProject(project);
                // Contracts are checked one after another, and the loop stops at the first one
                // that has posts. With contracts A, B and C where B has posts, A and B are fetched
                // and C never is. With no contract ids, HasPosts keeps the default that
                // ConvertProject leaves.
                foreach (var contractId in await GetContractIdsAsync(organizationId, geminiConnectedProjectId, cancellationToken).ConfigureAwait(false))
                {
                    convertedProject.HasPosts = await HasPostsAsync(organizationId, geminiConnectedProjectId, contractId, cancellationToken).ConfigureAwait(false);

                    if (convertedProject.HasPosts)
                    {
                        break;
                    }
                }

                return convertedProject;
            },
            _ => Task.FromResult(new GeminiConnectedProjectDetails())).ConfigureAwait(false);
    }

    private async Task<Guid[]> GetContractIdsAsync(Guid organizationId, Guid geminiConnectedProjectId, CancellationToken cancellationToken = default)
    {
        var result = await _projectsApi.GetContractsMetaAsync(organizationId, geminiConnectedProjectId, cancellationToken).ConfigureAwait(false);
        // Ids that are not GUIDs are filtered out before construction, so new Guid never sees
        // them. An error gives an empty array, which leaves the caller's loop with nothing to do.
        return result.Match(
            contracts => contracts.Where(c => Guid.TryParse(c.Id, out var _)).Select(c => new Guid(c.Id)).ToArray(),
            _ => Array.Empty<Guid>());
    }

    private async Task<bool> HasPostsAsync(Guid organizationId, Guid geminiConnectedProjectId, Guid contractId, CancellationToken cancellationToken = default)
    {
        var result = await _projectsApi.GetContractAsync(organizationId, geminiConnectedProjectId, contractId, cancellationToken).ConfigureAwait(false);
        // A contract has posts when its PostNumberPlan exists and has at least one part code or
        // part. A missing plan or an error result counts as no posts.
        return result.Match(
            contract => contract.PostNumberPlan != null && (contract.PostNumberPlan.PartCodes.Count != 0 || contract.PostNumberPlan.Parts.Count != 0),
            _ => false);
    }

    public async Task<string> GetRawPostAsync(Guid organizationId, Guid geminiConnectedProjectId, Guid contractId, Guid postId,
        Domain.Enums.MeasurementType[] measurementTypes, CancellationToken cancellationToken = default)
    {
        // Maps each domain measurement type to the API enum value of the same name. Any other
        // value throws ArgumentOutOfRangeException before the API is called. An empty input array
        // passes through as an empty array.
        Misazo.MeldeVan.Connected.Projects.Models.Enums.MeasurementType[] mt = measurementTypes
            .Select(c => c switch
            {
                Domain.Enums.MeasurementType.DailyValue => Misazo.MeldeVan.Connected.Projects.Models.Enums.MeasurementType.DailyValue,
                Domain.Enums.MeasurementType.MinMaxWithTimeStamp => Misazo.MeldeVan.Connected.Projects.Models.Enums.MeasurementType.MinMaxWithTimeStamp,
                Domain.Enums.MeasurementType.AccumulatedValue => Misazo.MeldeVan.Connected.Projects.Models.Enums.MeasurementType.AccumulatedValue,
                var _ => throw new ArgumentOutOfRangeException(nameof(c), c, null)
            })
            .ToArray();
        var result = await _projectsApi.GetRawPostAsync(organizationId, geminiConnectedProjectId, contractId, postId, mt,
            cancellationToken).ConfigureAwait(false);
        // An error result comes back as the JSON text "{}", the same as an empty object.
        return result.Match(
            json => json,
            _ => "{}");
    }

    public async Task<Guid?> FindGeminiConnectedProjectByNumberAsync(Guid organizationId, string projectNumber, CancellationToken cancel = default)
    {
        // A null or empty number returns null without calling the API.
        if (string.IsNullOrEmpty(projectNumber))
        {
            return null;
        }
        var result = await _projectsApi.GetProjectsMetaAsync(organizationId, cancel).ConfigureAwait(false);
        // Uses the first project whose ProjectNumber is exactly equal (ordinal, case-sensitive).
        // If that project's Id is not a GUID, the result is null even when a later project has the
        // same number.
        return result.Match<Guid?>(
            projects => projects.FirstOrDefault(c => c.ProjectNumber == projectNumber) is { } project &&
                        Guid.TryParse(project.Id, out Guid value)
                ? value
                : null,
            _ => null);
    }

    /// <summary>
    /// An unparseable Id becomes Guid.Empty, and GeoJsonBoundary is kept as its ToString text or
    /// null.
    /// </summary>
    private static GeminiConnectedProjectInfo ConvertProjectMeta(Misazo.MeldeVan.Connected.Projects.Models.ProjectMeta project)
    {
        return new GeminiConnectedProjectInfo
        {
            GeminiConnectedProjectId = Guid.TryParse(project.Id, out Guid geminiConnectedProjectId) ? geminiConnectedProjectId : Guid.Empty,
            Name = project.Name,
            Number = project.ProjectNumber,
            Customer = project.CustomerName,
            GeoJsonBoundary = project.GeoJsonBoundary?.ToString(),
            ContractType = TypeConverter.ConvertStandard(project.Standard),
            TenantRoleInProject = TypeConverter.ConvertTenantRole(project.TenantRoleInProject)
        };
    }

    /// <summary>
    /// Instance method because AsJson captures _jsonSerializer and the API project. Serialization
    /// runs only when AsJson is invoked, and again on each call, so the details object keeps a
    /// reference to the source model.
    /// </summary>
    private GeminiConnectedProjectDetails ConvertProject(Misazo.MeldeVan.Connected.Projects.Models.Project project)
    {
        return new GeminiConnectedProjectDetails
        {
            GeminiConnectedProjectId = Guid.TryParse(project.Id, out Guid geminiConnectedProjectId) ? geminiConnectedProjectId : Guid.Empty,
            Name = project.Name,
            Number = project.ProjectNumber,
            Customer = project.CustomerName,
            GeoJsonBoundary = project.GeoJsonBoundary?.ToString(),
            ContractType = TypeConverter.ConvertStandard(project.Standard),
            TenantRoleInProject = TypeConverter.ConvertTenantRole(project.TenantRoleInProject),
            AsJson = () => _jsonSerializer.Serialize(project)
        };
    }

    /// <summary>
    /// Assigned once in the constructor and shared by all calls; only the two cached lookups go
    /// through _cache.
    /// </summary>
    private readonly IProjectsApi _projectsApi;
    private readonly ITenantApi _tenantApi;
    private readonly IAppCache _cache;
    private readonly IJsonSerializer _jsonSerializer;
}
