/*
 * Defines a SQL server browser dialog. The factory may receive a nullable server id. The view
 * lists servers, tracks a nullable active id and a read-only current server, and SelectServer
 * selects a server by its id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.SqlServerBrowser;

public delegate IPresenter<ISqlServerBrowserView> ServerBrowserFactory(Guid? serverId);
/// <summary>
/// Definition for a SqlServerBrowser view. 
/// </summary>
public interface ISqlServerBrowserView : IViewWithCommand<ISqlServerBrowserViewCommand>
{
    void SelectServer(Guid serverId);
    DialogResult Show();
    
    #region Setter and Getter
    
    Guid? ActiveServerId { get; set; }
    IEnumerable<ISqlServerInfo> Servers { get; set; }
    ISqlServerInfo CurrentServer { get; }
    #endregion

    /// <summary>
    /// The arguments are CancelEventArgs, which carry a settable Cancel flag back to the code that
    /// raised the event.
    /// </summary>
    event EventHandler<System.ComponentModel.CancelEventArgs> ServerSelected;
}
