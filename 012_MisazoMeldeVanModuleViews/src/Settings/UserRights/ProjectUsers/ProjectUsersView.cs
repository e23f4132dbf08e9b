/*
 * Shows the users of one project in a grid bound to the Users and Roles lists that the command
 * fills. Ticking the Selected column adds or removes the user's membership. Editing the unbound
 * role column rewrites User.RoleIds from the checked combo's text, and the command then stores the
 * project roles. SetProjectAsync tells the command which project is shown, and both ViewReadyAsync
 * and a role-manager change reload through the command's ViewReadyAsync. Every command call runs
 * under the progress bar.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Entities;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.RoleManager;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectUsers;

/// <summary>
/// The users of one project: a tick makes a user a member of the project, the role column gives
/// a member project roles, and the role manager opens from the bar.
/// </summary>
public partial class ProjectUsersView : UserControlWithProgressBar, IProjectUsersView
{
    private IProjectUsersViewCommand _command;
    private bool _readOnly;

    public ProjectUsersView(IProjectUsersViewCommand command)
    {
        _command = command;
        InitializeComponent();

        colSelected.Caption = Resources.Select;
        colUsername.Caption = Resources.User;
        barManageRoles.Caption = Resources.RoleManager;

        // The cell and bar handlers are wired through async helpers, so the handlers below can
        // await the command.
        gvUsers.OnAsyncCellValueChanged(gvUsers_CellValueChangedAsync);
        barManageRoles.OnAsyncItemClick(barManageRoles_ItemClickAsync, true);
    }

    public void WithCommand(IProjectUsersViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public List<Role> Roles
    {
        // The "as" cast gives null, not an exception, when no List<Role> has been set yet.
        get => (bindSrcRole.DataSource as List<Role>)!;
        set => bindSrcRole.DataSource = value;
    }

    public List<User> Users
    {
        get => (bindSrcUser.DataSource as List<User>)!;
        set => bindSrcUser.DataSource = value;
    }

    public bool RolesVisibility
    {
        set
        {
            colRoles.Visible = value;
            barManageRoles.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
    }

    public bool ReadOnly
    {
        set
        {
            // The flag is kept because the role manager dialog opened from the bar takes the same
            // read-only state.
            _readOnly = value;
            gvUsers.OptionsBehavior.Editable = !value;
        }
    }

    public Task SetProjectAsync(Guid projectId) => WithProgressBarAsync(() => _command.ProjectChangedAsync(projectId));

    /// <summary>
    /// This is null when no row has focus or the focused row is not a User, and the editor and
    /// combo handlers then do nothing.
    /// </summary>
    private User? CurrentUser => gvUsers.GetRow(gvUsers.FocusedRowHandle) as User;

    private async Task barManageRoles_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        using IRoleManagerView dlg = _command.GetRoleManagerView();
        // The dialog is disposed when this method ends, so RolesChanged is read after Show returns
        // and before disposal.
        dlg.ReadOnly = _readOnly;
        dlg.Show();

        // Changed roles are read again, and the users with them.
        if (dlg.RolesChanged)
        {
            await WithProgressBarAsync(_command.ViewReadyAsync);
        }
    }

    private async Task gvUsers_CellValueChangedAsync(object sender, CellValueChangedEventArgs e)
    {
        if (gvUsers.GetRow(e.RowHandle) is not User user)
            return;

        if (e.Column == colSelected)
        {
            // CellValueChanged fires after the tick has been posted to the row, so true here means
            // the user was just added.
            if (user.Selected)
            {
                await WithProgressBarAsync(() => _command.AddUserProjectAsync(user));
            }
            else
            {
                await WithProgressBarAsync(() => _command.DeleteUserProjectAsync(user));

                // The project roles leave with the membership; the user's global roles remain.
                user.RoleIds = user.UserRole.Select(w => w.RoleId).ToArray();
                // Refreshing makes the role column read RoleIds again through the unbound-data
                // handler, so the removed project roles disappear from view.
                gvUsers.RefreshData();
            }
        }
        else if (e.Column == colRoles)
        {
            // By this point the unbound setter below has already written the edited roles into
            // user.RoleIds.
            await WithProgressBarAsync(() => _command.ProjectRolesChangedAsync(user));
        }
    }

    private void gvUsers_ShowingEditor(object sender, CancelEventArgs e)
    {
        if (CurrentUser is not { } user)
            return;

        // Administrators belong to every project, so their tick stays; roles are given to
        // members only.
        if (gvUsers.FocusedColumn == colSelected)
            e.Cancel = user.IsMeldeVanAdmin;
        else if (gvUsers.FocusedColumn == colRoles)
            e.Cancel = !user.Selected;
    }

    private void gvUsers_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
    {
        if (e.Row is not User user || e.Column != colRoles)
            return;

        // When RoleIds is null, e.Value is left unset and the cell shows nothing.
        if (e.IsGetData && user.RoleIds != null)
        {
            // For example, two role ids joined with the combo's separator character give text that
            // the checked combo shows as two checked items.
            e.Value = string.Join(repositoryRoles.SeparatorChar, user.RoleIds);
        }

        if (e.IsSetData)
        {
            var value = (string)e.Value;
            // Empty or null text, as after unchecking every role, gives an empty array. Otherwise
            // each part must parse as a Guid, or Guid.Parse throws.
            user.RoleIds = string.IsNullOrEmpty(value) ? [] : value.Split(repositoryRoles.SeparatorChar).Select(Guid.Parse).ToArray();
        }
    }

    private void repositoryRoles_GetItemEnabled(object sender, GetCheckedComboBoxItemEnabledEventArgs e)
    {
        // A negative index addresses no entry in Roles, so it is skipped.
        if (e.ListSourceRowIndex >= 0 && CurrentUser is { } user)
        {
            // The index matches Roles because repositoryRoles uses bindSrcRole, the same list, as
            // its data source.
            var role = Roles[e.ListSourceRowIndex];
            // Only project roles are given here; a role the user holds globally stays checked
            // but cannot be changed.
            e.Enabled = role.IsProjectRole && user.UserRole.All(w => w.RoleId != role.Id);
        }
    }
}
