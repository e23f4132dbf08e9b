/*
 * Defines a server connection settings view that only receives data: the list of known SQL servers
 * and the id of the active one. Its factory takes a user permission.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Module.Views.Settings.ServerConnection;

/// <summary>
/// Interface for a view. 
/// </summary>
public interface IServerConnectionView : IViewWithCommand<IServerConnectionViewCommand>
{
    List<ISqlServerInfo> Servers        { set; }
    Guid                 ActiveServerId { set; }
}

public delegate IPresenter<IServerConnectionView> ServerConnectionFactory(UserPermission permission);
