/*
 * Turns UI navigation events into views shown in the application's workspaces. Start first shows
 * the start page, then registers one handler per event type on the event aggregator. Most handlers
 * try to activate a view of the wanted type that is already open, either in the main workspace or
 * in the workspace the event carries. Only when none is found do they resolve a new view from the
 * Autofac scope, dock it to fill, and show it with a title. Opening a project first asks the
 * mediator for the project's name and whether it is a master project, and master projects are
 * handed on by publishing another event. The copy and export views are created on each call and
 * disposed when their handler returns.
 */
using Autofac;
using MediatR;
using Misazo.MeldeVan.Images;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Views.Budgeting;
using Misazo.MeldeVan.Module.Views.CopyProject;
using Misazo.MeldeVan.Module.Views.ExportBudgetToXml;
using Misazo.MeldeVan.Module.Views.ExportBudgetToXml.Models;
using Appearance = Misazo.MeldeVan.Module.Views.ExportBudgetToXml.Models.Appearance;
using Misazo.MeldeVan.Module.Views.GeminiConnected.Trace;
using Misazo.MeldeVan.Module.Views.InternalSettings;
using Misazo.MeldeVan.Module.Views.MediatorMessaging;
using Misazo.MeldeVan.Module.Views.Metadata;
using Misazo.MeldeVan.Module.Views.OpenProject;
using Misazo.MeldeVan.Module.Views.ProjectReport;
using Misazo.MeldeVan.Module.Views.ProjectWorkspace;
using Misazo.MeldeVan.Module.Views.Settings;
using Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory;
using Misazo.MeldeVan.Module.Views.StartPage;
using Misazo.MeldeVan.Module.Views.SqlProfiler;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.MasterProject.Query;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Resources = Misazo.MeldeVan.Module.Properties.Resources;
using ImageResources = Misazo.MeldeVan.Images.Properties.Resources;
using Misazo.MeldeVan.CompositeUI.Presentation;
using System.Windows.Forms;

namespace Misazo.MeldeVan.Module;

/// <summary>
/// Implements Autofac's IStartable, so the container calls Start once when it is built, and that is
/// where every subscription is made.
/// </summary>
public class ModuleController : IStartable
{
    private readonly ILifetimeScope scope;
    private readonly IEventAggregator events;
    private readonly ISender mediator;

    public ModuleController(ILifetimeScope scope,
        IEventAggregator events,
        ISender mediator)
    {
        this.scope = scope;
        this.events = events;
        this.mediator = mediator;
    }

    /// <summary>
    /// Resolved by name from the scope on every access rather than cached, so the name must match
    /// the main workspace's registration.
    /// </summary>
    private CompositeUI.WinForms.Workspaces.IWorkspace MainWorkspace =>
        scope.ResolveNamed<CompositeUI.WinForms.Workspaces.IWorkspace>("MainWorkspace");

    /// <summary>
    /// Resolved on every access, and read only to record which project the user opened last.
    /// </summary>
    private IUser User => scope.Resolve<IUser>();

    public void Start()
    {
        // The start page is shown before any handler is registered.
        ShowStartPage();

        events.Subscribe<ShowBudgetArgs>(ShowBudget);
        events.Subscribe<ShowMetadataArgs>(ShowMetadata);
        events.Subscribe<ExportBudgetToXmlArgs>(ExportBudgetToXml);
        // These two handlers return a Task and go through SubscribeTask, while the rest are
        // synchronous.
        events.SubscribeTask<ProjectChangedArgs>(ProjectChangedAsync);
        events.SubscribeTask<OpenProjectArgs>(OpenProjectAsync);
        events.Subscribe<ShowOpenProjectArgs>(ShowOpenProject);
        events.Subscribe<ShowProjectListArgs>(ShowProjectList);
        events.Subscribe<ShowSettingsArgs>(ShowSettings);
        events.Subscribe<CopyProjectArgs>(CopyProject);
        events.Subscribe<OpenSqlProfilerArgs>(OpenSqlProfiler);
        events.Subscribe<OpenMediatorMessagingArgs>(OpenMediatorMessaging);
        events.Subscribe<OpenGeminiConnectedTraceArgs>(OpenGeminiConnectedTrace);
        events.Subscribe<OpenInternalSettings>(OpenInternalSettings);
    }

    private void ShowStartPage()
    {
        // A start page that is already open is brought to the front, so calling this again does
        // not open a second one.
        if (!MainWorkspace.TryActivate<IStartPageView>())
        {
            IStartPageView startPage = scope.View<IStartPageView>();
            startPage.Dock = DockStyle.Fill;
            MainWorkspace.Show(startPage, info =>
            {
                info.Text = Resources.WindowTitleStartPage;
            });
        }
    }

    /// <summary>
    /// The project id goes into the factory, so the view is bound to that project when it is
    /// created, and it is disposed when the method returns.
    /// </summary>
    private void CopyProject(CopyProjectArgs args)
    {
        using IView view = scope.View<CopyProjectFactory>(factory => factory(args.ProjectId));
        ((ICopyProjectView)view).Show();
    }

