/*
 * Binds to a filtered snapshot of a BindingList and rebuilds that snapshot when items are added,
 * deleted or the list is reset.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace Misazo.MeldeVan.Controls;

public class BindingSourceEx : BindingSource
{
    private Action _filter;
    private Action _unhook;

    public BindingSourceEx(IContainer container) : base(container)
    {
    }

    public void SetFilteredSource<T>(BindingList<T> blist, Func<T, bool> filter)
    {
        // ListChanged is hooked on the given list; a list hooked by an earlier call is unhooked.
        _unhook?.Invoke();
        blist.ListChanged += Blist_ListChanged;
        _unhook = () => { blist.ListChanged -= Blist_ListChanged; };
        // Only the first call registers the Disposed handler, which invokes whichever unhook is
        // current at that time.
        if (_filter == null)
        {
            Disposed += (_, _) =>
            {
                _unhook?.Invoke();
            };
        }

        // The source is a copied List, so editing an item's properties does not trigger a
        // refilter.
        _filter = () => DataSource = blist.Where(filter).ToList();

        _filter();
    }

    private void Blist_ListChanged(object sender, ListChangedEventArgs e)
    {
        if (e.ListChangedType == ListChangedType.ItemAdded ||
            e.ListChangedType == ListChangedType.ItemDeleted ||
            e.ListChangedType == ListChangedType.Reset)
        {
            _filter();
        }
    }
}
