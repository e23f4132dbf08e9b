/*
 * Settings host view that displays a child view chosen by the type argument TView.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Settings;

public interface ISettingsView : IViewWithCommand<ISettingsViewCommand>, IView
{
	void ShowView<TView>() where TView : class, IView;
}
