/*
 * A row of the project list: a Gemini-connected project, optionally matched to a MeldeVan project,
 * with flags that decide its icon, styling and allowed action.
 */
namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList.Models;

public class Project
{
    public Guid GeminiConnectedProjectId { get; init; }
    public Guid? MeldeVanProjectId { get; init; }

    public Guid Id => MeldeVanProjectId ?? GeminiConnectedProjectId;

    public string GeminiConnectedProjectName { get; init; }

    public string? MeldeVanProjectName { get; init; }

    public string? Number { get; init; }

    public bool Connected { get; init; }
    public bool IsUserProject { get; init; }

    /// <summary>
    /// True only for an unconnected user project that already has a MeldeVan match; for example,
    /// Connected false, IsUserProject true and MeldeVanProjectId null gives false.
    /// </summary>
    public bool Linkable => !Connected && IsUserProject && MeldeVanProjectId is not null;
}
