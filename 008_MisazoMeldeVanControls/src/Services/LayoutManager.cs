/*
 * Saves and restores the layouts of DevExpress grid views: column visibility, order, width,
 * sorting, grouping, band placement and find panel. Layouts are stored per grid in one JSON file.
 * ApplyLayout hooks a view's events, records its designed layout in memory as the default, and
 * reloads the auto-saved layout kept under Guid.Empty. After that, every Layout event saves that
 * entry again and rewrites the whole file. Named layouts have non-empty ids and are offered
 * through a BarSubItem that is filled when it requests its items, and through the column header
 * menu. Grids are keyed by a name built from the enclosing Form or UserControl type, the control
 * name and the view name.
 */
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Controls.Layouts;
using Misazo.MeldeVan.Infrastructure.Properties;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Controls.Services
{
    using BandedGridView = DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;
    using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

    public class LayoutManager : ILayoutManager, IDisposable
    {
        /// <summary>
        /// These ids are created anew on each run and are never stored; they only mark the fixed
        /// menu items among a submenu's links, so menu_GetItemData can tell which items already
        /// exist.
        /// </summary>
        private static readonly Guid ManageItemId = Guid.CreateVersion7();
        private static readonly Guid DefItemId = Guid.CreateVersion7();
        private static readonly Guid ChooserItemId = Guid.CreateVersion7();

        private readonly string _fileName;
        private readonly IJsonSerializer _jsonSerializer;
        /// <summary>
        /// Keyed by grid name and filled the first time RestoreUserLayout sees a grid, before any
        /// stored layout is applied to it; it is kept in memory and never written to the file.
        /// </summary>
        private readonly ConcurrentDictionary<string, UserLayout> _defaultLayouts = new();
        /// <summary>
        /// Holds the layouts of all grids together; per grid, the entry with Id Guid.Empty is the
        /// auto-saved current state and any other id is a named layout.
        /// </summary>
        private readonly List<UserLayout> _userLayouts;
        private readonly Lock _fileLock = new();

        #region Public members

        public LayoutManager(string fileName, IJsonSerializer jsonSerializer)
        {
            _fileName = fileName;
            _jsonSerializer = jsonSerializer;
            // If the file is missing or cannot be deserialized, the manager starts with an empty
            // list.
            _userLayouts = ReadUserLayouts(_fileName);
        }

        public void SetPresetLayouts()
        {
            using var presetLayouts = Assembly.GetExecutingAssembly()
                .GetEmbeddedResourceStream(c => c.EndsWith("preset_layouts.json"));
            lock (_fileLock)
            {
                var (success, list) = _jsonSerializer.TryDeserialize<List<UserLayout>>(presetLayouts);
                // If the presets fail to deserialize, the existing presets are kept, but the file
                // is still rewritten from the current list; WriteUserLayouts takes _fileLock
                // again, which works because System.Threading.Lock can be re-entered by the same
                // thread.
                if (success)
                {
                    _userLayouts.RemoveAll(p => p.IsPreset);
                    _userLayouts.AddRange(list);
                }
                WriteUserLayouts(_fileName, _userLayouts);
            }
        }

        public void ApplyLayout(GridView gridView, BarSubItem? menu = null)
        {
            gridView.PopupMenuShowing += GridView_PopupMenuShowing;
            gridView.Layout += GridView_Layout;
            // Guid.Empty selects the auto-saved state; the call also records the designed layout
            // as the default before anything stored is applied.
            RestoreUserLayout(gridView, Guid.Empty);

            if (menu != null)
            {
                // The view travels in the Tag, so menu_GetItemData and the item click handlers can
                // read it back through the link's owner item.
                menu.Tag = gridView;
                menu.GetItemData += menu_GetItemData;
            }

            gridView.Disposed += (_, _) =>
            {
                gridView.PopupMenuShowing -= GridView_PopupMenuShowing;
                gridView.Layout -= GridView_Layout;
                if (menu != null)
                {
                    menu.GetItemData -= menu_GetItemData;
                    menu.Tag = null;
                    // The links are copied with ToList so that disposing them does not change the
                    // collection while it is being looped over.
                    foreach (var linkItem in menu.ItemLinks.OfType<IDisposable>().ToList())
                    {
                        linkItem.Dispose();
                    }
                    menu.Dispose();
                }
            };
        }

        public void RestoreUserLayout(GridView gv, Guid id)
        {
            var name = GetGridName(gv);
            // The first capture for a name is kept; grids with no Form or UserControl parent all
            // get the name string.Empty and so share one default.
            if (!_defaultLayouts.ContainsKey(name))
                _defaultLayouts.TryAdd(name, GetLayoutFromGrid(gv));
            var layout = _userLayouts.FirstOrDefault(p => p.GridName == name && p.Id == id);
            // If no layout is stored for this grid and id, the grid is left as it is.
            if (layout == null) return;

            LoadUserLayout(gv, layout);
            if (layout.IsPreset)
            {
                gv.BestFitColumns();
            }
        }

        public void DeleteUserLayout(Guid id)
        {
            // Matches on id alone across all grids, so passing Guid.Empty would remove every
            // grid's auto-saved entry.
            _userLayouts.RemoveAll(p => p.Id == id);
            WriteUserLayouts(_fileName, _userLayouts);
        }

        public void RenameUserLayout(Guid id, string name)
        {
            var layout = _userLayouts.FirstOrDefault(p => p.Id == id);
            if (layout != null)
                layout.Name = name;

            // The file is rewritten even when no layout has the given id.
            WriteUserLayouts(_fileName, _userLayouts);
        }

        #endregion

        #region Privates methods

        private void LoadUserLayout(GridView gv, UserLayout layout)
        {
            // The Layout handler is unhooked so the changes made below do not trigger an auto-save
            // partway through the load; it is hooked again at the end.
            gv.Layout -= GridView_Layout;
            // Forces the grid to initialize so its columns exist before they are looked up by
            // name.
            gv.GridControl.ForceInitialize();
            gv.BeginUpdate();
            gv.BeginSort();
            gv.SortInfo.Clear();
            if (layout.ShowFindPanel)
            {
                gv.ShowFindPanel();
            }
            else
            {
                gv.HideFindPanel();
            }
            // Every column is hidden first, so columns that are not in the layout, or that were
            // saved as hidden, stay hidden.
            foreach (GridColumn col in gv.Columns)
            {
                col.Visible = false;
            }
            // Visible columns are placed in ascending VisibleIndex order so each lands in its
            // slot: saved A=2, B=0, C=1 are set as B→0, C→1, A→2. Saved ids with no matching
            // column are skipped.
            foreach (var col in layout.Columns.Where(p => p.VisibleIndex >= 0).OrderBy(p => p.VisibleIndex))
            {
                var dgCol = gv.Columns.ColumnByName(col.Id);
                if (dgCol != null)
                {
                    dgCol.VisibleIndex = col.VisibleIndex;
                    // Widths are only set for non-banded views, and only when the saved width is
                    // positive.
                    if (col.Width > 0 && gv is not BandedGridView)
                    {
                        dgCol.Width = col.Width;
                    }
                }
            }
            foreach (var col in layout.Columns.Where(p => p.SortIndex >= 0).OrderBy(p => p.SortIndex))
            {
                var dgCol = gv.Columns.ColumnByName(col.Id);
                if (dgCol != null)
                {
                    dgCol.SortIndex = col.SortIndex;
                    dgCol.SortOrder = col.SortOrder;
                }
            }
            foreach (var col in layout.Columns.Where(p => p.GroupIndex >= 0).OrderBy(p => p.GroupIndex))
            {
                var dgCol = gv.Columns.ColumnByName(col.Id);
                if (dgCol != null)
                {
                    dgCol.GroupIndex = col.GroupIndex;
                }
            }
            if (gv is BandedGridView bgv)
            {
                // Bands are rebuilt only when the layout has band data. Every band is emptied, and
                // each column is added back to its saved band. A column with a null BandIndex or
                // an index at or beyond the band count ends up in no band.
                if (layout.Columns.Exists(p => p.BandIndex != null))
                {
                    foreach (GridBand band in bgv.Bands)
                        band.Columns.Clear();
                    layout.Columns.ForEach(p =>
                    {
                        var bandedCol = gv.Columns.ColumnByName(p.Id) as BandedGridColumn;
                        if (bandedCol != null && p.BandIndex != null && bgv.Bands.Count > p.BandIndex)
                        {
                            bgv.Bands[p.BandIndex.Value].Columns.Add(bandedCol);
                        }
                    });
                }
            }
            gv.EndSort();
            gv.EndUpdate();
            gv.Layout += GridView_Layout;
            // Saves the layout just loaded as the grid's auto-saved state, so it is what
            // ApplyLayout restores next time.
            SaveUserLayout(gv, Guid.Empty, string.Empty);
        }

        private List<UserLayout> ReadUserLayouts(string fileName)
        {
            if (File.Exists(fileName))
            {
                using var file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                var (success, list) = _jsonSerializer.TryDeserialize<List<UserLayout>>(file);
                if (success) return list;
            }
            return [];
        }

        private void WriteUserLayouts(string fileName, List<UserLayout> layouts)
        {
            var dir = Path.GetDirectoryName(fileName);
            if (dir != null)
                Directory.CreateDirectory(dir);
            lock (_fileLock)
            {
                // FileMode.Create truncates an existing file, and FileShare.None blocks other
                // readers while the file is written.
                using var file = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                _jsonSerializer.Serialize(file, layouts);
            }
        }

        public void SaveUserLayout(GridView gridView, Guid id, string name)
        {
            var grid = GetGridName(gridView);
            var layout = GetLayoutFromGrid(gridView);
            layout.Id = id;
            layout.GridName = grid;
            layout.Name = name;
            // Replaces any entry with the same grid and id, then appends it; a call with
            // Guid.Empty and an empty name is the auto-save.
            _userLayouts.RemoveAll(p => p.GridName == grid && p.Id == id);
            _userLayouts.Add(layout);
            WriteUserLayouts(_fileName, _userLayouts);
        }

        private string GetGridName(BaseView gridView)
        {
            Type? type = null;
            Control? c = gridView.GridControl;
            if (c != null)
            {
                // The walk starts at the GridControl's parent and stops at the first Form or
                // UserControl. For view gridView1 in gridControl1 on form App.UI.OrdersForm, the
                // key is App.UI.OrdersForm.gridControl1.gridView1.
                while (c.Parent != null && type == null)
                {
                    c = c.Parent;
                    if (c is Form || c is UserControl)
                    {
                        type = c.GetType();
                    }
                }
                if (type != null)
                {
                    return $"{type.Namespace}.{type.Name}.{gridView.GridControl.Name}.{gridView.Name}";
                }
            }
            return string.Empty;
        }

        private UserLayout GetLayoutFromGrid(ColumnView gridView)
        {
            var colls = new List<UserLayoutColumn>();
            // For banded views only columns placed in a band are recorded, each with its band's
            // position in Bands. Non-banded views record every column with BandIndex left null.
            // Id, GridName and Name are left for the caller to set.
            if (gridView is BandedGridView bgv)
            {
                for (var i = 0; i < bgv.Bands.Count; i++)
                {
                    // The lambda reads the loop variable i, but AddRange enumerates the Select at
                    // once within the same pass, so each column gets the index of its current
                    // band.
                    colls.AddRange(bgv.Bands[i].Columns.Cast<BandedGridColumn>().Select(c => new UserLayoutColumn
                    {
                        Id = c.Name,
                        Visible = c.Visible,
                        VisibleIndex = c.VisibleIndex,
                        SortIndex = c.SortIndex,
                        SortOrder = c.SortOrder,
                        GroupIndex = c.GroupIndex,
                        Width = c.Width,
                        BandIndex = i
                    }));
                }
            }
            else
            {
                colls.AddRange(gridView.Columns.Cast<GridColumn>().Select(c => new UserLayoutColumn
                {
                    Id = c.Name,
                    Visible = c.Visible,
                    VisibleIndex = c.VisibleIndex,
                    SortIndex = c.SortIndex,
                    SortOrder = c.SortOrder,
                    GroupIndex = c.GroupIndex,
                    Width = c.Width
                }));
            }
            return new UserLayout { 
                ShowFindPanel = gridView.IsFindPanelVisible,
                Columns = colls
            };
        }
        public List<UserLayout> GetLayouts(GridView gv)
        {
            var name = GetGridName(gv);
            // Excludes the auto-saved entry, so only named layouts for this grid are returned.
            return _userLayouts.FindAll(p => p.GridName == name && p.Id != Guid.Empty);
        }

        private void menu_GetItemData(object? sender, EventArgs e)
        {
            var menu = (BarSubItem)sender!;
            var gv = (GridView)menu.Tag!;
            // Adds only layouts whose id is not yet the tag of an existing link, so opening the
            // menu again does not add duplicates.
            var layouts = GetLayouts(gv).Where(l => menu.ItemLinks.All(c => !CompareGuid(c.Item.Tag, l.Id))).ToList();
            layouts.ForEach(l =>
            {
                var a = new BarButtonItem
                {
                    Caption = l.Name,
                    Tag = l.Id
                };
                a.ItemClick += b_ItemClick;
                menu.AddItem(a);
            });

            if (menu.ItemLinks.All(c => !CompareGuid(c.Item.Tag, ManageItemId)))
            {
                var item = new BarButtonItem()
                {
                    Caption = Resources.ManageLayouts,
                    Tag = ManageItemId
                };
                item.ItemClick += manage_ItemClick;
                // Each fixed item is added once; Manage Layouts starts a separate group below the
                // named layouts.
                menu.AddItem(item).BeginGroup = true;
            }
            if (menu.ItemLinks.All(c => !CompareGuid(c.Item.Tag, DefItemId)))
            {
                var item = new BarButtonItem
                {
                    Caption = Resources.RestoreDefaultLayout,
                    Tag = DefItemId
                };
                item.ItemClick += def_ItemClick;
                menu.AddItem(item);
            }
            if (menu.ItemLinks.All(c => !CompareGuid(c.Item.Tag, ChooserItemId)))
            {
                var item = new BarButtonItem()
                {
                    Caption = Resources.ColumnChooser,
                    Tag = ChooserItemId
                };
                item.ItemClick += (_, _) =>
                {
                    // The lambda captures this menu's view, so the column chooser opens for that
                    // grid.
                    gv.ShowCustomization();
                };
                menu.AddItem(item);
            }
        }

        /// <summary>
        /// Tags may hold a Guid or its string form; any other value, including null, never matches.
        /// </summary>
        private static bool CompareGuid(object? obj, Guid guid) => obj switch
        {
            Guid g => g == guid,
            string s when Guid.TryParse(s, out var value) => value == guid,
            _ => false
        };

        private void def_ItemClick(object? sender, ItemClickEventArgs e)
        {
            RestoreDefaultLayout((GridView)e.Link.OwnerItem.Tag);
        }

        private void manage_ItemClick(object? sender, ItemClickEventArgs e)
        {
            using var dlg = new LayoutDialog(this, (GridView)e.Link.OwnerItem.Tag);
            dlg.ShowDialog();
        }

        private void b_ItemClick(object? sender, ItemClickEventArgs e)
        {
            // A named layout item stores its layout id in its Tag, as set in menu_GetItemData.
            RestoreUserLayout((GridView)e.Link.OwnerItem.Tag, (Guid)e.Item.Tag);
        }

        private void GridView_PopupMenuShowing(object? sender, PopupMenuShowingEventArgs e)
        {
            // Entries are added only to the column header menu, and only when it was opened on a
            // column; the view is passed along in the Tag.
            if (e.MenuType == GridMenuType.Column)
            {
                var menu = (GridViewColumnMenu)e.Menu;
                if (menu.Column != null)
                {
                    menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(Resources.ManageLayouts, GridView_ManageLayouts)
                    {
                        Tag = sender,
                        BeginGroup = true
                    });
                    menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(Resources.RestoreDefaultLayout, GridView_RestoreDefaultLayout)
                    {
                        Tag = sender
                    });
                }
            }
        }

        private void GridView_Layout(object? sender, EventArgs e)
        {
            // Any layout change rewrites the whole file with this grid's current state as its
            // auto-saved entry.
            SaveUserLayout((GridView)sender!, Guid.Empty, string.Empty);
        }

        private void GridView_ManageLayouts(object? sender, EventArgs e)
        {
            using var dlg = new LayoutDialog(this, (GridView)((DevExpress.Utils.Menu.DXMenuItem)sender!).Tag);
            dlg.ShowDialog();
        }

        private void GridView_RestoreDefaultLayout(object? sender, EventArgs e)
        {
            RestoreDefaultLayout((GridView)((DevExpress.Utils.Menu.DXMenuItem)sender!).Tag);
        }

        private void RestoreDefaultLayout(GridView gv)
        {
            var name = GetGridName(gv);
            // Does nothing if no default was captured for this grid name. Because LoadUserLayout
            // saves what it loads, the default also becomes the stored auto-saved state.
            if (_defaultLayouts.TryGetValue(name, out UserLayout? layout))
            {
                LoadUserLayout(gv, layout);
                gv.BestFitColumns();
            }
        }

        public void Dispose()
        {
            // Only the in-memory list is cleared; the file, the captured defaults and the event
            // handlers hooked onto views are left untouched.
            _userLayouts.Clear();
        }
        #endregion
    }
}
