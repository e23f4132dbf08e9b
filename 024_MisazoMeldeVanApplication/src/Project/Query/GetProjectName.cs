/*
 * Returns the Name of one project, looked up by its id, through a MediatR request and handler
 * pair.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Project.Query;

public record GetProjectName(Guid ProjectId) : IRequest<string>;

public class GetProjectNameHandler : IRequestHandler<GetProjectName, string>
{
  private IApplicationDbContext db;

  public GetProjectNameHandler(IApplicationDbContext db) => this.db = db;

  public Task<string> Handle(GetProjectName request, CancellationToken cancel)
  {
    // SingleAsync throws when no project has this id, rather than returning null.
    return db.Project.Where(c => c.Id == request.ProjectId)
             .Select(c => c.Name)
             .SingleAsync(cancel);
  }

}
