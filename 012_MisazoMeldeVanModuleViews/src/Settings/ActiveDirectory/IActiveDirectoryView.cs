/*
 * Settings view for tenants, environments and organizations: lists are settable, entries are
 * selected by Guid, and editors are enabled on request. Unlike the other views shown, it extends
 * only IViewWithCommand, not IView.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Infrastructure.App;
using Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory.Models;

namespace Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory;

public interface IActiveDirectoryView : IViewWithCommand<IActiveDirectoryViewCommand>
{
    List<Tenant> Tenants { get; set; }
    List<ListItem> Environments { get; set; }
    IList<Organization> Organizations { get; set; }
    void SelectTenant(Guid id);
    void SelectOrganization(Guid id);
    void EnableEditors();
    #region Getter and Setter
    
    /// <summary>
    /// Both values in this region are set-only, so the view receives them but cannot be read back
    /// through them.
    /// </summary>
    AppEnvironment CurrentEnvironment { set; }
    bool HasGeminiConnectedProjects { set; }
    
    #endregion
}
