/*
 * Defines a request for a project's resources, optionally for one addition, answered with two
 * lists: Resources and Subesources.
 */
using Misazo.MeldeVan.Abstractions.Data;
using MediatR;
using Misazo.MeldeVan.Application.Budget.Models;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetProjectResources(Guid ProjectId, Guid? AdditionId) : IRequest<GetProjectResourcesResult>;

public record GetProjectResourcesResult(List<ProjectResource> Resources, List<ProjectResource> Subesources);
