/*
 * Opens the logbook screen when a ShowLogBookArgs event arrives, once Start has subscribed the
 * handler. Each event either brings an existing logbook view forward in the event's workspace or
 * builds and shows a new tab.
 */
using Autofac;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Production.Views.Logbook;

namespace Misazo.MeldeVan.Production;

public class ModuleController : IStartable
{
    #region Private Members

    private readonly ILifetimeScope _scope;
    private readonly IEventAggregator _events;


    #endregion

    #region Constructors

    public ModuleController(ILifetimeScope scope, IEventAggregator events)
    {
        _scope = scope;
        _events = events;
    }

    #endregion

    #region IStartable members

    public void Start()
    {
        _events.Subscribe<ShowLogBookArgs>(ShowLogBook);
    }

    private void ShowLogBook(ShowLogBookArgs args)
    {
        // If the workspace can activate an existing ILogbookView, that view is used and no second
        // one is built.
        if (args.Workspace.TryActivate<ILogbookView>()) return;

        // The factory gets the event's project id and permission.
        var view = _scope.View<LogbookFactory>(f => f(args.ProjectId, args.UserPermission));
        view.Dock = System.Windows.Forms.DockStyle.Fill;
        args.Workspace.Show<XtraTabSmartPartInfo>(view, info =>
        {
            info.Text = Properties.Resources.Logbook;
            info.Image = Images.Properties.Resources.logbook_16x16;
        });
    }

    #endregion
}
