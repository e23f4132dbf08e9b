using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Infrastructure.App;
using Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory.Models;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory;

/// <summary>
/// The screen for IActiveDirectoryView: the lists it is given are shown in grids, and its requests go to the
/// command the presenter passes in WithCommand.
/// </summary>
public class ActiveDirectoryView : UserControlWithProgressBar, IActiveDirectoryView
{
    private IActiveDirectoryViewCommand _command;
    private readonly GridControl _gridTenants = new() { Dock = DockStyle.Fill };
    private readonly GridControl _gridEnvironments = new() { Dock = DockStyle.Bottom, Height = 160 };
    private readonly GridControl _gridOrganizations = new() { Dock = DockStyle.Bottom, Height = 160 };

    public ActiveDirectoryView(IActiveDirectoryViewCommand command)
    {
        _command = command;
        Controls.Add(_gridTenants);
        Controls.Add(_gridEnvironments);
        Controls.Add(_gridOrganizations);
    }

    public void WithCommand(IActiveDirectoryViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public List<Tenant> Tenants { get => (List<Tenant>)_gridTenants.DataSource; set => _gridTenants.DataSource = value; }

    public List<ListItem> Environments { get => (List<ListItem>)_gridEnvironments.DataSource; set => _gridEnvironments.DataSource = value; }

    public IList<Organization> Organizations { get => (IList<Organization>)_gridOrganizations.DataSource; set => _gridOrganizations.DataSource = value; }

    public AppEnvironment CurrentEnvironment { private get; set; }

    public bool HasGeminiConnectedProjects { private get; set; }

    public void SelectTenant(Guid id) { }

    public void SelectOrganization(Guid id) { }

    public void EnableEditors() { }
}
