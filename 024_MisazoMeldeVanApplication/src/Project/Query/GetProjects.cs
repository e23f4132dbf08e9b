/*
 * Loads full Project entities that match a set of filters. GetProjects is a mutable request built
 * by chaining its With methods, and each of them sets a property and returns the same instance.
 * The handler turns the set properties into one predicate and queries either the injected context
 * or a fresh one from the request's factory. It can eager-load related entities, orders the
 * results by Number descending and, if asked, fills IsMaster and MasterProjectId from
 * LinkedProject rows in memory.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Expressions;
using model = Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Project.Query;

/// <summary>
/// Returns sorted list of all projects in possessions of this customer.
/// </summary>
public class GetProjects : IRequest<List<model.Project>>
{
  /// <summary>
  /// Defaults to true, so subprojects are returned unless WithSubprojects(false) is called.
  /// </summary>
  public bool IncludeSubprojects { get; set; } = true;
  public bool AddMasterProjectReference { get; init; }
  public Guid? UserId { get; set; }
  /// <summary>
  /// These lists are getter-only: WithStatuses and WithoutStatuses append to them, so repeated
  /// calls add statuses rather than replacing the earlier ones.
  /// </summary>
  public List<ProjectStatus> IncludeStatuses { get; } = [];
  public List<ProjectStatus> ExcludeStatuses { get; } = [];
  public bool IncludeMasterProjects { get; set; }
  public bool IncludeNavigationData { get; set; }
  public IApplicationDbContextFactory DbContextFactory { get; set; }
  public Guid? SubprojectsMasterProjectId { get; set; }

  public GetProjects WithUser(Guid userId)
  {
    UserId = userId;
    return this;
  }

  public GetProjects WithMasterProjects(bool value = true)
  {
    IncludeMasterProjects = value;
    return this;
  }

  /// <summary>
  /// Calling this without a masterProjectId resets any earlier one to null.
  /// </summary>
  public GetProjects WithSubprojects(bool value = true, Guid? masterProjectId = null)
  {
    IncludeSubprojects = value;
    SubprojectsMasterProjectId = masterProjectId;
    return this;
  }

  public GetProjects WithStatuses(params ProjectStatus[] statuses)
  {
    IncludeStatuses.AddRange(statuses);
    return this;
  }

  public GetProjects WithoutStatuses(params ProjectStatus[] statuses)
  {
    ExcludeStatuses.AddRange(statuses);
    return this;
  }

  /// <summary>
  /// If your only selecting parts of Project in the convert statement in Extensions.cs AddExtensions().
  /// </summary>
  public GetProjects WithNavigationData()
  {
    IncludeNavigationData = true;
    return this;
  }

  public GetProjects WithCustomDbContext(IApplicationDbContextFactory dbcf)
  {
    DbContextFactory = dbcf;
    return this;
  }
}

public class GetProjectsHandler : IRequestHandler<GetProjects, List<model.Project>>
{
  private IApplicationDbContext db;

  public GetProjectsHandler(IApplicationDbContext db) => this.db = db;

  public async Task<List<model.Project>> Handle(GetProjects request, CancellationToken cancel)
  {
    var predicate = Expressions.PredicateBuilder.True<model.Project>();
    if (request.UserId != null)
    {
      predicate = predicate.And(c => c.UserProject.Any(e => e.UserId == request.UserId.Value));
    }

    // Unless IncludeMasterProjects is set, projects with any LinkedProjectMasterProject row are
    // left out.
    if (!request.IncludeMasterProjects)
    {
      predicate = predicate.And(c => !c.LinkedProjectMasterProject.Any());
    }

    if (!request.IncludeSubprojects)
    {
      predicate = predicate.And(c => !c.LinkedProjectSubproject.Any());
    }
    else if (request.SubprojectsMasterProjectId != null)
    {
      // Example: with SubprojectsMasterProjectId = M, a project that is linked only as a
      // subproject of another master is dropped, while unlinked projects and subprojects of M
      // remain.
      predicate = predicate.And(c => !c.LinkedProjectSubproject.Any() ||
                                     c.LinkedProjectSubproject.Any(e => e.MasterProjectId == request.SubprojectsMasterProjectId.Value));
    }

    if (request.IncludeStatuses.Any())
    {
      predicate = predicate.And(c => request.IncludeStatuses.Contains(c.ProjectStatus));
    }

    if (request.ExcludeStatuses.Any())
    {
      predicate = predicate.And(c => !request.ExcludeStatuses.Contains(c.ProjectStatus));
    }

    // When a factory is set, this one context serves both the project query and the LinkedProject
    // load below.
    var db = request.DbContextFactory != null ? await request.DbContextFactory.CreateDbContextAsync(cancel).ConfigureAwait(false) : this.db;

    var query = db.Project.Where(predicate);

    if (request.IncludeNavigationData)
    {
      query = query.Include(p => p.Customer)
                   .Include(p => p.CustomerContactPerson)
                   .Include(p => p.UserProject)
                   .Include(p => p.ProjectRecentOpen);
    }

    var projects = await query.OrderByDescending(e => e.Number).ToListAsync(cancel).ConfigureAwait(false);

    if (request.AddMasterProjectReference)
    {
      // Reads all LinkedProject rows at once and matches them in memory. A project that is the
      // master of any link gets IsMaster, and the first link naming it as a subproject supplies
      // MasterProjectId, which is otherwise null.
      var links = await db.LinkedProject.ToListAsync(cancel).ConfigureAwait(false);
      foreach (var p in projects)
      {
        p.IsMaster = links.Any(qq => qq.MasterProjectId == p.Id);
        p.MasterProjectId = links.FirstOrDefault(q => q.SubprojectId == p.Id)?.MasterProjectId;
      }
    }
    return projects;
  }
}
