/*
 * A dialog view exposing the selected ListManagerView.ListItem and a ClearSorting call to reset
 * its ordering.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.ListManager;

public interface IListManagerView : IViewWithCommand<IListManagerViewCommand>, IView, IDialog
{
	ListManagerView.ListItem CurrentItem { get; }

	void ClearSorting();
}
