/*
 * Request carrying a user id, an optional project id and a flag for permissions on a project that
 * does not exist yet.
 */
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.User.Query;

/// <summary>
/// Get the accumulated user permissions for the specified project.
/// </summary>
public class GetUserPermission : IRequest<UserPermission>
{
    /// <summary>
    ///     Gets user permissions for given user and project
    /// </summary>
    public GetUserPermission(Guid userId, Guid? projectId = null)
    {
        UserId = userId;
        ProjectId = projectId;
    }

    /// <summary>
    ///     Gets user project permissions of new project
    /// </summary>
    public GetUserPermission(Guid userId, bool projectPermission) : this(userId)
    {
        // The bool constructor chains to the first with no project, so ProjectId is always null
        // whenever this flag is set.
        ProjectPermission = projectPermission;
    }

    public Guid UserId { get; }
    public Guid? ProjectId { get; }
    public bool ProjectPermission { get; }
}
