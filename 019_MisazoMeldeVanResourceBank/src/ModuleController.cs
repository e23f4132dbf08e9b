/*
 * Opens the resource bank view when a ShowResourceBankArgs event is published. Autofac calls Start
 * once the container is built, and Start subscribes the handler. If the chosen workspace can
 * activate an already open IResourceBankView, that view is reused. Otherwise the handler builds a
 * new page for the event's project and addition ids and shows it in a way that depends on the
 * workspace type.
 */
using Autofac;
using DevExpress.XtraBars.Docking;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.ResourceBank.Views.ResourceBank;
using Misazo.MeldeVan.ResourceBank.Views.Workers;

namespace Misazo.MeldeVan.ResourceBank
{
    public class ModuleController(ILifetimeScope scope, IEventAggregator events) : IStartable
    {
        public void Start()
        {
            events.Subscribe<ShowResourceBankArgs>(ShowResourceBank);
        }

        private void ShowResourceBank(ShowResourceBankArgs args)
        {
            // An event without a workspace falls back to the IWorkspace registered under the name
            // MainWorkspace, which is resolved from the scope again on each call.
            var workspace = args.Workspace ?? MainWorkspace;
            if (!workspace.TryActivate<IResourceBankView>())
            {
                var page = scope.View<ResourceBankFactory>(f => f(args.ProjectId, args.AdditionId));
                page.Dock = System.Windows.Forms.DockStyle.Fill;
                // Only these two workspace types are handled; for any other type the page is
                // created but never shown.
                if (workspace is DockManagerTabbedWorkspace dock)
                {
                    dock.Show(page, info =>
                    {
                        info.Dock = DockingStyle.Right;
                        info.TabText = Properties.Resources.ProjectResourceBank;
                        info.Text = Properties.Resources.ProjectResourceBank;
                        // The floating width is fixed at 350 while the height comes from the
                        // event.
                        info.FloatSize = new System.Drawing.Size(350, args.Height);
                    });
                }
                else if (workspace is MdiWorkspace mdi)
                {
                    mdi.Show(page, info =>
                    {
                        info.ControlBox = true;
                        info.Text = Properties.Resources.MenuItemManageGlobalRB;
                    });
                }
            }
        }

        IWorkspace MainWorkspace => scope.ResolveNamed<IWorkspace>("MainWorkspace");
    }
}
