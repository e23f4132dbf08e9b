/*
 * Extends the DevExpress banded grid view with registered context-menu items, per-field yes/no
 * validation prompts, row-indicator icons and custom handling of editor value errors. Each menu
 * item is stored with an enabled predicate and added to the popup menu whenever it opens over a
 * row. The constructor wires the grid events, and disposal unhooks them and releases the stored
 * menu items and the icon subscription.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using System.Windows.Forms;

using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Properties;

namespace Misazo.MeldeVan.Controls;

public class BandedGridView : DevExpress.XtraGrid.Views.BandedGrid.BandedGridView
{
    private IDisposable _customDrawRowIndicatorSubscription;

    /// <summary>
    /// Maps each menu item to the predicate that decides whether it is enabled. Items are created
    /// once and added again to every row popup.
    /// </summary>
    private readonly Dictionary<DXMenuItem, Func<bool>> _contextMenu = new();

    public BandedGridView()
    {
        InvalidValueException += _InvalidValueException;
        PopupMenuShowing += _PopupMenuShowing;
        Disposed += (_, _) =>
        {
            InvalidValueException -= _InvalidValueException;
            PopupMenuShowing -= _PopupMenuShowing;

            foreach (var (ctxItem, _) in _contextMenu)
                ctxItem.Dispose();

            _contextMenu.Clear();

            _customDrawRowIndicatorSubscription?.Dispose();
        };
    }

    /// <summary>
    /// After initialization, an auto filter row set in the designer is turned off and the find
    /// panel is shown in its place.
    /// </summary>
    public override void EndInit()
    {
        base.EndInit();

        if (OptionsView.ShowAutoFilterRow)
        {
            OptionsView.ShowAutoFilterRow = false;
            ShowFindPanel();
        }
    }

    /// <summary>
    /// A value missing from values in the fieldName column brings up a Yes/No warning, and No
    /// rejects the edit. Each call adds another handler.
    /// </summary>
    public void AddCustomValidator(string fieldName, object[] values, string msg)
    {
        ValidatingEditor += (_, e) =>
        {
            if (FocusedColumn.FieldName == fieldName && !values.Contains(e.Value) 
                && XtraMessageBox.Show(msg, Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                e.Valid = false;
        };
    }

    public void AddDeleteMenuItem(Func<bool> enabled, Action action)
    {
        AddContextMenuItem(enabled, action, Resources.Delete);
    }

    public IDisposable AddAsyncDeleteMenuItem(Func<Task> func) =>
        AddAsyncDeleteMenuItem(() => true,  func);

    public IDisposable AddAsyncDeleteMenuItem(Func<bool> enabled, Func<Task> func) =>
        AddAsyncContextMenuItem(enabled, func, Resources.Delete);

    public void AddContextMenuItem(Action action, string caption) =>
        AddContextMenuItem(() => true, action, caption);

    /// <summary>
    /// Wraps the action in a new menu item. The enabled predicate is evaluated each time the menu
    /// opens.
    /// </summary>
    public void AddContextMenuItem(Func<bool> enabled, Action action, string caption)
    {
        var menuItem = new DXMenuItem(caption, (_, _) =>
        {
            action();
        });

        _contextMenu.Add(menuItem, enabled);
    }

    public IDisposable AddAsyncContextMenuItem(Func<Task> func, string caption) =>
        AddAsyncContextMenuItem(() => true, func, caption);

    /// <summary>
    /// The item's own click handler is empty, so clicks reach func only through the async click
    /// extension, whose subscription is returned to the caller.
    /// </summary>
    public IDisposable AddAsyncContextMenuItem(Func<bool> enabled, Func<Task> func, string caption)
    {
        var menuItem = new DXMenuItem(caption, (_, _) => { });

        var subscription = menuItem
           .OnAsyncClick((_, _) => func())
           .DisposeWhen(this);

        _contextMenu.Add(menuItem, enabled);

        return subscription;
    }

    /// <summary>
    /// Draws the icon returned by <paramref name="func"/> for each row's model in the row indicator
    /// </summary>
    public void ApplyIconForRowIndicator<T>(Func<T, Bitmap> func)
    {
        // handle drawing
        _customDrawRowIndicatorSubscription?.Dispose();
        // The handler acts only on data rows (handle >= 0) whose row is a T and for which func
        // returns a bitmap. For any other row the default drawing is kept.
        _customDrawRowIndicatorSubscription = Observable
           .FromEventPattern<RowIndicatorCustomDrawEventHandler, RowIndicatorCustomDrawEventArgs>(
                x => CustomDrawRowIndicator += x,
                x => CustomDrawRowIndicator -= x)
           .Subscribe(c =>
            {
                RowIndicatorCustomDrawEventArgs e = c.EventArgs;
                if (e.Info.IsRowIndicator && e.RowHandle >= 0)
                {
                    if (GetRow(e.RowHandle) is not T model)
                        return;

                    if (func(model) is not { } bmp)
                        return;

                    // Clears the image index before the painter draws the cell, so the standard
                    // indicator glyph is not painted under the icon.
                    e.Info.ImageIndex = -1;
                    e.Painter.DrawObject(e.Info);

                    // Draw the image in the center of the RowIndicator cell
                    Rectangle r = e.Bounds;
                    r.Inflate(-1, -1);
                    // Centers the icon in the bounds shrunk by one pixel per side. A 40x20 cell at
                    // (0,0) becomes (1,1,38,18), so a 16x16 bitmap lands at x = 1+(38-16)/2 = 12,
                    // y = 1+(18-16)/2 = 2.
                    int x = r.X + (r.Width - bmp.Width) / 2;
                    int y = r.Y + (r.Height - bmp.Height) / 2;
                    e.Cache.DrawImage(bmp, x, y, bmp.Width, bmp.Height);
                    e.Handled = true;
                }
            });
    }

    /// <summary>
    /// Popups outside a row get no registered items. Focusing the clicked row first lets the
    /// predicates and actions work on it.
    /// </summary>
    private void _PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        if (!e.HitInfo.InRow)
            return;

        ((BandedGridView)sender).FocusedRowHandle = e.HitInfo.RowHandle;
        foreach (var (ctxItem, enabled) in _contextMenu)
        {
            ctxItem.Enabled = enabled();
            e.Menu?.Items?.Add(ctxItem);
        }
    }

    /// <summary>
    /// Format errors get a message with the rejected value. Format and warning errors are displayed
    /// to the user, and any other source exception is thrown.
    /// </summary>
    private static void _InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
    {
        var editException = (EditorValueException)e.Exception;

        if (editException.SourceException is FormatException)
            e.ErrorText = string.Format(Resources.StringWrongFormat, e.Value);

        e.ExceptionMode = editException.SourceException is FormatException or WarningException ? ExceptionMode.DisplayError : ExceptionMode.ThrowException;
    }

    /// <summary>
    /// Left empty, so clicking a column header does not change the sorting.
    /// </summary>
    protected override void DoMouseSortColumn(GridColumn column, System.Windows.Forms.Keys key)
    {
    }
}
