/*
 * Builds lookup items for projects that have no LinkedProjectMasterProject rows. Handle starts
 * from an always-true predicate and ANDs in one condition for each filter set on the request. The
 * database then filters, orders by Number descending and projects each row into a
 * ProjectLookupItem, so no full entity is loaded.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Expressions;
using model = Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Project.Query;

public class GetProjectLookupItemsHandler : IRequestHandler<GetProjectLookupItems, List<ProjectLookupItem>>
{
  private IApplicationDbContext db;

  public GetProjectLookupItemsHandler(IApplicationDbContext db) => this.db = db;

  public Task<List<ProjectLookupItem>> Handle(GetProjectLookupItems request, CancellationToken cancel)
  {
    var predicate = Expressions.PredicateBuilder.True<model.Project>();
    predicate = predicate.And(c => !c.LinkedProjectMasterProject.Any());

    if (request.ExcludeId != null)
    {
      predicate = predicate.And(p => p.Id != request.ExcludeId.Value);
    }

    if (request.UserId != null)
    {
      predicate = predicate.And(c => c.UserProject.Any(e => e.UserId == request.UserId.Value));
    }

    // When ExcludeStatuses is null, the lifted comparison is null rather than true, so a null
    // array and an empty array both skip this filter.
    if (request.ExcludeStatuses?.Length > 0)
    {
      predicate = predicate.And(c => !request.ExcludeStatuses.Contains(c.ProjectStatus));
    }

    if (request.PriorityOnly)
    {
      predicate = predicate.And(c => c.ProjectPriority);
    }

    return db.Project.Where(predicate)
         .OrderByDescending(e => e.Number)
         .Select(c => new ProjectLookupItem(c.Id, c.Name, c.Number, c.ProjectStatus))
         .ToListAsync(cancel);
  }

}
