using MediatR;
using Misazo.MeldeVan.Application.GeminiConnected.Models;

namespace Misazo.MeldeVan.Application.GeminiConnected.Command;

/// <summary>
/// Command for downloading an external project.
/// </summary>
/// <param name="GeminiConnectedProjectId">Gemini Connected project id (uuid).</param>
public record DownloadExternalProject(Guid GeminiConnectedProjectId) : IRequest<DownloadProjectResult>;
