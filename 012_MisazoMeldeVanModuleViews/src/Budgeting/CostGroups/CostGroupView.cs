/*
 * Shows the cost groups of the current project together with general ones in a grid, and lets the
 * user add, edit in place, delete and pick a group for a budget. LoadGroups splits the incoming
 * list by project. Filter rebuilds the binding source from _allGroups using the active/inactive
 * check items, every time that list changes or a filter is picked. Saves, deletes, rights and the
 * project id all come from the command. IsValidCode checks new and edited codes against both
 * lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Images.Properties;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;
using Resources = Misazo.MeldeVan.Module.Properties.Resources;

namespace Misazo.MeldeVan.Module.Views.Budgeting.CostGroups;

[Localization("f725f4e7-45d3-4086-9307-db065f554b1d")]
public partial class CostGroupView : UserControlWithProgressBar, ICostGroupView
{
    /// <summary>
    /// Read right after InitializeComponent so the resource caption can be restored when edit mode
    /// is switched off.
    /// </summary>
    private readonly string _editModeCaption;

    #region Commands

    /// <summary>
    /// Set by the constructor and replaceable through WithCommand; every data access and rights
    /// check goes through it.
    /// </summary>
    private ICostGroupViewCommand _command;

    public void WithCommand(ICostGroupViewCommand command)
    {
        _command = command;
    }
    #endregion

    #region Events

    /// <summary>
    /// Starts with an empty delegate, so AddToBudget can raise it without a null check.
    /// </summary>
    public event EventHandler<CostGroupSelectedArgs> CostGroupSelected = delegate { };

    #endregion
    public CostGroupView(ICostGroupViewCommand command)
    {
        _command = command;
        InitializeComponent();

        // Must follow InitializeComponent, where btnEditMode is created.
        _editModeCaption = btnEditMode.Caption;

        gridView1.OnAsyncKeyUp(gridView1_KeyUpAsync);
        gridView1.OnAsyncValidateRow(gridView1_ValidateRowAsync);
        gridView1.ValidatingEditor += gridView1_ValidatingEditor;
        gridView1.DoubleClick += gridView1_DoubleClick;
        // The grid starts read-only; BtnEditMode_DownChanged toggles this.
        gridView1.OptionsBehavior.Editable = false;
        btnAddToBudget.ItemClick += BtnAddToBudget_ItemClick;
        btnEditMode.DownChanged += BtnEditMode_DownChanged;

        // Matches chkActive, which the designer checks by default.
        menuActive.Caption = chkActive.Caption;
        // All three items share GroupIndex 1, so one is checked at a time, and one handler serves
        // them all.
        chkActive.ItemClick += ChkActive_ItemClick;
        chkNotActive.ItemClick += ChkActive_ItemClick;
        chkAll.ItemClick += ChkActive_ItemClick;
    }

    private void ChkActive_ItemClick(object sender, ItemClickEventArgs e)
    {
        menuActive.Caption = e.Item.Caption;
        Filter();
    }

    /// <summary>
    /// The command's startup work runs while the progress bar is shown.
    /// </summary>
    protected override Task ViewReadyAsync()
    {
        return WithProgressBarAsync(() => _command.ViewReadyAsync());
    }

    /// <summary>
    /// Groups of other projects: never shown, but their codes still count for uniqueness.
    /// </summary>
    private List<CostGroup> _otherGroups = new List<CostGroup>();
    /// <summary>
    /// General groups and the current project's groups; Filter reads from this list, and adding or
    /// deleting updates it.
    /// </summary>
    private List<CostGroup> _allGroups = new List<CostGroup>();

    public void LoadGroups(List<CostGroup> allGroups)
    {
        // Without the write right, the delete menu is not added and adding and edit mode are
        // disabled.
        if (_command.HasWriteRight(Domain.Enums.Right.SettingsCostGroups))
        {
            gridView1.AddAsyncDeleteMenuItem(TryDeleteSelectedGroupAsync);
        }
        else
        {
            btnEditMode.Enabled = false;
            btnAddNew.Enabled = false;
        }

        // Rows tied to a project get the project icon in the row indicator; general rows get none.
        gridView1.ApplyIconForRowIndicator<CostGroup>(p =>
        {

            if (!p.ProjectId.HasValue)
            {
                return null;
            }

            return Misazo.MeldeVan.Images.Properties.Resources.project_16x16;
        });

        // If GetProjectId returns null, every project-bound group lands in _otherGroups and only
        // general groups are shown.
        _otherGroups = allGroups.FindAll(p => p.ProjectId != null && p.ProjectId != _command.GetProjectId());
        _allGroups = allGroups.FindAll(p => p.ProjectId == null || p.ProjectId == _command.GetProjectId());
        Filter();
    }

    private void BtnEditMode_DownChanged(object sender, ItemClickEventArgs e)
    {
        gridView1.OptionsBehavior.Editable = btnEditMode.Down;
        // While editing, the caption names the mode the button switches back to.
        btnEditMode.Caption = btnEditMode.Down ? Resources.ViewMode : _editModeCaption;
    }

    private void btnAddNew_ItemClick(object sender, ItemClickEventArgs e)
    {
        using var dlg = new AddCostGroup();
        dlg.OkButtonPromise += (btn) => btn.OnAsyncClick(async (_, _) =>
        {
            dlg.DialogResult = DialogResult.No;

            string? code = dlg.Code;
            // An invalid code shows an error and leaves the dialog open for correction; Close is
            // reached only after a successful save.
            if (IsValidCode(code))
            {
                // A general group gets a null ProjectId, so it is visible in every project.
                var group = new CostGroup()
                {
                    Id =  Guid.CreateVersion7 (),
                    Code = dlg.Code,
                    Description = dlg.Description,
                    ProjectId = dlg.General ? null : _command.GetProjectId(),
                };
                await _command.SaveGroupAsync(group);
                // Adding to the local list lets Filter show the group without a reload.
                _allGroups.Add(group);

                Filter();

                dlg.Close();
            }
        }).DisposeWhen(this);

        dlg.Show();
    }

    private Task gridView1_KeyUpAsync(object sender, KeyEventArgs e)
    {
        // Delete is honoured only with the write right, mirroring the menu item added in
        // LoadGroups.
        if (e.KeyCode == Keys.Delete && _command.HasWriteRight(Domain.Enums.Right.SettingsCostGroups))
        {
            return TryDeleteSelectedGroupAsync();
        }

        return Task.CompletedTask;
    }

    private void gridView1_ValidatingEditor(object? sender, BaseContainerValidateEditorEventArgs e)
    {
        if (gridView1.FocusedColumn == colCode)
        {
            if (costgroupsBindingSource.Current is CostGroup group)
            {
                // The row's own Id is excluded, so leaving its code unchanged, e.g. "A1" on that
                // same row, still passes.
                e.Valid = IsValidCode(e.Value as string, group.Id);
            }
        }
    }

    private async Task gridView1_ValidateRowAsync(object sender, ValidateRowEventArgs e)
    {
        if (e.Row is CostGroup group)
        {
            // Grid list-change notifications are muted while the save awaits, then restored before
            // Filter() rebinds the sorted list; they are restored even if SaveGroupAsync throws.
            costgroupsBindingSource.RaiseListChangedEvents = false;
            try
            {
                await _command.SaveGroupAsync(group).ConfigureAwait(true);
            }
            finally
            {
                costgroupsBindingSource.RaiseListChangedEvents = true;
            }
            // Rebinding re-sorts, so an edited code moves to its new position.
            Filter();
        }
    }

    void BtnAddToBudget_ItemClick(object sender, ItemClickEventArgs e)
    {
        // The button and a double-click both go through AddToBudget.
        AddToBudget();
    }

    private void gridView1_DoubleClick(object sender, EventArgs e)
    {
        AddToBudget();
    }

    private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
        if (e.SelectedControl == costgroupsGridControl &&
            !costgroupsGridControl.IsDisposed)
        {
            var view = costgroupsGridControl.GetViewAt(e.ControlMousePosition) as GridView;
            if (view != null)
            {
                GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
                // A tooltip appears only over the row indicator of project-bound rows, matching
                // the icon set in LoadGroups.
                if (hitInfo != null && hitInfo.HitTest == GridHitTest.RowIndicator)
                {
                    var costGroup = view.GetRow(hitInfo.RowHandle) as CostGroup;
                    if (costGroup != null)
                    {
                        if (costGroup.ProjectId.HasValue)
                        {
                            // The object key combines the hit test and row handle, so each row
                            // counts as a separate tooltip target.
                            e.Info = new ToolTipControlInfo(hitInfo.HitTest.ToString() + hitInfo.RowHandle.ToString(), Resources.ProjectCostgroup);
                        }
                    }
                }
            }

        }

    }

    void Filter()
    {
        var query = _allGroups.AsEnumerable();
        // When chkAll is checked, neither branch applies and all groups are listed.
        if (chkActive.Checked)
        {
            query = query.Where(p => p.IsActive);
        }
        else if (chkNotActive.Checked)
        {
            query = query.Where(p => !p.IsActive);
        }

        // False sorts before true, so project rows come first, then by code. For example, general
        // "A" and project rows "C" and "B" show as B, C, A.
        costgroupsBindingSource.DataSource = query.OrderBy(p => !p.ProjectId.HasValue).ThenBy(p => p.Code).ToList();
    }

    private void AddToBudget()
    {
        // With no current row nothing is raised.
        if (costgroupsBindingSource.Current is CostGroup costGroup)
        {
            CostGroupSelected(this, new CostGroupSelectedArgs(costGroup.Id));
        }
    }

    private bool IsValidCode(string? code, Guid? excludeId = null)
    {
        // Each failure shows its own error before returning false, so callers only need the
        // result.
        if (string.IsNullOrEmpty(code))
        {
            this.ShowError(Resources.CodeCantBeEmpty);
            return false;
        }

        // Codes are compared with ==, which is case-sensitive. A code already used in another
        // project is rejected even though that group is never shown.
        if (_otherGroups.Any(p => p.Code == code) || _allGroups.Any(p => p.Code == code && (excludeId == null || p.Id != excludeId)))
        {
            this.ShowError(Resources.CodeShouldBeUnique);
            return false;
        }

        return true;
    }

    private async Task TryDeleteSelectedGroupAsync()
    {
        var current = costgroupsBindingSource.Current;
        if (current is CostGroup group)
        {
            // List-change notifications stay off while the delete is awaited and come back on
            // before the list is rebuilt; they are restored even if TryDeleteGroupAsync throws.
            costgroupsBindingSource.RaiseListChangedEvents = false;
            bool deleted;
            try
            {
                deleted = await _command.TryDeleteGroupAsync(group);
            }
            finally
            {
                costgroupsBindingSource.RaiseListChangedEvents = true;
            }

            // A failed delete leaves the group in the list and only warns.
            if (deleted)
            {
                _allGroups.Remove(group);
                Filter();
            }
            else
            {
                this.ShowWarning(Resources.BecauseOfConnectionSomeRowsNotDeleted);
            }
        }
    }
}

#region ICostGroupView
/// <summary>
/// The default members do nothing, report deletes as failed, give no project and deny write rights.
/// </summary>
[DelegatingContractImplementation]
public interface ICostGroupViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;

    Task SaveGroupAsync(CostGroup costGroup) => Task.CompletedTask;

    Task<bool> TryDeleteGroupAsync(CostGroup costGroup) => Task.FromResult(false);

    Guid? GetProjectId() => null;

    bool HasWriteRight(Right right) => false;
}

#endregion ICostGroupView
