/*
 * Defines a view of the users and roles for one project. The factory takes the project id, and
 * SetProjectAsync switches the view to a project asynchronously. Role visibility and read-only
 * mode are write-only flags.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectUsers;

/// <summary>
/// Interface for a view. 
/// </summary>
public interface IProjectUsersView : IViewWithCommand<IProjectUsersViewCommand>
{
    Task SetProjectAsync(Guid projectId);
    
    #region Setter and Getter - public properties

    List<Role> Roles { get; set; }
    List<User> Users { get; set; }
    bool RolesVisibility { set; }
    bool ReadOnly { set; }

    #endregion
}

public delegate IPresenter<IProjectUsersView> ProjectUsersFactory(Guid projectId);
