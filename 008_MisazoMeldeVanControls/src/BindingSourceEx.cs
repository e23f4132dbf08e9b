using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace Misazo.MeldeVan.Controls;

public class BindingSourceEx : BindingSource
{
    private Action _filter;

    public BindingSourceEx(IContainer container) : base(container)
    {
    }

    public void SetFilteredSource<T>(BindingList<T> blist, Func<T, bool> filter)
    {
        // ListChanged is hooked only on the first call. Later calls only replace the filter.
        if (_filter == null)
        {
            blist.ListChanged += Blist_ListChanged;
            Disposed += (_, _) =>
            {
                blist.ListChanged -= Blist_ListChanged;
            };
        }

        // DataSource is a snapshot list, rebuilt on every refresh.
        _filter = () => DataSource = blist.Where(filter).ToList();

        _filter();
    }

    private void Blist_ListChanged(object sender, ListChangedEventArgs e)
    {
        // ItemChanged does not refresh, so an edit that changes the filter result appears only
        // after an add, delete or reset.
        if (e.ListChangedType == ListChangedType.ItemAdded ||
            e.ListChangedType == ListChangedType.ItemDeleted ||
            e.ListChangedType == ListChangedType.Reset)
        {
            _filter();
        }
    }
}
