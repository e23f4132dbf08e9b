/*
 * Opens the production plan view when a ShowProductionPlanArgs event arrives, after Autofac starts
 * this controller as an IStartable. If the event's workspace already has such a view, that view is
 * activated and nothing new is built. Otherwise a view is resolved from the lifetime scope for the
 * given project and permission, and shown as a tab. It then reloads its data each time it is
 * activated.
 */
using Autofac;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.ProductionPlan.Views.ProductionPlan;

namespace Misazo.MeldeVan.ProductionPlan;

public class ModuleController(ILifetimeScope scope, IEventAggregator events) : IStartable
{
    private readonly ILifetimeScope _scope = scope;
    private readonly IEventAggregator _events = events;

    public void Start()
    {
        _events.Subscribe<ShowProductionPlanArgs>(ShowProductionPlan);
    }

    private void ShowProductionPlan(ShowProductionPlanArgs args)
    {
        if (args.Workspace.TryActivate<IProductionPlanView>()) return;

        var view = _scope.View<ProductionPlanFactory>(f => f(args.ProjectId, args.UserPermission));
        view.Dock = System.Windows.Forms.DockStyle.Fill;
        args.Workspace.Show<XtraTabSmartPartInfo>(view!, info =>
        {
            info.Text = Properties.Resources.ProductionPlan;
            info.Image = Images.Properties.Resources.chart_16x16;
        });
        args.Workspace.OnAsyncWhenSmartPartActivated((IProductionPlanView)view, (v) => v.RefreshDataAsync());
    }
}
