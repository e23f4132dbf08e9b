/*
 * Contract for grid layouts: setting presets, applying a layout to a grid view with an optional
 * menu, and saving, restoring, renaming, deleting and listing user layouts keyed by Guid.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Controls.Layouts;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Controls.Services;

using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

public interface ILayoutManager : IDisposable
{
    void SetPresetLayouts();
    void ApplyLayout(GridView gridView, BarSubItem? menu = null);
    void RestoreUserLayout(GridView gv, Guid id);
    void DeleteUserLayout(Guid id);
    void RenameUserLayout(Guid id, string name);
    void SaveUserLayout(GridView gridView, Guid id, string name);
    List<UserLayout> GetLayouts(GridView gv);
}
