/*
 * MediatR request to copy the project SourceProjectId, with the given options, under Name; it is
 * answered with a Guid.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.Project.Command;

public record CopyProject(
  Guid SourceProjectId,
  CopyProjectOption Options,
  string Name
) : IRequest<Guid>;
