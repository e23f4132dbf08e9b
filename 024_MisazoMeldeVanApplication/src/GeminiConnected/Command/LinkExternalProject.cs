using MediatR;
using Misazo.MeldeVan.Application.GeminiConnected.Models;

namespace Misazo.MeldeVan.Application.GeminiConnected.Command;

/// <summary>
/// Command for linking a project to a project in external system.
/// </summary>
/// <param name="GeminiConnectedProjectId">The external project id.</param>
/// <param name="MeldeVanProjectId">MeldeVan project id.</param>
public record LinkExternalProject(Guid GeminiConnectedProjectId, Guid MeldeVanProjectId) : IRequest<ProjectLinkingResult>;
