/*
 * Base payload pairing a workspace, a project id and a user permission; thirteen Show argument
 * types here derive from it.
 */
using System;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class ProjectArgs
{
    public IWorkspace Workspace { get; set; }
    public Guid ProjectId { get; set; }
    public UserPermission UserPermission { get; set; }
}
