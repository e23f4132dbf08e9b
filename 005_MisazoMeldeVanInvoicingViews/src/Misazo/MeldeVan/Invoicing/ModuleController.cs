/*
 * Routes five event types from the event aggregator to handlers that open invoicing screens. Start
 * subscribes each handler. Most handlers first try to bring forward a view of that type that is
 * already open. If none is open, the handler builds a new view from the Autofac scope, docks it
 * and shows it with window or tab settings. The outgoing invoice and addition handlers use the
 * workspace carried in their event args, and the import view opens in the modal workspace after an
 * Excel file is picked. The main and modal workspaces are looked up by name on every access.
 */
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Autofac;

using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Invoicing.Views.Addition;
using Misazo.MeldeVan.Invoicing.Views.Import;
using Misazo.MeldeVan.Invoicing.Views.IncomingInvoice;
using Misazo.MeldeVan.Invoicing.Views.HoursResources;
using Misazo.MeldeVan.Invoicing.Views.OutgoingInvoice;

namespace Misazo.MeldeVan.Invoicing;

/// <summary>
/// Autofac calls Start on IStartable components when the container is built, so the subscriptions
/// exist from startup.
/// </summary>
public class ModuleController(ILifetimeScope scope, IEventAggregator events) : IStartable
{
    /// <summary>
    /// A property rather than a field, so each read does a fresh named lookup in the scope.
    /// </summary>
    private IWorkspace MainWorkspace => scope.ResolveNamed<IWorkspace>("MainWorkspace");

    private IWorkspace ModalWorkspace => scope.ResolveNamed<IWorkspace>("ModalWindows");


    public void Start()
    {
        // The additions handler returns a Task, so it goes through SubscribeTask; the other four
        // handlers are synchronous.
        events.SubscribeTask<ShowAdditionsArgs>(ShowAdditionsAsync);
        events.Subscribe<ShowInvoicesArgs>(ShowInvoices);
        events.Subscribe<ShowHoursRegistryArgs>(ShowHoursRegistry);
        events.Subscribe<ShowIncomingInvoicesArgs>(ShowIncomingInvoices);
        events.Subscribe<ImportInvoicesArgs>(ImportInvoices);
    }

    private void ImportInvoices(ImportInvoicesArgs args)
    {
        using OpenFileDialog openFileDialog = new()
        {
            Multiselect = false,
            Filter = FileFilters.Excel,
            Title = Resources.BrowseExcelFile,
            RestoreDirectory = true
        };

        // Cancelling or closing the dialog ends the import before any view is created.
        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        using IImportView importInvoicesView = scope.View<IImportView>();
        importInvoicesView.LoadDocument(openFileDialog.FileName);
        // The view is created and filled before its size is read, so the window is sized to the
        // loaded content.
        importInvoicesView.CreateControl();
        importInvoicesView.Dock = DockStyle.Fill;

        var filename = Path.GetFileName(openFileDialog.FileName);
        // Filename and size are captured as locals for the configuration lambda below.
        var size = importInvoicesView.Size;

        ModalWorkspace.Show<WindowSmartPartInfo>(importInvoicesView, info =>
        {
            info.ControlBox = true;
            info.Modal = true;
            info.Icon = Images.Properties.Resources.meldevan;
            info.Text = filename;
            info.ClientSize = size;
            info.StartPosition = FormStartPosition.CenterScreen;
            // The window opens maximized; ClientSize is the size it gets when restored.
            info.WindowState = FormWindowState.Maximized;
            info.FormBorderStyle = FormBorderStyle.FixedDialog;
        });
    }

    private void ShowIncomingInvoices(ShowIncomingInvoicesArgs args)
    {
        // An already open incoming invoice view is brought forward instead of opening a second
        // copy.
        bool activated = MainWorkspace.TryActivate<IIncomingInvoiceView>();
        if (activated)
        {
            return;
        }

        IIncomingInvoiceView view = scope.View<IIncomingInvoiceView>();
        view.Dock = DockStyle.Fill;

        MainWorkspace.Show(view, info =>
        {
            info.Text = Resources.MenuItemIncomingInvoices;
        });
    }

    private void ShowHoursRegistry(ShowHoursRegistryArgs args)
    {
        // Same reuse check as above, for the hours register view.
        bool activated = MainWorkspace.TryActivate<IHoursResourcesView>();
        if (activated)
        {
            return;
        }

        IHoursResourcesView view = scope.View<IHoursResourcesView>();
        view.Dock = DockStyle.Fill;

        MainWorkspace.Show(view, info =>
        {
            info.Text = Resources.HoursRegister;
        });
    }


    private void ShowInvoices(ShowInvoicesArgs args)
    {
        // The check and the Show call use args.Workspace, not MainWorkspace, so reuse depends on
        // the workspace given by the sender.
        bool activated = args.Workspace.TryActivate<IOutgoingInvoiceView>();

        if (activated)
        {
            return;
        }

        // The factory takes the project id, so the new view is built for that project.
        IView view = scope.View<OutgoingInvoiceFactory>(f => f.Invoke(args.ProjectId));
        view.Dock = DockStyle.Fill;

        args.Workspace.Show<XtraTabSmartPartInfo>(view, info =>
        {
            info.Text = Resources.OutgoingInvoices;
            info.Image = Images.Properties.Resources.Accounting_16x16;
        });

        // Registers a callback that refreshes timework on this view; the cast assumes the factory
        // produced an IOutgoingInvoiceView.
        AsyncEventHandling.OnAsyncWhenSmartPartActivated(
            args.Workspace,
            view,
            v => ((IOutgoingInvoiceView)v).RefreshTimeworkAsync());
    }

    private async Task ShowAdditionsAsync(ShowAdditionsArgs args)
    {
        IAdditionView view = null;
        // The ref overload also returns the open view, so unread notes can be shown on it.
        bool activated = args.Workspace.TryActivate<IAdditionView>(ref view);

        if (activated)
        {
            // When the view is reused, unread notes are awaited right away, and only if requested.
            if (args.ShowUnreadNotes)
            {
                await view.ShowUnreadNotesAsync();
            }

            return;
        }

        // The cast fails at runtime if the factory result does not implement IAdditionView.
        view = (IAdditionView)scope.View<AdditionFactory>(f => f.Invoke(args.ProjectId));
        view.Dock = DockStyle.Fill;

        // For a new view the notes call is deferred until the view is ready; a completed task is
        // passed when no notes are requested.
        view.RunAfterViewReady(() => args.ShowUnreadNotes ? view.ShowUnreadNotesAsync() : Task.CompletedTask);

        args.Workspace.Show<XtraTabSmartPartInfo>(view, info =>
        {
            info.Text = Resources.Addition;
            info.Image = Images.Properties.Resources.AddItem_16x16;
        });
    }
}
