/*
 * Defines the start page view. Every property is write-only, so recent projects, conflicts, the
 * portal URL, the company, feature flags and user names flow only from presenter to view.
 * SetOrganization passes organization metadata together with the isProjectCreator flag.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.StartPage;


/// <summary>
/// Interface for a view. 
/// </summary>
public interface IStartPageView : IViewWithCommand<IStartPageViewCommand>
{
    List<ProjectRecentOpen> RecentProjects { set; }
    List<ProjectsWithConflict> Conflicts { set; }
    string GeminiConnectedPortalUrl { set; }
    Company Company { set; }
    bool GeminiProjectsEnabled { set; }
    bool IsHomeTenant { set; }
    bool ServiceWarning { set; }
    string FullName { set; }
    string Username { set; }

    void SetOrganization(OrganizationMetadata organization, bool isProjectCreator);
}
