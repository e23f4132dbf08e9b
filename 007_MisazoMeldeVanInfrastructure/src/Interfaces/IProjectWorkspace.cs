using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;

namespace Misazo.MeldeVan.Infrastructure.Interfaces;

/// <summary>
/// The tab of an open project in the main workspace; its own workspace holds the project's views.
/// </summary>
public interface IProjectWorkspace : IView
{
    Guid ProjectId { get; }

    IWorkspace Workspace { get; }
}
