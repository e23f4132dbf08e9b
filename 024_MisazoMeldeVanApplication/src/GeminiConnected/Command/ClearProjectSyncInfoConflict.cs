using MediatR;

namespace Misazo.MeldeVan.Application.GeminiConnected.Command;

/// <summary>
/// Command to clear project sync conflicts from project.
/// </summary>
/// <param name="ProjectSyncInfoIds">Project sync ids to clear conflicts from.</param>
public record ClearProjectSyncInfoConflict(List<Guid> ProjectSyncInfoIds) : IRequest;
