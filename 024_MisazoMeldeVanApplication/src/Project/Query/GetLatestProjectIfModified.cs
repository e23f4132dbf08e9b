/*
 * Returns a fresh copy of a project only when its stored row version differs from the caller's
 * copy; a null result means the row is unchanged or missing.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Project.Query;
public record GetLatestProjectIfModified(Domain.Entities.Project Project) : IRequest<Domain.Entities.Project>;
public class GetLatestProjectIfModifiedHandler : IRequestHandler<GetLatestProjectIfModified, Domain.Entities.Project> {
  private IApplicationDbContext db;

  public GetLatestProjectIfModifiedHandler(IApplicationDbContext db) {
    this.db = db;
  }

  /// <summary>
  /// Filtering on both Id and RowVersion lets the database do the change check, so nothing is
  /// loaded while the copy is current.
  /// </summary>
  public Task<Domain.Entities.Project> Handle(GetLatestProjectIfModified request, CancellationToken cancel)
     => db.Project.Where(p => p.Id == request.Project.Id && p.RowVersion != request.Project.RowVersion).FirstOrDefaultAsync();
}
