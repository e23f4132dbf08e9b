/*
 * Loads one project by id and lets the request choose which related data to bring along. The
 * customer, recent-open and user-project flags add eager loads to a single query, and the master
 * project is fetched afterwards by a second query on the link table.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Project.Query;
/// <summary>
/// Every flag defaults to false, so a bare request loads only the project row.
/// </summary>
public record GetProjectById(Guid ProjectId) : IRequest<Domain.Entities.Project> {
  public bool IncludeCustomer { get; init; }
  public bool IncludeProjectRecentOpen { get; init; }
  public bool IncludeUserProject { get; init; }
  public bool IncludeMasterProject { get; init; }
}
public class GetProjectByIdHandler : IRequestHandler<GetProjectById, Domain.Entities.Project> {
  private IApplicationDbContext db;
  public GetProjectByIdHandler(IApplicationDbContext db) {
    this.db = db;
  }

  public async Task<Domain.Entities.Project> Handle(GetProjectById request, CancellationToken cancel) {
    var q = db.Project.Where(p => p.Id == request.ProjectId);
    if(request.IncludeCustomer){
      q = q.Include(c => c.Customer);
    }
    if(request.IncludeProjectRecentOpen){
      q = q.Include(c => c.ProjectRecentOpen);
    }
    if(request.IncludeUserProject){
      q = q.Include(c => c.UserProject);
    }

    // SingleAsync throws for an unknown id, so the master-project lookup below only runs for a
    // project that exists.
    var result = await q.SingleAsync(cancel).ConfigureAwait(false);

    if(request.IncludeMasterProject){
      // Only one link is used even if several exist, and with no link MasterProject is set to
      // null.
      result.MasterProject = await db.LinkedProject.Where(p => p.SubprojectId == request.ProjectId).Select(p => p.MasterProject).FirstOrDefaultAsync().ConfigureAwait(false);
    }
    return result;
  }
}
