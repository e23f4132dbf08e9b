/*
 * Declares a MediatR request for creating a user's project, whose result holds the new project, a
 * user-not-found case or a user-disabled case.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
// ReSharper disable InconsistentNaming

namespace Misazo.MeldeVan.WebApplication.Project.Command;

[OneOf.GenerateOneOf]
public partial class CreateProjectResult : OneOf.OneOfBase<Domain.Entities.Project, UserNotFound, UserDisabled>;

public record UserNotFound(Guid UserId);

public record UserDisabled(Guid UserId);

/// <summary>
/// Map is a callback that receives a Project instance.
/// </summary>
public record CreateProject(Guid UserId, Action<Domain.Entities.Project> Map) : IRequest<CreateProjectResult>;
