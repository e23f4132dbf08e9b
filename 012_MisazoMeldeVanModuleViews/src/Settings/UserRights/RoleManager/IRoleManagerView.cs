/*
 * Defines a role manager dialog. Roles are written in, the view reports whether they changed,
 * read-only mode can be set and read, and Show returns a dialog result.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.RoleManager;

public delegate IPresenter<IRoleManagerView> RoleManagerFactory();

public interface IRoleManagerView : IViewWithCommand<IRoleManagerViewCommand>
{
    List<Role> Roles { set; }
    bool RolesChanged { get; }
    bool ReadOnly { get; set; }
    DialogResult Show();
}
