/*
 * Finds the current user's tenant by fetching the whole tenant list from the account service and
 * picking the entry whose tenant identifier equals the user's. The request is ICacheable with a
 * constant key.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using MediatR;

using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;

namespace Misazo.MeldeVan.Application.Account.Query;

/// <summary>
/// Returns Azure Active Directory info about the current tenant.
/// </summary>
public class GetActiveDirectoryInfo : IRequest<ActiveDirectoryTenantInfo>, ICacheable
{
  /// <summary>
  /// The key does not include the user's tenant identifier, so it is the same for every user and
  /// tenant.
  /// </summary>
  public string Key => $"{nameof(GetActiveDirectoryInfo)}";
}

/// <summary>
/// <see cref="GetActiveDirectoryInfo"/> query handler.
/// </summary>
public class GetActiveDirectoryInfoHandler : IRequestHandler<GetActiveDirectoryInfo, ActiveDirectoryTenantInfo>
{
  private IAccount account;
  private IUser user;

  public GetActiveDirectoryInfoHandler(IAccount account, IUser user)
  {
    this.account = account;
    this.user = user;
  }

  /// <inheritdoc />
  public async Task<ActiveDirectoryTenantInfo> Handle(GetActiveDirectoryInfo request, CancellationToken cancel)
  {
    var tenants = await account.GetAccountTenantsAsync(cancel).ConfigureAwait(false);

    // First throws InvalidOperationException when no tenant matches the user's tenant identifier;
    // with duplicate matches, the earliest in list order is returned.
    return tenants.First(c => c.TenantId == user.TenantId);
  }
}
