/*
 * MediatR query and handler that check whether any project other than ProjectId already carries
 * the given Number.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Project.Query;

public record IsProjectNumberInUse(
  Guid ProjectId,
  string Number
) : IRequest<bool>;

public class IsProjectNumberInUseHandler(
  IApplicationDbContext db
) : IRequestHandler<IsProjectNumberInUse, bool> {
  /// <summary>
  /// Leaving out the project's own id lets it keep its current number: if project A holds number
  /// 100 and asks about 100, the result is false unless another project also holds 100.
  /// </summary>
  public Task<bool> Handle(IsProjectNumberInUse request, CancellationToken cancel) =>
    db.Project
      .AnyAsync(c => c.Id != request.ProjectId && c.Number == request.Number, cancel);
}
