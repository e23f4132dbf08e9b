/*
 * MediatR query and handler that read only the project's status from the database and decide in
 * memory whether that status counts as open.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Project.Query;

public record IsProjectOpen(
  Guid ProjectId
) : IRequest<bool>;

public class IsProjectOpenHandler(
  IApplicationDbContext db
) : IRequestHandler<IsProjectOpen, bool> {
  public async Task<bool> Handle(IsProjectOpen request, CancellationToken cancel) {

    // SingleAsync throws if no project matches the id, so a missing project is an error rather
    // than a closed one.
    var status = await db.Project
      .Where(c => c.Id == request.ProjectId)
      .Select(c => c.ProjectStatus)
      .SingleAsync(cancel)
      .ConfigureAwait(false);

    // Four statuses count as open, including the export and reopened variants, and any other
    // ProjectStatus value yields false.
    return status is ProjectStatus.Open or ProjectStatus.Export
      or ProjectStatus.Reopened or ProjectStatus.ReopenedExport;
  }
}
