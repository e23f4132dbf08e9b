/*
 * Collects the ids of open project workspaces that currently show a budget view, by scanning the
 * top-level smart parts and then each project workspace's own smart parts.
 */
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Infrastructure.Interfaces;

namespace Misazo.MeldeVan.Infrastructure.Services;

public class OpenProjectTracker : IOpenProjectTracker
{
    private IWorkspace _workspace;

    public OpenProjectTracker(IWorkspace workspace)
    {
        _workspace = workspace;
    }

    public List<Guid> GetOpenBudgets()
    {
        var projects = new List<Guid>();
        foreach (var part in _workspace.SmartParts)
        {
            if (part is IProjectWorkspace projectWorkspace)
            {
                // Matching is on the suffix of the full type name, so a type named BudgetView in
                // any namespace counts.
                if (projectWorkspace.Workspace.SmartParts.Any(c => c.GetType().ToString().EndsWith(".BudgetView")))
                {
                    projects.Add(projectWorkspace.ProjectId);
                }
            }
        }

        return projects;
    }
}
