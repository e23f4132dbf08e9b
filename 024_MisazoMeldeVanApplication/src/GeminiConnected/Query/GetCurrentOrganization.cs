/*
 * Works out which external organization the current tenant is tied to and whether the app is
 * connected. It first fetches the user's organizations from the client and maps the HTTP status to
 * an initial status. Only when some organizations come back does it load the tenant through the
 * cache and match the tenant's organization id against that list. Authentication is checked
 * separately at the end and combined with the status into the returned metadata.
 */
using Autofac.Features.Indexed;
using LazyCache;
using MediatR;
using Misazo.MeldeVan.Application.Common.Enums;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.Tenant.Command;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query;

public record GetCurrentOrganization : IRequest<OrganizationMetadata>;

/// <summary>
/// Connected needs both an Active status and an authenticated app; for example, an Active but
/// unauthenticated result is not connected.
/// </summary>
public record OrganizationMetadata(Guid OrganizationId, string? OrganizationName, OrganizationStatus Status, bool IsAuthenticated)
{
  // either connected or not
  public bool Connected => Status == OrganizationStatus.Active && IsAuthenticated;
}

public class GetCurrentOrganizationHandler : IRequestHandler<GetCurrentOrganization, OrganizationMetadata>
{
  private readonly IIndex<Apps, IAuthenticationClient> _apps;
  private readonly IAppCache _cache;
  private readonly IUser _user;
  private readonly IGeminiConnectedClient _geminiConnectedClient;
  private readonly IRequestHandler<GetOrCreateTenant, ReadOnlyTenant> _tenantHandler;

  public GetCurrentOrganizationHandler(IIndex<Apps, IAuthenticationClient> apps, IAppCache cache, IUser user, IGeminiConnectedClient geminiConnectedClient, IRequestHandler<GetOrCreateTenant, ReadOnlyTenant> tenantHandler)
  {
    _apps = apps;
    _cache = cache;
    _user = user;
    _geminiConnectedClient = geminiConnectedClient;
    _tenantHandler = tenantHandler;
  }

  public async Task<OrganizationMetadata> Handle(GetCurrentOrganization request, CancellationToken cancel)
  {
    Guid? organizationId;
    OrganizationStatus status = OrganizationStatus.Unknown;
    organizationId = default;
    string? organizationName = default;

    var organizations = new List<Organization>();
    var orgResult = await _geminiConnectedClient.GetOrganizationsAsync(_user, cancel);
    // Any status code other than OK or Forbidden leaves the status Unknown, and the empty list
    // then skips the tenant lookup below.
    switch (orgResult.StatusCode)
    {
      case System.Net.HttpStatusCode.OK:
        if (orgResult.Organizations.Count == 0)
        {
          status = OrganizationStatus.NotRegistered;
        }
        else
        {
          organizations.AddRange(orgResult.Organizations);
        }

        break;

      case System.Net.HttpStatusCode.Forbidden:
        status = OrganizationStatus.SiteDisabled;
        break;
    }

    if (organizations.Count > 0)
    {
      // The tenant is cached under the request's key, so the tenant handler runs only when no
      // entry exists yet.
      var tenant = await _cache
        .GetOrAddAsync(
          new GetOrCreateTenant().Key,
          () => _tenantHandler.Handle(new(), cancel)
        ).ConfigureAwait(false);
      organizationId = tenant.OrganizationId;

      if (organizationId.HasValue)
      {
        // If OrganizationId is known we can fetch its name.
        var organization = organizations.FirstOrDefault(c => c.OrganizationId == organizationId.Value);
        if (organization is null)
        {
          status = OrganizationStatus.NotFound;
        }
        else
        {
          status = organization.IsEnabled ? OrganizationStatus.Active : OrganizationStatus.Disabled;
          organizationName = organization.Name;
        }
      }
      else
      {
        // This condition is not opposite of the previous one.
        // Null for GetOrganizationId means that organization is not selected.
        status = OrganizationStatus.NotSelected;
      }
    }

    // Authentication is checked on every call, independent of the organization status worked out
    // above.
    var connected = await _apps[Apps.GeminiConnected]
      .IsAuthenticatedAsync()
      .ConfigureAwait(false);

    // When no organization was fetched or none is selected, the id falls back to Guid.Empty.
    return new OrganizationMetadata(organizationId ?? default, organizationName, status, connected);
  }
}
