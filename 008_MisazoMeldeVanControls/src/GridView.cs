/*
 * Extends the DevExpress grid view with row context-menu items, a yes/no confirmation validator,
 * custom row-indicator icons and localized handling of invalid edits. Items registered through the
 * Add methods are kept in a dictionary together with an enabled predicate. Whenever a row is
 * right-clicked, the popup handler re-evaluates each predicate and appends the items to the menu.
 * The constructor wires the grid events, and a Disposed handler unhooks them and disposes the
 * stored menu items and the indicator subscription. Clicking a column header does not sort,
 * because the mouse-sort override is empty.
 */
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Properties;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Misazo.MeldeVan.Controls
{
    public class GridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        /// <summary>
        /// Maps each registered menu item to the predicate that decides whether it is enabled.
        /// Every key is a newly created item, so Add never meets a duplicate key.
        /// </summary>
        private readonly Dictionary<DXMenuItem, Func<bool>> _contextMenu = [];

        /// <summary>
        /// Holds the one active CustomDrawRowIndicator subscription. Each ApplyIconForRowIndicator
        /// call replaces it, and it is disposed with the view.
        /// </summary>
        private IDisposable? _customDrawRowIndicatorSubscription;

        public GridView()
        {
            InvalidValueException += _InvalidValueException;
            PopupMenuShowing += _PopupMenuShowing;

            // Removes the same handlers added above, then disposes every menu item this view
            // created, and finally the row-indicator subscription.
            Disposed += (_, _) =>
            {
                InvalidValueException -= _InvalidValueException;
                PopupMenuShowing -= _PopupMenuShowing;

                foreach (var item in _contextMenu)
                {
                    item.Key.Dispose();
                }

                _contextMenu.Clear();

                _customDrawRowIndicatorSubscription?.Dispose();
            };
        }

        public override void EndInit()
        {
            base.EndInit();

            // Disable 'Search (All)'. The grid will automatically minimize the search panel when unfocused:
            // https://supportcenter.devexpress.com/ticket/details/t824180/search-all-panel
            if (OptionsView.ShowAutoFilterRow)
            {
                // The designer's ShowAutoFilterRow setting acts only as a switch here: once
                // initialization ends, the filter row is turned off and the find panel is shown in
                // its place.
                OptionsView.ShowAutoFilterRow = false;
                ShowFindPanel();
            }
        }

        /// <summary>
        /// Attach a confirmation dialog when a value is changed
        /// </summary>
        public void AddCustomValidator(string fieldName, object[] values, string msg)
        {
            // Each call adds another handler, and nothing here removes it, so registering the same
            // field twice asks twice. The dialog appears only when the focused column matches and
            // the new value is not in values, compared with default object equality. For example,
            // with values ["A"], typing "A" passes silently, while "B" prompts, and answering No
            // marks the edit invalid.
            ValidatingEditor += (_, e) =>
            {
                if (FocusedColumn.FieldName == fieldName && !values.Contains(e.Value) &&
                     XtraMessageBox.Show(msg, Resources.Warning, MessageBoxButtons.YesNo,
                         MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Valid = false;
                }
            };
        }

        /// <summary>
        /// Delete items use the Delete resource caption, and when no predicate is given they are
        /// always enabled.
        /// </summary>
        public void AddDeleteMenuItem(Action action) => AddDeleteMenuItem(() => true, action);
        public void AddDeleteMenuItem(Func<bool> enabled, Action action) => AddContextMenuItem(enabled, action, Resources.Delete);

        public void AddContextMenuItem(Action action, string caption) =>
            AddContextMenuItem(() => true, action, caption);

        public void AddContextMenuItem(Func<bool> enabled, Action action, string caption)
        {
            // The click runs action synchronously on the UI thread.
            _contextMenu.Add(
                new DXMenuItem(caption,
                    (_, _) => action()),
                enabled);
        }

        public IDisposable AddAsyncDeleteMenuItem(Func<Task> func)
            => AddAsyncDeleteMenuItem(() => true, func);

        public IDisposable AddAsyncDeleteMenuItem(Func<bool> enabled, Func<Task> func)
            => AddAsyncContextMenuItem(enabled, func, Resources.Delete);

        public IDisposable AddAsyncContextMenuItem(Func<Task> func, string caption)
            => AddAsyncContextMenuItem(() => true, func, caption);

        public IDisposable AddAsyncContextMenuItem(Func<bool> enabled, Func<Task> func, string caption)
        {
            // The click handler is empty, because the work is attached through OnAsyncClick below.
            var item = new DXMenuItem(caption, (_, _) => { });
            var subscription =
                item.OnAsyncClick((_, _) => func()).DisposeWhen(this);
            // The returned subscription belongs to the caller, but the menu item itself stays
            // registered until the view is disposed.
            _contextMenu.Add(item, enabled);
            return subscription;
        }

        public void ApplyIconForRowIndicator<T>(Func<T?, Bitmap?> func)
        {
            // Disposes the previous subscription first, so only the latest func draws icons.
            _customDrawRowIndicatorSubscription?.Dispose();
            _customDrawRowIndicatorSubscription = Observable
                .FromEventPattern<RowIndicatorCustomDrawEventHandler, RowIndicatorCustomDrawEventArgs>(
                    h => CustomDrawRowIndicator += h,
                    h => CustomDrawRowIndicator -= h
                )
                .Subscribe(c =>
                {
                    var e = c.EventArgs;

                    // Only indicator cells of data rows are drawn; negative handles, such as group
                    // rows, are skipped.
                    if (e.Info.IsRowIndicator && e.RowHandle >= 0)
                    {
                        // If the row is not a T, or func returns null, Handled stays false and the
                        // grid draws its default indicator.
                        if (GetRow(e.RowHandle) is T row)
                        {
                            var img = func(row);

                            if (img != null)
                            {
                                // Clearing ImageIndex makes the painter draw only the background,
                                // and the image is then drawn on top.
                                e.Info.ImageIndex = -1;
                                e.Painter.DrawObject(e.Info);
                                var rc = e.Bounds;
                                rc.Inflate(-1, -1);

                                // Centers the image inside the bounds shrunk by one pixel on each
                                // side. For example, a 20x18 cell becomes 18x16 at offset (1,1),
                                // and a 16x16 image lands at X+2, Y+1.
                                var x = rc.X + (rc.Width - img.Width) / 2;
                                var y = rc.Y + (rc.Height - img.Height) / 2;

                                e.Cache.DrawImage(img, x, y, img.Width, img.Height);
                                // Setting Handled prevents the grid from painting its default
                                // indicator over the image.
                                e.Handled = true;
                            }
                        }
                    }
                });
        }

        private void _PopupMenuShowing(object? sender, PopupMenuShowingEventArgs e)
        {
            var g = (DevExpress.XtraGrid.Views.Grid.GridView)sender!;

            if (e.HitInfo.InRow && e.Menu != null)
            {
                // Focuses the clicked row first, so the enabled predicates and actions see it as
                // the focused row.
                g.FocusedRowHandle = e.HitInfo.RowHandle;

                foreach (var kvp in _contextMenu)
                {
                    // Predicates are re-evaluated every time the menu opens, and the same item
                    // instances are added to each new menu.
                    kvp.Key.Enabled = kvp.Value();
                    ((DXSubMenuItem)e.Menu).Items.Add(kvp.Key);
                }
            }

            if (e.MenuType == GridMenuType.Column && e.Menu != null)
            {
                foreach (DXMenuItem item in ((DXSubMenuItem)e.Menu).Items)
                {
                    object tag = item.Tag;
                    // Disable show all option, if there is no hidden columns.
                    if (tag is GridStringId && (GridStringId)tag == GridStringId.MenuColumnColumnCustomization)
                    {
                        // The customization item is recognized by its Tag and is enabled only when
                        // at least one column has Visible set to false.
                        item.Enabled = g.Columns.Any(p => p.Visible == false);
                    }
                }
            }
        }

        private void _InvalidValueException(object? sender, InvalidValueExceptionEventArgs e)
        {
            var v = (EditorValueException)e.Exception;

            // Format errors get the StringWrongFormat message with the rejected value inserted.
            // The mode below shows the error in the editor for format, warning, overflow and
            // editor errors, and rethrows any other source exception.
            if (v.SourceException is FormatException)
            {
                e.ErrorText = string.Format(Resources.StringWrongFormat, e.Value);
            }

            // EditorValueException is for validation, let the grid handle it.
            e.ExceptionMode = v.SourceException is FormatException
                                or WarningException
                                or OverflowException
                                or EditorValueException
                                  ? ExceptionMode.DisplayError
                                  : ExceptionMode.ThrowException;
        }

        /// <summary>
        /// With this empty override, a mouse click on a column header leaves the sort unchanged.
        /// </summary>
        protected override void DoMouseSortColumn(GridColumn column, Keys key) { }
    }
}
