/*
 * A view with a read-only Toggle flag that takes GeminiApiLogging entries one at a time through
 * AddProjectsApiLog.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.GeminiConnected.Trace.Models;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.Trace;

public interface ITraceView : IViewWithCommand<ITraceViewCommand>, IView
{
	bool Toggle { get; }

	void AddProjectsApiLog(GeminiApiLogging item);
}
