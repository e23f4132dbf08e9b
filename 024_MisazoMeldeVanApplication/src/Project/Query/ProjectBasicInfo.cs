/*
 * Holds the id, name, number and customer id read by GetProjectBasicInfoById.
 */
using System;

namespace Misazo.MeldeVan.Application.Project.Query;
public class ProjectBasicInfo {
  public Guid Id { get; init; }
  public string? Name { get; init; }
  public string? Number { get; init; }
  public Guid? CustomerId { get; init; }
}
