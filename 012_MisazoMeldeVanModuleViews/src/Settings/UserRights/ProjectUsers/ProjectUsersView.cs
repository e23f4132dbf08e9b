using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Entities;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectUsers;

/// <summary>
/// The screen for IProjectUsersView: the lists it is given are shown in grids, and its requests go to the
/// command the presenter passes in WithCommand.
/// </summary>
public class ProjectUsersView : UserControlWithProgressBar, IProjectUsersView
{
    private IProjectUsersViewCommand _command;
    private readonly GridControl _gridRoles = new() { Dock = DockStyle.Fill };
    private readonly GridControl _gridUsers = new() { Dock = DockStyle.Bottom, Height = 160 };

    public ProjectUsersView(IProjectUsersViewCommand command)
    {
        _command = command;
        Controls.Add(_gridRoles);
        Controls.Add(_gridUsers);
    }

    public void WithCommand(IProjectUsersViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public List<Role> Roles { get => (List<Role>)_gridRoles.DataSource; set => _gridRoles.DataSource = value; }

    public List<User> Users { get => (List<User>)_gridUsers.DataSource; set => _gridUsers.DataSource = value; }

    public bool RolesVisibility { private get; set; }

    public bool ReadOnly { private get; set; }

    public Task SetProjectAsync(Guid projectId) => Task.CompletedTask;
}
