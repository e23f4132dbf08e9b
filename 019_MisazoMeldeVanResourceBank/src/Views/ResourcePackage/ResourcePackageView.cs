/*
 * Shows resource packages in a grid bound to a list and keeps the package whose Id equals AllId as
 * a special row that is sorted apart, painted grey and cannot be edited or deleted. Saving,
 * deleting, permission checks and opening the resource selector are passed to an injected command
 * object. The constructor wires async handlers for row validation, the Delete key and the
 * resources edit button, and a validated row is saved with list-change events paused. Focus
 * changes and add-to-project clicks are raised as events for subscribers. SetPermission and
 * SetProjectMode adjust the grid after construction.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.ResourceBank.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourcePackage;

[Localization("044c9084-1c78-4583-9a36-aae73cbc8a99")]
public partial class ResourcePackageView : UserControlWithProgressBar, IResourcePackageView
{
    private IResourcePackageViewCommand _command;

    /// <summary>
    /// Both events start with a no-op handler, so they can be raised without a null check even when
    /// nothing has subscribed.
    /// </summary>
    public event Action<Misazo.MeldeVan.Domain.Entities.ResourcePackage> FocusedPackageChanged = _ => { };

    public event Action<Misazo.MeldeVan.Domain.Entities.ResourcePackage> AddPackageToProject = _ => { };
        
    /// <summary>
    /// Replaces the command passed to the constructor, so all later saves, deletes, right checks
    /// and selector requests go to the new object.
    /// </summary>
    public void WithCommand(IResourcePackageViewCommand command)
    {
        _command = command;
    }

    public ResourcePackageView(IResourcePackageViewCommand command)
    {
        _command = command;

        InitializeComponent();

        // The context-menu delete uses the same guard and delete path as the Delete key.
        gridPackages.AddAsyncDeleteMenuItem(CanDeleteFocusedPackage, TryDeleteFocusedPackageAsync);
        // Index 0 is the only button the designer adds to repositoryResources.
        repositoryResources.Buttons[0].Caption = Resources.Edit;

        // Fix issue with first edit showing popup, subsequent showing inline
        gridControl1.ForceInitialize();
        gridPackages.OnAsyncValidateRow(gridPackages_ValidateRowAsync);
        gridPackages.OnAsyncKeyDown(gridPackages_KeyDownAsync);
        repositoryResources.OnAsyncButtonClick(repositoryResources_ButtonClickAsync);
    }

    /// <summary>
    /// Returns null while DataSource is not a List of packages, which includes the element type the
    /// designer assigns before any list is set.
    /// </summary>
    public List<Misazo.MeldeVan.Domain.Entities.ResourcePackage> Packages
    {
        get => bindSrcResourcePackage.DataSource as List<Misazo.MeldeVan.Domain.Entities.ResourcePackage>;
        set => bindSrcResourcePackage.DataSource = value;
    }

    /// <summary>
    /// The binding source's Current follows grid focus; it is null when the list is empty.
    /// </summary>
    public Misazo.MeldeVan.Domain.Entities.ResourcePackage FocusedPackage => bindSrcResourcePackage.Current as Misazo.MeldeVan.Domain.Entities.ResourcePackage;

    protected override async Task ViewReadyAsync()
        => await WithProgressBarAsync(_command.ViewReadyAsync);

    /// <summary>
    /// Only comparisons that involve the AllId package are handled, and the sign is flipped by
    /// SortOrder so that package keeps its place in either direction. For example, ascending with
    /// row 1 as the all package gives -1. Every other pair stays unhandled and uses the grid's
    /// default comparison.
    /// </summary>
    private void gridPackages_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
        if ((e.RowObject1 as Misazo.MeldeVan.Domain.Entities.ResourcePackage)?.Id == Misazo.MeldeVan.Domain.Entities.ResourcePackage.AllId)
        {
            e.Result = e.SortOrder == ColumnSortOrder.Ascending ? -1 : 1;
            e.Handled = true;
            return;
        }

        if ((e.RowObject2 as Misazo.MeldeVan.Domain.Entities.ResourcePackage)?.Id == Misazo.MeldeVan.Domain.Entities.ResourcePackage.AllId)
        {
            e.Result = e.SortOrder == ColumnSortOrder.Ascending ? 1 : -1;
            e.Handled = true;
            return;
        }
    }

    private void gridPackages_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e) 
        => FocusedPackageChanged(FocusedPackage);

    private void BtnAddToProject_ButtonClick(object sender, ButtonPressedEventArgs e)
        => AddPackageToProject(FocusedPackage);

    //-------------------------------------------------------------------------

    private void gridPackages_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        // The all package's row and the new-item row's add-to-project cell are filled with the
        // control colour. The rectangle grows by one pixel on each side to cover grid lines. Only
        // the name cell goes on to draw its text.
        if ((gridPackages.GetRow(e.RowHandle) is Misazo.MeldeVan.Domain.Entities.ResourcePackage current && current.Id == Misazo.MeldeVan.Domain.Entities.ResourcePackage.AllId) ||
            (gridPackages.IsNewItemRow(e.RowHandle) && e.Column.Name == "colAddToProject"))
        {
            e.Appearance.BackColor = SystemColors.Control;
            e.Appearance.DrawBackground(e.Cache, new Rectangle(e.Bounds.X - 1, e.Bounds.Y - 1, e.Bounds.Width + 2, e.Bounds.Height + 2));
            if (e.Column != colName)
                e.Handled = true;
        }
    }

    /// <summary>
    /// Editing is blocked on the all package unless the new-item row is focused, and also in the
    /// add-to-project column of the new-item row.
    /// </summary>
    private void gridPackages_ShowingEditor(object sender, CancelEventArgs e)
        => e.Cancel = (!gridPackages.IsNewItemRow(gridPackages.FocusedRowHandle) && FocusedPackage?.Id == Misazo.MeldeVan.Domain.Entities.ResourcePackage.AllId) ||
                      (gridPackages.IsNewItemRow(gridPackages.FocusedRowHandle) && gridPackages.FocusedColumn.Name == "colAddToProject");
    
    private void gridPackages_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        // A plain repository item replaces the button editor, so the new-item row offers no Edit
        // button.
        if (gridPackages.IsNewItemRow(e.RowHandle) && e.Column == colResources)
            e.RepositoryItem = new RepositoryItem();
    }

    /// <summary>
    /// Runs when an edited row is validated, including a new-item row, and saves that package. Rows
    /// that are not packages are ignored.
    /// </summary>
    private Task gridPackages_ValidateRowAsync(object sender, ValidateRowEventArgs e)
    {
        if (e.Row is not Misazo.MeldeVan.Domain.Entities.ResourcePackage package)
            return Task.CompletedTask;

        return SavePackageAsync(package);
    }

    private Task gridPackages_KeyDownAsync(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
            return TryDeleteFocusedPackageAsync();
        return Task.CompletedTask;
    }

    private async Task repositoryResources_ButtonClickAsync(object sender, ButtonPressedEventArgs e)
    {
        var package = FocusedPackage;
        // Only the button tagged "EDIT" reacts, and nothing happens when no package is focused.
        if (e.Button.Tag is string { } tag && tag == "EDIT" && package is not null)
        {
            // Item1 of each resource tuple is its id; duplicate ids collapse, so
            // (5,"A"),(5,"A"),(7,"B") preselects {5,7}.
            var selectedResourceIds = package.Resources.Select(p => p.Item1).Distinct().ToHashSet();
            // The selector view is disposed when the method leaves, after the dialog has closed.
            using var view = _command.GetResourceSelectorView();
            view.SetSelectedResources(selectedResourceIds);
            view.Caption = package.Name;
            // Only OK replaces the package's resources with (Id, Name) pairs from the selection,
            // then saves, refreshes the row and re-raises focus so listeners see the new list.
            // Cancel leaves the package as it was.
            if (view.Show() == DialogResult.OK)
            {
                package.Resources = view.SelectedResources.Select(p => (p.Id, p.Name)).ToList();
                await SavePackageAsync(package);
                gridPackages.UpdateCurrentRow();
                FocusedPackageChanged(package);
            }
        }
    }

    private void ToolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
        // A tooltip that another source has already supplied is not overridden.
        if (e.Info == null && e.SelectedControl == gridControl1 && !gridControl1.IsDisposed)
        {
            if (gridControl1.GetViewAt(e.ControlMousePosition) is Misazo.MeldeVan.Controls.GridView view)
            {
                GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
                // Restricted to cells using btnAddToProject. RowHandle > 0 rules out the first row
                // and negative handles, and the new-item row is excluded explicitly.
                if (hitInfo.InRowCell && hitInfo.Column.ColumnEdit == btnAddToProject && hitInfo.RowHandle > 0 && !view.IsNewItemRow(hitInfo.RowHandle))
                {
                    e.Info = new ToolTipControlInfo(hitInfo.RowHandle, Properties.Resources.AddAllResToBudget);
                }
            }
        }
    }

    //-------------------------------------------------------------------------

    private bool CanDeleteFocusedPackage()
        => FocusedPackage is not null && FocusedPackage.Id != Misazo.MeldeVan.Domain.Entities.ResourcePackage.AllId;

    /// <summary>
    /// The row leaves the binding source only after the command's delete finishes without throwing.
    /// </summary>
    private async Task TryDeleteFocusedPackageAsync()
    {
        if (CanDeleteFocusedPackage())
        {
            await _command.DeletePackageAsync(FocusedPackage);
            bindSrcResourcePackage.Remove(FocusedPackage);
        }
    }

    private void RaiseListChangedEvents(bool raise)
        => bindSrcResourcePackage.RaiseListChangedEvents = raise;

    /// <summary>
    /// List change events are turned off during the save so the grid does not rebind in the middle
    /// of validation. They are turned back on even if the save throws.
    /// </summary>
    private async Task SavePackageAsync(Misazo.MeldeVan.Domain.Entities.ResourcePackage package)
    {
        RaiseListChangedEvents(false);
        try
        {
            await _command.SavePackageAsync(package);
        }
        finally
        {
            RaiseListChangedEvents(true);
        }
    }
    
    //-------------------------------------------------------------------------
    public void Reset()
    {
        // Need to reset FocusedRow to first, since it is cached in package selection panel
        gridPackages.FocusedRowObjectChanged -= gridPackages_FocusedRowObjectChanged;
        // The handler is detached so that moving focus to row 0 does not raise
        // FocusedPackageChanged.
        gridPackages.FocusedRowHandle = 0;
        gridPackages.FocusedRowObjectChanged += gridPackages_FocusedRowObjectChanged;
    }

    /// <summary>
    /// Adds an "Add Resource to budget" button column to the grid.
    /// Only to be used in SubProject 
    /// </summary>
    public void SetProjectMode()
    {
        // With no FieldName the column is unbound and shows only the add button. Its name matches
        // the checks in CustomDrawCell and ShowingEditor, and each call adds another such column.
        var addCol = new GridColumn
        {
            Name = "colAddToProject",
            MaxWidth = 30,
            ShowButtonMode = ShowButtonModeEnum.ShowAlways,
            ColumnEdit = btnAddToProject,
            Visible = true
        };
        addCol.OptionsColumn.AllowShowHide = false;
        gridPackages.Columns.Add(addCol);
    }
        
    //-------------------------------------------------------------------------
    public void SetPermission(bool readOnly)
    {
        // Editing needs both a writable view and the ResourcesGlobal write right, but hiding the
        // new-item row depends on readOnly alone.
        gridPackages.OptionsBehavior.Editable = !readOnly && _command.HasWriteRight(Domain.Enums.Right.ResourcesGlobal);
        gridPackages.OptionsView.NewItemRowPosition = readOnly ? NewItemRowPosition.None : NewItemRowPosition.Bottom;
    }
}
