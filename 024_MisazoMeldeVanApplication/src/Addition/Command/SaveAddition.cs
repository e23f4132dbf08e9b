using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

using MediatR;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Addition.Models;

namespace Misazo.MeldeVan.Application.Addition.Command;

/// <summary>
/// Creates or updates a contract <see cref="Domain.Entities.Addition"/> entity.
/// </summary>
/// <param name="Addition">An addition to create or update.</param>
public record SaveAddition(
  Domain.Entities.Addition Addition
) : IRequest;

/// <summary>
/// <see cref="SaveAddition"/> command handler.
/// </summary>
/// <param name="db">DbContext interface injected by the DI container upon handler construction.</param>
/// <param name="user">User.</param>
public class SaveAdditionHandler(IApplicationDbContext db, IUser user) : IRequestHandler<SaveAddition>
{
  private IApplicationDbContext dbContext = db;
  private IUser userIdentity = user;

  /// <inheritdoc />
  public Task Handle(SaveAddition request, CancellationToken cancel)
  {
    // The audit fields are overwritten from the injected user on every save, so any values the
    // caller set on the entity are discarded.
    request.Addition.ModifiedByUserId = userIdentity.Id;
    request.Addition.ModifiedBy = userIdentity.FullName;

    // Track decides between insert and update for the entity; the handler itself never checks
    // whether the addition already exists.
    dbContext.Track(request.Addition);

    return dbContext.SaveChangesAsync(cancel);
  }
}
