/*
 * A project id plus a workspace, with no permission; the two ShowMaster argument types derive from
 * it.
 */
using System;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class ProjectWorkspaceArgs
{
    public Guid ProjectId { get; set; }
    public IWorkspace Workspace { get; set; }
}
