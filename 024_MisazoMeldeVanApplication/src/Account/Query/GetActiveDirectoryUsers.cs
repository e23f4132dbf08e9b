/*
 * A parameterless MediatR query whose handler forwards to the injected account service and returns
 * its list of Active Directory users.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using MediatR;

using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;

namespace Misazo.MeldeVan.Application.Account.Query;

/// <summary>
/// Returns all users in Azure Active Directory.
/// </summary>
public record GetActiveDirectoryUsers : IRequest<IList<ActiveDirectoryUser>>;

/// <summary>
/// <see cref="GetActiveDirectoryUsers"/> query handler.
/// </summary>
public class GetActiveDirectoryUsersHandler : IRequestHandler<GetActiveDirectoryUsers, IList<ActiveDirectoryUser>>
{
  private IAccount account;

  public GetActiveDirectoryUsersHandler(IAccount account)
  {
    this.account = account;
  }

  /// <inheritdoc />
  public Task<IList<ActiveDirectoryUser>> Handle(GetActiveDirectoryUsers request, CancellationToken cancel)
  {
    // Unlike the two tenant queries, this request does not implement ICacheable, so it exposes no
    // cache key.
    return account.GetActiveDirectoryUsersAsync(cancel);
  }
}
