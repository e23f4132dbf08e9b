/*
 * Opens the module's statistics screens as tabs in a workspace in response to events. Start
 * registers one handler per event type on the event aggregator. Each handler first tries to
 * activate an open view of its interface and stops if that succeeds. Otherwise it builds a new
 * view for the event's project through a factory resolved from the lifetime scope, shows it as a
 * tab with a caption and icon, and ties the view's data refresh to the tab's activation. The four
 * handlers differ only in view type, factory, caption and icon.
 */
using Autofac;
using Autofac.Features.Indexed;
using Misazo.MeldeVan.CompositeUI;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Statistics.Views.CostGroupStatistics;
using Misazo.MeldeVan.Statistics.Views.ProdCodeStatistics;
using Misazo.MeldeVan.Statistics.Views.ResourceStatistics;
using Misazo.MeldeVan.Statistics.Views.TimeStatistics;
using Resources = Misazo.MeldeVan.Statistics.Properties.Resources;
using ImageResources = Misazo.MeldeVan.Images.Properties.Resources;

namespace Misazo.MeldeVan.Statistics
{
    /// <summary>
    /// Handlers are wired only when Start runs; show events published before that reach nothing
    /// here.
    /// </summary>
    public class ModuleController : IStartable
    {
        /// <summary>
        /// Scope from which each handler resolves its view factory.
        /// </summary>
        private readonly ILifetimeScope _scope;
        private readonly IEventAggregator _events;

        public ModuleController(ILifetimeScope scope, IEventAggregator events)
        {
            _scope = scope;
            _events = events;
        }

        public void Start()
        {
            // One subscription per statistics screen; the event type alone selects which handler
            // runs.
            _events.Subscribe<ShowTimeStatisticsArgs>(ShowTimeStatistics);
            _events.Subscribe<ShowResourceStatisticsArgs>(ShowResourceStatistics);
            _events.Subscribe<ShowCostGroupStatisticsArgs>(ShowCostGroupStatistics);
            _events.Subscribe<ShowProdCodeStatArgs>(ShowProdCodeStat);
        }

        private void ShowCostGroupStatistics(ShowCostGroupStatisticsArgs args)
        {
            // If TryActivate reports success, the handler stops here, so no new view or tab is
            // built for this event.
            if (args.Workspace.TryActivate<ICostGroupStatisticsView>()) return;

            // The factory is invoked with the event's project id, so the view is bound to that
            // project from construction.
            var view = _scope.View<CostGroupStatisticsFactory>(f => f.Invoke(args.ProjectId));

            args.Workspace.Show<XtraTabSmartPartInfo>(view, info =>
            {
                info.Text = Resources.LocationCodeStatistics;
                info.Image = ImageResources.pieseries_16x16;
            });

            // The cast throws InvalidCastException if the factory's view does not implement
            // ICostGroupStatisticsView; the refresh itself runs when the tab is activated, not
            // here.
            args.Workspace.OnAsyncWhenSmartPartActivated((ICostGroupStatisticsView)view, v => v.RefreshDataAsync());
        }

        private void ShowResourceStatistics(ShowResourceStatisticsArgs args)
        {
            if (args.Workspace.TryActivate<IResourceStatisticView>()) return;

            var view = _scope.View<ResourceStatisticFactory>(f => f.Invoke(args.ProjectId));

            args.Workspace.Show<XtraTabSmartPartInfo>(view, info =>
            {
                info.Text = Resources.ResourceStatistics;
                info.Image = ImageResources.area_16x16;
            });

            args.Workspace.OnAsyncWhenSmartPartActivated((IResourceStatisticView)view, v => v.RefreshDataAsync());
        }

        private void ShowTimeStatistics(ShowTimeStatisticsArgs args)
        {
            if (args.Workspace.TryActivate<ITimeStatisticsView>()) return;

            var view = _scope.View<TimeStatisticsFactory>(f => f.Invoke(args.ProjectId));

            args.Workspace.Show<XtraTabSmartPartInfo>(view, info =>
            {
                info.Text = Resources.TimeStatistics;
                info.Image = ImageResources.kpi_16x16;
            });

            args.Workspace.OnAsyncWhenSmartPartActivated((ITimeStatisticsView)view, v => v.RefreshDataAsync());
        }

        private void ShowProdCodeStat(ShowProdCodeStatArgs args)
        {
            if (args.Workspace.TryActivate<IProdCodeStatisticsView>()) return;

            var view = _scope.View<ProdCodeStatisticsFactory>(f => f.Invoke(args.ProjectId));

            args.Workspace.Show<XtraTabSmartPartInfo>(view, info =>
            {
                info.Text = Resources.ProdCodeStat;
                info.Image = ImageResources.stackedbar2_16x16;
            });

            args.Workspace.OnAsyncWhenSmartPartActivated((IProdCodeStatisticsView)view, v => v.RefreshDataAsync());
        }
    }
}
