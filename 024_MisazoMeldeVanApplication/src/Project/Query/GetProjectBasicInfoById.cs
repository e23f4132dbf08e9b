/*
 * Reads a small projection of one project (id, name, number and customer id) by its id, so the
 * full entity and its relations are never materialised.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Project.Query;
public record GetProjectBasicInfoById(Guid ProjectId) : IRequest<ProjectBasicInfo>;
public class GetProjectBasicInfoByIdHandler : IRequestHandler<GetProjectBasicInfoById, ProjectBasicInfo> {
  private IApplicationDbContext db;
  public GetProjectBasicInfoByIdHandler(IApplicationDbContext db) {
    this.db = db;
  }

  /// <summary>
  /// SingleAsync throws when no project has the id, so callers get an exception rather than a null
  /// result.
  /// </summary>
  public Task<ProjectBasicInfo> Handle(GetProjectBasicInfoById request, CancellationToken cancel)
    => db.Project.Where(c => c.Id == request.ProjectId).Select(c => new ProjectBasicInfo {
      Id = c.Id,
      Name = c.Name,
      Number = c.Number,
      CustomerId = c.CustomerId,
    }).SingleAsync(cancel);
}
