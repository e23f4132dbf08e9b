/*
 * Asks the injected account service for the tenant list through MediatR, passing the cancellation
 * token along; the request also carries a cache key through ICacheable.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using MediatR;

using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;

namespace Misazo.MeldeVan.Application.Account.Query;

/// <summary>
/// Returns all tenants in Azure Active Directory.
/// </summary>
public class GetAccountTenants : IRequest<IList<ActiveDirectoryTenantInfo>>, ICacheable
{
  /// <summary>
  /// The key is the constant class name, so every instance of this parameterless request has the
  /// same key.
  /// </summary>
  public string Key => $"{nameof(GetAccountTenants)}";
}

/// <summary>
/// <see cref="GetAccountTenants"/> query handler.
/// </summary>
public class GetAccountTenantsHandler : IRequestHandler<GetAccountTenants, IList<ActiveDirectoryTenantInfo>>
{
  private IAccount account;

  public GetAccountTenantsHandler(IAccount account)
  {
    this.account = account;
  }

  /// <inheritdoc />
  public Task<IList<ActiveDirectoryTenantInfo>> Handle(GetAccountTenants request, CancellationToken cancel)
  {
    // The service's task is returned unawaited, so the handler adds no processing or error
    // handling of its own.
    return account.GetAccountTenantsAsync(cancel);
  }
}
