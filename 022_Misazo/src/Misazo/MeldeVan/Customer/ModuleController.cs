using Autofac;

using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Customer.Views;
using Misazo.MeldeVan.Customer.Views.Customer;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;

namespace Misazo.MeldeVan.Customer
{
    public class ModuleController : IStartable
    {
        private readonly ILifetimeScope _scope;
        private readonly IEventAggregator _events;

        public ModuleController(ILifetimeScope scope, IEventAggregator events)
        {
            _scope = scope;
            _events = events;
        }

        /// <summary>
        /// Resolved by name on each access, so every use asks the scope for the workspace
        /// registered as "MainWorkspace".
        /// </summary>
        private IWorkspace MainWorkspace => _scope.ResolveNamed<IWorkspace>("MainWorkspace");

        public void Start()
        {
            // Subscribing in Start, which Autofac calls once the container is built, means
            // requests raised before then get no view.
            _events.Subscribe<ShowContactRegistryArgs>(ShowContactRegistry);
        }

        /// <summary>
        /// Runs on every ShowContactRegistryArgs event; the args are not read, so repeated requests
        /// reuse one view rather than opening duplicates.
        /// </summary>
        private void ShowContactRegistry(ShowContactRegistryArgs args)
        {
            // Activate workspace smart part view if it exists, otherwise create workspace smart part view
            if (!MainWorkspace.TryActivate<ICustomerView>())
            {
                // Create workspace smart part view
                ICustomerView view = _scope.View<ICustomerView>();
                // Fill docking makes the view take the whole window smart part once it is shown.
                view.Dock = System.Windows.Forms.DockStyle.Fill;

                // Add view to the main workspace as window smart part view
                MainWorkspace.Show<WindowSmartPartInfo>(view, info =>
                    info.Text = Properties.Resources.ToolStripMenuCustomersShow);
            }
        }
    }
}
