/*
 * Declares a project lookup request and its result rows, with optional filters for user, one
 * excluded project, excluded statuses and priority.
 */
using MediatR;
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Project.Query;
public record ProjectLookupItem(Guid Id, string Name, string Number, ProjectStatus Status);
public class GetProjectLookupItems : IRequest<List<ProjectLookupItem>> {
  public Guid? UserId { get; init; }
  public Guid? ExcludeId { get; init; }
  public ProjectStatus[]? ExcludeStatuses { get; init; }
  public bool PriorityOnly { get; init; }
}
