/*
 * Returns the Number of one project as a string, looked up by its id, through a MediatR request
 * and handler pair.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Project.Query;

public record GetProjectNumber(Guid ProjectId) : IRequest<string>;

public class GetProjectNumberHandler : IRequestHandler<GetProjectNumber, string>
{
  private IApplicationDbContext db;

  public GetProjectNumberHandler(IApplicationDbContext db) => this.db = db;

  public Task<string> Handle(GetProjectNumber request, CancellationToken cancel)
  {
    // SingleAsync throws when the id matches no project.
    return db.Project.Where(c => c.Id == request.ProjectId)
             .Select(c => c.Number)
             .SingleAsync(cancel);
  }
}
