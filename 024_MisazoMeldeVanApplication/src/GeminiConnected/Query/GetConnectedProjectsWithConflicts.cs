/*
 * Lists open, connected projects that have at least one sync record with a conflict set. Projects
 * are filtered in the database by two combined predicate expressions plus a conflict check, then
 * each match is projected to a small id, name and number record, so only those three columns are
 * read.
 */
using System.Collections.Generic;
using System.Threading;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query;

using Misazo.MeldeVan.Domain.Entities;

public record GetConnectedProjectsWithConflicts : IRequest<List<ProjectsWithConflict>>;

public class ProjectsWithConflict
{
  public Guid ProjectId { get; set; }

  public string? Name { get; set; }

  public string? Number { get; set; }
}

public class GetConnectedProjectsWithConflictsHandler : IRequestHandler<GetConnectedProjectsWithConflicts, List<ProjectsWithConflict>>
{
  private IApplicationDbContext _db;

  public GetConnectedProjectsWithConflictsHandler(IApplicationDbContext db)
  {
    _db = db;
  }

  public async Task<List<ProjectsWithConflict>> Handle(GetConnectedProjectsWithConflicts request, CancellationToken cancel)
  {
    // Both Where calls are translated to SQL, and the Any over sync records becomes a per-project
    // existence check.
    return await _db.Project
      .Where(PredicateBuilder.And(Project.IsGeminiConnectedExpr, Project.IsOpenExpr))
      .Where(c => c.ProjectSyncInfoProject.Any(e => e.Conflict != null))
      .Select(c => new ProjectsWithConflict
      {
        ProjectId = c.Id,
        Name = c.Name,
        Number = c.Number
      })
      .ToListAsync(cancel);
  }
}
