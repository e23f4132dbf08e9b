/*
 * Defines a user rights view. Users and roles are read-write lists, while projects are only
 * written in, as a dictionary that maps each project id to a string.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights;

public delegate IPresenter<IUserRightView> UserRightFactory();

/// <summary>
///     Definition of a UserRight view. 
/// </summary>
public interface IUserRightView : IViewWithCommand<IUserRightViewCommand>
{
    #region Getter and Setter - public properties

    List<User>                 Users    { get; set; }
    Dictionary<Guid, string>   Projects { set; }
    List<Role>                 Roles    { get; set; }

    #endregion
}