    private void ShowSettings(ShowSettingsArgs args)
    {
        if (!MainWorkspace.TryActivate<ISettingsView>())
        {
            ISettingsView view = scope.View<ISettingsView>();
            view.Dock = DockStyle.Fill;
            MainWorkspace.Show(view, info =>
            {
                info.Text = Resources.MeldeVanSettings;
            });
        }

        // This runs whether the settings view was just created or already open, and the ?. skips
        // the call if View returns null.
        if (args.ShowOrganizationView)
        {
            MainWorkspace.View<ISettingsView>()?.ShowView<IActiveDirectoryView>();
        }
    }

    private void ShowProjectList(ShowProjectListArgs args)
    {
        if (!MainWorkspace.TryActivate<IProjectStatisticsView>())
        {
            IProjectStatisticsView view = scope.View<IProjectStatisticsView>();
            view.Dock = DockStyle.Fill;
            MainWorkspace.Show(view, info =>
            {
                info.Text = Resources.ProjectList;
            });
        }
    }

    private void ShowOpenProject(ShowOpenProjectArgs args)
    {
        if (!MainWorkspace.TryActivate<IOpenProjectView>())
        {
            IOpenProjectView view = scope.View<IOpenProjectView>();
            view.Dock = DockStyle.Fill;
            MainWorkspace.Show(view, info =>
            {
                info.Text = Resources.OpenProject;
            });
            // The activation callback is registered only in the branch that creates the view, so
            // it is attached once for each new view.
            MainWorkspace.OnAsyncWhenSmartPartActivated(view, _ => _.RefreshViewAsync());
        }
    }

    private async Task OpenProjectAsync(OpenProjectArgs args)
    {
        // If a workspace for the same project id is already open, it is activated and reused, and
        // the queries below are skipped; only the metadata and budget requests at the end then
        // apply.
        if (!MainWorkspace.TryActivate<IProjectWorkspaceView>(out var projectWorkspace, _ => _.ProjectId == args.ProjectId))
        {
            string projectName = await mediator.Send(new GetProjectName(args.ProjectId));
            // The project is recorded as last opened before the master-project check, so master
            // projects are recorded too.
            await mediator.Send(new RememberLastOpenedProject(args.ProjectId, User.Id));
            if (await mediator.Send(new IsMasterProject(args.ProjectId)))
            {
                // A master project goes to whatever handles OpenMasterProjectArgs, and the early
                // return means OpenMetadata and OpenBudgetFocusId are not applied here.
                events.Publish(new OpenMasterProjectArgs(args.ProjectId, projectName));
                return;
            }

            projectWorkspace = (IProjectWorkspaceView)scope.View<ProjectWorkspaceFactory>(factory => factory(args.ProjectId));
            projectWorkspace.Dock = DockStyle.Fill;
            // Each time a project workspace is activated, the floating panels of the budget view
            // in every open project workspace are turned off, and then turned back on only in the
            // one just activated. For example, switching from project A to project B hides A's
            // panels and shows B's.
            MainWorkspace.WhenSmartPartActivated<IProjectWorkspaceView>(projectWorkspace, _ =>
            {
                foreach (var ws in MainWorkspace.SmartParts)
                {
                    if (ws is IProjectWorkspaceView c)
                    {
                        c.Workspace.View<IBudgetView>()?.ToggleFloatingPanels(false);
                    }
                }

                _.Workspace.View<IBudgetView>()?.ToggleFloatingPanels(true);
            });
            MainWorkspace.Show(projectWorkspace, info =>
            {
                info.Text = projectName;
            });
            
            // A start page refresh is requested only when a new project workspace was created.
            events.Publish(new RefreshStartPageArgs());
        }

        if (args.OpenMetadata)
        {
            // Runs for both reused and new workspaces, and projectWorkspace is set here because
            // the master-project path has already returned.
            await projectWorkspace.ProjectBoard.ShowMetadataAsync(args.OpenGcTab);
        }

        if (args.OpenBudgetFocusId is not null)
        {
            await projectWorkspace.ProjectBoard.ShowBudgetAsync(args.OpenBudgetFocusId);
        }
    }

    private async Task ProjectChangedAsync(ProjectChangedArgs args)
    {
        // When no open workspace matches the project id, nothing happens and no query is sent.
        if (MainWorkspace.View<IProjectWorkspace>(_ => _.ProjectId == args.ProjectId) is { } view)
        {
            string projectName = await mediator.Send(new GetProjectName(args.ProjectId));
            // The window's title is reloaded through the mediator, and its client size is set to
            // the view's current size.
            MainWorkspace.Apply<WindowSmartPartInfo>(view, info =>
            {
                info.ControlBox = true;
                info.Modal = true;
                info.Text = projectName;
                info.ClientSize = view.Size;
            });
        }
    }

