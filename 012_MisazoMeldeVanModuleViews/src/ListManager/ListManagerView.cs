/*
 * Shows a dialog with an editable grid of named list items and sends its edits to an
 * IListManagerViewCommand. The list is loaded through the command once the view is ready. Deleting
 * a row asks the command first and removes the row only when it agrees, and validating a row saves
 * it through the command. Read-only items are greyed and cannot be edited, and the single OK
 * button, labelled Close, ends the dialog.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Module.Views.ListManager;
using Misazo.MeldeVan.Module.Properties;
using DevExpress.XtraEditors;

namespace Misazo.MeldeVan.Module.Views.ListManager;

[Localization("119f9e50-3089-4adc-9770-38e47f2b2f6d")]
public partial class ListManagerView : MeldeVanDialog, IListManagerView, IViewWithCommand<IListManagerViewCommand>
{
    #region Fields

    /// <summary>
    /// Set by the constructor and can be replaced through WithCommand; every load, delete and save
    /// in the view goes through it.
    /// </summary>
    private IListManagerViewCommand _command;

    #endregion

    #region Properties

    public void WithCommand(IListManagerViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// Returns null whenever the binding source holds anything other than a List&lt;ListItem&gt;,
    /// such as the item type the designer assigns.
    /// </summary>
    private List<ListItem> List
    {
        get => bindSrcListItem.DataSource as List<ListItem>;
        set => bindSrcListItem.DataSource = value;
    }

    /// <summary>
    /// The item under the binding source's current position, which is null when no row is current.
    /// </summary>
    public ListItem CurrentItem
    {
        get => bindSrcListItem.Current as ListItem;
    }

    #endregion

    #region Constructors

    public ListManagerView(IListManagerViewCommand command)
    {
        _command = command;
        InitializeComponent();
        // Replaces the designer's type-only data source with an empty list, so the grid has a real
        // list before loading finishes.
        List = new List<ListItem>();

        FormBorderStyle = FormBorderStyle.Sizable;
        CreateButtons(new[] {DialogResult.OK}, buttons =>
        {
            buttons[DialogResult.OK].Text = Resources.Close;
        });

        // Commits a value still open in a cell editor before the dialog closes, so the last typed
        // edit reaches its row.
        FormClosing += (_, _) => gridView1.PostEditor();
    }

    #endregion

    #region Events

    #region Handlers

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(async () => List = await _command.GetListItemsAsync());
        // The handlers are attached only after loading, so key presses and row validation during
        // the load never reach the command.
        gridView1.OnAsyncKeyDown(gridView1_KeyDownAsync);
        gridView1.OnAsyncValidateRow(ValidateRowAsync);
    }

    private void GridView1_ShowingEditor(object sender, CancelEventArgs e)
    {
        // On the new-item row editing is always allowed. On an existing row, Cancel is true only
        // when the item has ReadOnly set; a null CurrentItem gives null, which is not equal to
        // true, so editing is allowed.
        e.Cancel = !gridView1.IsNewItemRow(gridView1.FocusedRowHandle) && CurrentItem?.ReadOnly == true;
    }

    private void GridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        ListItem item = gridView1.GetRow(e.RowHandle) as ListItem;

        // Only the back colour changes: read-only rows get the system control colour and other
        // rows keep the default.
        if (item is { ReadOnly: true })
        {
            e.Appearance.BackColor = SystemColors.Control;
        }
    }

    private async Task gridView1_KeyDownAsync(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete && CurrentItem != null)
        {
            // A false result, which is the interface default, keeps the row and shows the in-use
            // warning instead.
            if (await _command.DeleteAsync(CurrentItem))
            {
                bindSrcListItem.Remove(CurrentItem);
            }
            else
            {
                this.ShowWarning(Resources.CannotDeleteInUse);
            }
        }
    }

    /// <summary>
    /// Saves the focused item rather than a row taken from the event arguments. The method is
    /// virtual so a derived view can change how rows are saved.
    /// </summary>
    protected virtual Task ValidateRowAsync(object sender, ValidateRowEventArgs e)
    {
        return _command.SaveAsync(CurrentItem);
    }
    #endregion

    #region Methods

    /// <summary>
    /// Removes the designer's ascending sort on the Name column, so rows keep the order of the
    /// list.
    /// </summary>
    public void ClearSorting()
    {
        gridView1.SortInfo.Clear();
    }
    #endregion
    #endregion

    public class ListItem
    {
        #region Properties

        public Guid Id { get; set; }

        public string Name { get; set; }

        public bool ReadOnly { get; set; }

        #endregion
    }

}
