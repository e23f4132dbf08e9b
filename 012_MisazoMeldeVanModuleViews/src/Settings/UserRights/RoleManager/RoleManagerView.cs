/*
 * Dialog for editing roles in a grid bound to a list of Role entities, with the rights tree
 * following the focused role. Loading, the in-use check and saving go through the command the
 * presenter sets. Deleting drops unsaved rows from the list but only marks stored ones, and a row
 * filter hides the marked rows. Predefined roles keep their name and project flag locked and
 * shaded, and ReadOnly locks the whole dialog once the data has loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.RoleManager;

[Localization("273284f0-6e90-4bd3-9406-8d1cec87163f")]
public partial class RoleManagerView : MeldeVanDialog, IRoleManagerView
{
    /// <summary>
    /// WithCommand overwrites the instance passed to the constructor, so calls made after that use
    /// the new command.
    /// </summary>
    private IRoleManagerViewCommand _command;

    public void WithCommand(IRoleManagerViewCommand command) => _command = command;
    
    public RoleManagerView(IRoleManagerViewCommand command)
    {
        _command = command;
        InitializeComponent();

        Caption = Resources.RoleManager;

        MaximizeBox = true;
        FormBorderStyle = FormBorderStyle.Sizable;

        Roles = [];

        gvRoles.OnAsyncKeyDown(gvRoles_KeyDownAsync);

        CreateButtons(
            [ DialogResult.OK, DialogResult.Cancel ],
            buttons =>
            {
                buttons[DialogResult.OK]
                    .OnAsyncClick(async (_, _) =>
                    {
                        // Keeps the dialog open while the save runs; OK is set only after
                        // SaveRolesAsync has returned.
                        DialogResult = DialogResult.None;

                        var rolesChanged = await WithProgressBarAsync(
                            () => _command.SaveRolesAsync(Roles),
                            false);

                        // The command returns a count: 2 saved roles gives true and 0 gives false.
                        RolesChanged = rolesChanged > 0;

                        DialogResult = DialogResult.OK;
                    })
                    .DisposeWhen(this);
            });
    }

    /// <summary>
    /// Read in ViewReadyAsync and on every focus change, so it must be set before the view becomes
    /// ready to take full effect.
    /// </summary>
    public bool ReadOnly { get; set; }
    public bool RolesChanged { get; private set; }

    private Role? CurrentRole => bindSrcRole.Current as Role;

    public List<Role> Roles
    {
        // Returns the list most recently assigned; the cast gives null if the data source holds
        // anything other than a List<Role>.
        get => (bindSrcRole.DataSource as List<Role>)!;
        set => bindSrcRole.DataSource = value;
    }

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(_command.ViewReadyAsync, false);

        // The grid is locked only after loading, so the rows arrive before editing and the
        // new-item row are turned off.
        if (ReadOnly)
        {
            Buttons[DialogResult.OK].Enabled = false;

            gvRoles.OptionsBehavior.Editable = false;
            gvRoles.OptionsView.NewItemRowPosition = NewItemRowPosition.None;

            colApplyToAllUsers.AppearanceCell.BackColor = SystemColors.Control;
            colIsProjectRole.AppearanceCell.BackColor = SystemColors.Control;
            colNativeName.AppearanceCell.BackColor = SystemColors.Control;
        }
        else
        {
            // The delete menu item exists only in an editable dialog and acts only while a row is
            // focused.
            gvRoles.AddAsyncDeleteMenuItem(
                () => CurrentRole != null,
                TryDeleteCurrentRoleAsync);
        }
    }

    private void gvRoles_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
    {
        if (e.Row is Role role)
        {
            rightTree.CurrentRole = role;
            // The rights of a predefined role are view-only even when the dialog is editable.
            rightTree.ReadOnly = role.IsPredefined || ReadOnly;
        }
    }

    private void gvRoles_ShowingEditor(object sender, CancelEventArgs e)
    {
        // Negative handles are not data rows, for example the new-item row, so the editor is never
        // cancelled there.
        if (gvRoles.FocusedRowHandle < 0)
            return;

        if (gvRoles.FocusedColumn == colNativeName || gvRoles.FocusedColumn == colIsProjectRole)
            e.Cancel = CurrentRole is { IsPredefined: true };
    }

    private void gvRoles_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        if (e.Column == colNativeName ||
            e.Column == colIsProjectRole)
        {
            // The handle check keeps GetRow from being asked for a non-data row, whose result the
            // cast could not use.
            if (e.RowHandle >= 0)
            {
                var role = (Role)gvRoles.GetRow(e.RowHandle);
                if (role is { IsPredefined: true })
                    e.Appearance.BackColor = SystemColors.Control;
            }
        }
    }

    private void gvRoles_CustomRowFilter(object sender, RowFilterEventArgs e)
    {
        // ListSourceRow indexes the bound list rather than the visible rows, so marked rows are
        // still found here.
        var role = (Role)bindSrcRole[e.ListSourceRow];
        if (role is { ChangeTracker.State: ObjectState.Deleted })
        {
            // Pozycje które mają `Id == empty` zostają usunięte ze źródła danych i nie będą
            // widoczne na tym grid-ie. Pozostałe trzeba odfiltrować ręcznie.
            e.Visible = false;
            // Handled makes the grid use Visible instead of its own filtering for this row.
            e.Handled = true;
        }
    }

    private Task gvRoles_KeyDownAsync(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete && CurrentRole != null)
            return TryDeleteCurrentRoleAsync();

        return Task.CompletedTask;
    }

    private async Task TryDeleteCurrentRoleAsync()
    {
        // Three outcomes: a predefined role shows an error, a role in use shows a warning, and any
        // other role is removed or marked as deleted.
        if (CurrentRole!.IsPredefined)
        {
            this.ShowError(Resources.RoleCantBeRemoved);
        }
        else if (await _command.IsRoleInUseAsync(CurrentRole.Id))
        {
            this.ShowWarning(Resources.RoleInUse);
        }
        else
        {
            // An empty Id means the role was never stored, so it simply leaves the list; a stored
            // role stays in the list passed to SaveRolesAsync, marked as deleted.
            if (CurrentRole.Id == Guid.Empty)
                Roles.Remove(CurrentRole);
            else
                CurrentRole.MarkAsDeleted();
        }

        // The refresh runs CustomRowFilter again, so a newly marked row disappears from the grid.
        gvRoles.RefreshData();
    }
}
