/*
 * Lists the users who hold the BudgetRight role for a project in a tenant, sorted by full name,
 * and flags at most one of them as project leader. The leader is the user whose FullName is most
 * similar to the project's free-text ProjectLeaderName under Sorensen-Dice similarity.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using model = Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Project.Query;

public record GetProjectUsers(Guid ProjectId, Guid TenantId) : IRequest<List<model.User>>;

public class GetProjectUsersHandler : IRequestHandler<GetProjectUsers, List<model.User>>
{
  private IApplicationDbContext db;
  private IRequestHandler<User.Query.GetUsersByPermission, List<model.User>> usersHandler;

  public GetProjectUsersHandler(IApplicationDbContext db, IRequestHandler<User.Query.GetUsersByPermission, List<model.User>> usersHandler)
  {
    this.db = db;
    this.usersHandler = usersHandler;
  }

  public async Task<List<model.User>> Handle(GetProjectUsers request, CancellationToken cancel)
  {
    // Sorensen-Dice similarity runs from 0 to 1, so a best match below 0.8 marks nobody as leader.
    var minSimilarity = 0.8;

    var leader = await db.Project.Where(p => p.Id == request.ProjectId).Select(p => p.ProjectLeaderName).SingleAsync(cancel).ConfigureAwait(false);

    var usersWithAccess = await usersHandler.Handle(new(request.TenantId, request.ProjectId, (long) model.Role.BudgetRight), cancel).ConfigureAwait(false);

    // When no user has access, MaxBy yields null, so m?.Similarity is null and the threshold test
    // below is false.
    if (!string.IsNullOrEmpty(leader))
    {
      var dice = new F23.StringSimilarity.SorensenDice();

      // Find the user with the closest similarity to the name of the project leader
      var m = usersWithAccess.Select(p => new
      {
        Similarity = dice.Similarity(leader, p.FullName),
        p = p
      })
      .MaxBy(p => p.Similarity);

      // Mark the user found as project leader if the similarity is larger than the 'leader threshold'
      if (m?.Similarity >= minSimilarity)
        m.p.IsProjectLeader = true;
    }
    // Sorting after the flag is set keeps it, because the same user objects are reordered.
    return usersWithAccess.OrderBy(p => p.FullName).ToList();
  }
}
