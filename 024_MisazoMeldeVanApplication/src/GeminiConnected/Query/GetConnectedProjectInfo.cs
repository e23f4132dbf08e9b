using System;
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query;

/// <summary>
/// Resolves the connection state of one project through the project resolver, not the database.
/// </summary>
public record GetConnectedProjectInfo(Guid ProjectId) : IRequest<ConnectedProjectInfo>;

public class ConnectedProjectInfo
{
  /// <summary>
  /// Gets a value indicating whether project is connected to GeminiConnected.
  /// </summary>
  public GeminiConnectedProjectStatus GeminiConnectedProjectStatus { get; init; }

  /// <summary>
  /// Gets a value containing the Guid identifying the Project in GeminiConnected.
  /// </summary>
  public Guid GeminiConnectedProjectId { get; init; }

  /// <summary>
  /// Gets a value indicating whether content is connected or not.
  /// </summary>
  public bool IsGeminiConnected => GeminiConnectedProjectStatus is GeminiConnectedProjectStatus.Synced or GeminiConnectedProjectStatus.OutOfSync;
}

public class GetConnectedProjectInfoHandler : IRequestHandler<GetConnectedProjectInfo, ConnectedProjectInfo>
{
  private IGeminiProjectResolver _geminiProjectResolver;

  public GetConnectedProjectInfoHandler(IGeminiProjectResolver geminiProjectResolver)
  {
    _geminiProjectResolver = geminiProjectResolver;
  }

  public async Task<ConnectedProjectInfo> Handle(GetConnectedProjectInfo request, CancellationToken cancel)
  {
    var result = await _geminiProjectResolver.ResolveAsync(request.ProjectId, cancel).ConfigureAwait(false);

    // Copies the resolver's status and external project id unchanged into a new result.
    return new ConnectedProjectInfo { GeminiConnectedProjectStatus = result.GeminiConnectedProjectStatus, GeminiConnectedProjectId = result.GeminiConnectedProjectId };
  }
}
