using System.Reactive.Linq;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.Services;

namespace Misazo.MeldeVan.Module.Views.SqlProfiler;

/// <summary>
/// Pushes the statistics of every SqlClient command to the view while it is open.
/// </summary>
public class SqlProfilerPresenter : Presenter<ISqlProfilerView>
{
    public SqlProfilerPresenter(ISqlProfilerView view, SqlDiagnosticListener listener) : base(view)
    {
        // Commands run on any thread; the statistics are marshalled to the view's context, read
        // once the view is ready, and the subscription ends when the view is disposed.
        View.RunAfterViewReady(() =>
        {
            var statistics = listener.Observable
                .ObserveOn(SynchronizationContext.Current!)
                .Subscribe(View.SetStatistics);

            View.DisposeWith(statistics);

            return Task.CompletedTask;
        });
    }
}