    private void ExportBudgetToXml(ExportBudgetToXmlArgs args)
    {
        // Four ids are passed to the factory, and which of them are null depends on where the
        // export started.
        using var view = (IExportBudgetToXmlView)scope.View<ExportBudgetToXmlFactory>(factory => factory(args.ProjectId, args.AdditionId, args.SubcontractorId, args.OutgoingInvoiceId));
        // View appearance selection
        if (args.FromBudget)
        {
            // The checks run in a fixed order: FromBudget, then FromProjectList, then the invoice
            // id, then the subcontractor id. So when an event has both an invoice id and a
            // subcontractor id, the appearance is OutgoingInvoice. If none of them holds,
            // Appearance keeps whatever value the view gave it.
            view.Appearance = Appearance.Budget;
        }
        else if (args.FromProjectList)
        {
            view.Appearance = Appearance.Project;
        }
        else if (args.OutgoingInvoiceId != null)
        {
            view.Appearance = Appearance.OutgoingInvoice;
        }
        else if (args.SubcontractorId != null)
        {
            view.Appearance = Appearance.Subcontractor;
        }
        // Show view
        view.Show();
    }

    private void ShowMetadata(ShowMetadataArgs args)
    {
        // The check runs in the workspace carried by the event rather than the main workspace, so
        // each project workspace gets its own metadata tab.
        if (!args.Workspace.TryActivate<IMetadataView>())
        {
            IView metadata = scope.View<MetadataFactory>(factory => factory(args.ProjectId));
            metadata.Dock = DockStyle.Fill;
            args.Workspace.Show<XtraTabSmartPartInfo>(metadata, info =>
            {
                info.Text = Resources.ProjectMetadata;
                info.Image = ImageResources.checkbox_16x16;
            });
            // The Gemini Connected tab is chosen only for a newly created view, so ShowGcTab has
            // no effect when the metadata view is already open.
            if (args.ShowGcTab)
            {
                // The factory returns an IView, and this type test skips the tab switch if the
                // view does not implement IMetadataView.
                if (metadata is IMetadataView metadataView)
                {
                    metadataView.ShowGeminiConnectedTab();
                }
            }
        }
    }

    private void ShowBudget(ShowBudgetArgs args)
    {
        if (!args.Workspace.TryActivate<IBudgetView>(out var view))
        {
            view = (IBudgetView)scope.View<BudgetFactory>(factory => factory(args.ProjectId));
            view.Dock = DockStyle.Fill;
            // For a new view, the focus and notes steps wait until the view raises Loaded, and the
            // handler uses the args of the event that created it.
            view.Loaded += () =>
            {
                // Focus on a row in under budget page
                if (args.FocusBudgetId.HasValue)
                {
                    view.SetFocusedBudget(args.FocusBudgetId.Value);
                }

                // Show user's notes?
                if (args.ShowUnreadNotes)
                {
                    view.ShowUnreadNotes();
                }
            };
            args.Workspace.Show<XtraTabSmartPartInfo>(view, info =>
            {
                info.Text = Resources.Budget;
                info.Image = ImageResources.project_16x16;
            });
        }
        else
        {
            // Show user's notes?
            if (args.ShowUnreadNotes)
            {
                // When the budget view is already open, only the unread notes are shown, and
                // FocusBudgetId is not applied in this branch.
                view.ShowUnreadNotes();
            }
        }
    }

    /// <summary>
    /// Uses the same activate-or-create pattern in the main workspace as the settings and project
    /// list handlers.
    /// </summary>
    private void OpenSqlProfiler(OpenSqlProfilerArgs args)
    {
        if (!MainWorkspace.TryActivate<ISqlProfilerView>())
        {
            ISqlProfilerView view = scope.View<ISqlProfilerView>();
            view.Dock = DockStyle.Fill;
            MainWorkspace.Show(view, info =>
            {
                info.Text = Resources.SqlServerProfiler;
            });
        }
    }

    private void OpenMediatorMessaging(OpenMediatorMessagingArgs args)
    {
        if (!MainWorkspace.TryActivate<IMediatorMessagingView>())
        {
            IMediatorMessagingView view = scope.View<IMediatorMessagingView>();
            view.Dock = DockStyle.Fill;
            MainWorkspace.Show(view, info =>
            {
                info.Text = Resources.InProcessMessaging;
            });
        }
    }

    private void OpenGeminiConnectedTrace(OpenGeminiConnectedTraceArgs args)
    {
        if (!MainWorkspace.TryActivate<ITraceView>())
        {
            ITraceView view = scope.View<ITraceView>();
            view.Dock = DockStyle.Fill;
            MainWorkspace.Show(view, info =>
            {
                info.Text = Resources.WebDebugger;
            });
        }
    }

    private void OpenInternalSettings(OpenInternalSettings args)
    {
        if (!MainWorkspace.TryActivate<IInternalSettingsView>())
        {
            IInternalSettingsView view = scope.View<IInternalSettingsView>();
            view.Dock = DockStyle.Fill;
            MainWorkspace.Show(view, info =>
            {
                info.Text = Resources.InternalSettings;
            });
        }
    }
}
