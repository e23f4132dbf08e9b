/*
 * Gallery view contract: it reports HasPictures, can be set ReadOnly and raises Changed.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Gallery;

public interface IGalleryView : IViewWithCommand<IGalleryViewCommand>, IView
{
	bool HasPictures { get; }

	bool ReadOnly { get; set; }

	event EventHandler Changed;
}
