/*
 * Resolves a project id to a ConnectedProject asynchronously, with optional cancellation.
 */
using Misazo.MeldeVan.Application.Common.Models;

namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface IGeminiProjectResolver
{
    Task<ConnectedProject> ResolveAsync(Guid projectId, CancellationToken ct = default);
}
