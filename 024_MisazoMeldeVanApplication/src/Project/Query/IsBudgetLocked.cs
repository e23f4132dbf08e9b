/*
 * MediatR query and handler that read a single project's budget-lock flag, fetching only that
 * column from the database instead of loading the whole entity.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Project.Query;

public record IsBudgetLocked(
  Guid ProjectId
) : IRequest<bool>;

public class IsBudgetLockedHandler(
  IApplicationDbContext db
) : IRequestHandler<IsBudgetLocked, bool> {
  /// <summary>
  /// SingleAsync throws when no project has the id, so an unknown project surfaces as an error
  /// rather than false.
  /// </summary>
  public Task<bool> Handle(IsBudgetLocked request, CancellationToken cancel) =>
    db.Project
      .Where(c => c.Id == request.ProjectId)
      .Select(c => c.IsBudgetLocked)
      .SingleAsync(cancel);
}
