/*
 * A view with a read-only Toggle flag that takes RequestMessage entries one at a time through
 * AddRequestMessage.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.MediatorMessaging.Models;

namespace Misazo.MeldeVan.Module.Views.MediatorMessaging;

public interface IMediatorMessagingView : IViewWithCommand<IMediatorMessagingViewCommand>, IView
{
	bool Toggle { get; }

	void AddRequestMessage(RequestMessage message);
}
