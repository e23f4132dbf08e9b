/*
 * Runs the start page. The constructor keeps the services it needs and ties three event
 * subscriptions to the view's lifetime. It then gives the view one command object that bundles
 * every callback the view can use. ViewReadyAsync does the main load through MediatR: permissions,
 * company, recent projects with their Gemini connection state, conflicts, organization, portal URL
 * and service warning. Refresh and project-change events rerun that load. The permission fields
 * are only assigned in ViewReadyAsync, so permission callbacks depend on it having run first.
 */
using Autofac.Features.Indexed;
using DevExpress.XtraBars.Docking;
using MediatR;
using Semver;
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Account.Query;
using Misazo.MeldeVan.Application.Common.Enums;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.Customer.Query;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Application.Project.Query;
using GetProjectById = Misazo.MeldeVan.Application.Project.Query.GetProjectById;
using Misazo.MeldeVan.Application.ServiceBus.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Tenant.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Connected;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Module.Views.CreateProject;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList;

namespace Misazo.MeldeVan.Module.Views.StartPage;

public class StartPagePresenter : Presenter<IStartPageView>
{
    /// <summary>
    /// General user permissions from the first GetUserPermission call. They back HasReadRight, the
    /// recent-project filter and the Gemini projects check.
    /// </summary>
    private UserPermission                                    _permission;
    /// <summary>
    /// Result of the second GetUserPermission call, which passes true. It backs HasProjectReadRight
    /// and the any-right callback.
    /// </summary>
    private UserPermission                                    _projectPermission;
    private readonly IUser                                    _user;
    private readonly IEventAggregator                         _events;
    private readonly ProjectListFactory                       _geminiProjectsFactory;
    private readonly CreateProjectFactory                     _createProjectFactory;
    private readonly IMeldeVanSettings                          _settings;
    private readonly IMediator                                _mediator;
    /// <summary>
    /// Authentication clients are looked up by Apps key at call time, once for Gemini Connected and
    /// once for MeldeVan.
    /// </summary>
    private readonly IIndex<Apps, IAuthenticationClient>      _apps;
    private readonly IGeminiProjectResolver                   _geminiProjectResolver;
    private readonly IConnectedSettings                       _connectedSettings;
    /// <summary>
    /// Read only by GetPrereleaseIdentifier.
    /// </summary>
    private readonly SemVersion                               _semVersion;

    public StartPagePresenter(IStartPageView                   view,
                              IUser                            user,
                              IEventAggregator                 events,
                              ProjectListFactory               geminiProjectsFactory,
                              CreateProjectFactory             createProjectFactory,
                              IMeldeVanSettings                  settings,
                              IMediator                        mediator,
                              IIndex<Apps, IAuthenticationClient> apps,
                              IModuleSettings                  moduleSettings,
                              IConnectedSettings               connectedSettings,
                              IOnlineHelp                      help,
                              IApplicationLifetime             applicationLifetime,
                              IInfrastructureSettings          infrastructureSettings,
                              ICustomerList                    customerList,
                              SemVersion                       semVersion,
                              IGeminiProjectResolver           geminiProjectResolver) : base(view)
    {
        _user = user;
        _events = events;
        _geminiProjectsFactory = geminiProjectsFactory;
        _createProjectFactory = createProjectFactory;
        _settings = settings;
        _mediator = mediator;
        _apps = apps;
        _connectedSettings = connectedSettings;
        _semVersion = semVersion;
        _geminiProjectResolver = geminiProjectResolver;

        // Each subscription is disposed together with the view, so the handlers stop firing once
        // the view is gone.
        View.DisposeWith(
        [
            events.SubscribeTask<ProjectChangedArgs>(ProjectChangedAsync),
            events.SubscribeTask<RefreshStartPageArgs>(RefreshStartPageAsync),
            events.SubscribeTask<TenantSettingsChangedArgs>(TenantSettingsChangedAsync)
        ]);

        View.FullName          = user.FullName;
        View.Username          = user.Username;

        // The order of arguments must match the StartPageViewCommand constructor. Services not
        // stored in fields, such as moduleSettings, help and customerList, reach the view only
        // through these lambdas. The HasAnyRight lambda reads _projectPermission when invoked, so
        // it reflects the latest ViewReadyAsync.
        View.WithCommand(new StartPageViewCommand(ViewReadyAsync,
                                                  GetGeminiProjectsViewAsync,
                                                  GetCreateProjectView,
                                                  SaveProjectRecentOpenAsync,
                                                  HasReadRight,
                                                  HasProjectReadRight,
                                                  () => _projectPermission.HasAnyRight(),
                                                  OpenProject,
                                                  OpenProjectByIdAsync,
                                                  ShowOpenProjectView,
                                                  Fire,
                                                  GetTenantDisplayNameAsync,
                                                  SighInToGeminiConnectedAsync,
                                                  SighOutFromGeminiConnectedAsync,
                                                  SignOutFromMeldeVanAsync,
                                                  help.Open,
                                                  () => events.Publish(new OpenGeminiConnectedTraceArgs()),
                                                  () => moduleSettings,
                                                  GetLogoUrlAsync,
                                                  () => applicationLifetime.StopApplication(),
                                                  () => infrastructureSettings.FeedbackUri,
                                                  () => customerList,
                                                  GetPrereleaseIdentifier));
    }

    /// <summary>
    /// Loads and pushes all start page data. Permissions come first because the recent-project
    /// filter and GeminiProjectsEnabled read them. The refresh and project-change handlers also
    /// call this.
    /// </summary>
    private async Task ViewReadyAsync()
    {
        _permission = await _mediator.Send(new GetUserPermission(_user.Id));
        _projectPermission = await _mediator.Send(new GetUserPermission(_user.Id, true));

        View.Company = await _mediator.Send(new GetCompany());

        // Asks for at most 20 projects. The last argument is true when the user lacks the
        // ViewAllProjects read right.
        var recentProjects = await _mediator.Send(new GetLastOpenedProjects(_user.Id, 20, !_permission.HasReadRight(Right.ViewAllProjects)));
        foreach (var recent in recentProjects)        
        {
            // Projects are resolved one after another, one await each, so up to 20 sequential
            // calls before the view gets the list.
            var resolvedProject = await _geminiProjectResolver.ResolveAsync(recent.Project.Id);
            // Gemini fields are overwritten only when the resolver reports a status other than
            // None. Otherwise the loaded values stay.
            if(resolvedProject.GeminiConnectedProjectStatus != GeminiConnectedProjectStatus.None)
            {
                recent.Project.GeminiConnectedProjectId = resolvedProject.GeminiConnectedProjectId;
                recent.Project.GeminiConnectedProjectStatus = resolvedProject.GeminiConnectedProjectStatus;
            }
        }

        View.RecentProjects = recentProjects;

        var isProjectCreator            = await IsGeminiProjectCreatorAsync();
        // Both the ProjectCreateProjects read right and project-creator status are required.
        View.GeminiProjectsEnabled      = _permission.HasReadRight(Right.ProjectCreateProjects) && isProjectCreator;

        View.Conflicts = await _mediator.Send(new GetConnectedProjectsWithConflicts());

        var organization = await _mediator.Send(new GetCurrentOrganization());
        View.SetOrganization(organization, isProjectCreator);
        
        // The URL depends on the configured environment and is null outside Ci, Qa and Prod.
        View.GeminiConnectedPortalUrl = GetGeminiConnectedPortalUrl();
    
        View.IsHomeTenant = _user.IsHomeTenant;

        View.ServiceWarning = await _mediator.Send(new IsServiceUpdateRequired());
    }

    private async Task<string> GetLogoUrlAsync()
    {
        var result = await _mediator.Send(new GetActiveDirectoryInfo());
        return result.LogoUrl;
    }

    private void OpenProject(Project project)
    {
        if(project != null)
        {
            _events.Publish(new OpenProjectArgs { ProjectId = project.Id });
        }
    }

    /// <summary>
    /// Loads the project before publishing and uses the loaded project's Id. openGc sets both
    /// OpenMetadata and OpenGcTab.
    /// </summary>
    private async Task OpenProjectByIdAsync(Guid projectId, bool openGc)
    {
        var project = await _mediator.Send(new GetProjectById(projectId));
        _events.Publish(new OpenProjectArgs { ProjectId = project.Id, OpenMetadata = openGc, OpenGcTab = openGc });
    }

    private Task SaveProjectRecentOpenAsync(ProjectRecentOpen project)
    {
        return _mediator.Send(new Save(project));
    }

    /// <summary>
    /// Maps an event name from the view to a new event of that type. Names not listed are ignored
    /// without any publish. For ShowSettingsArgs, args must be null or a ShowSettingsArgs, because
    /// the cast runs before the null fallback.
    /// </summary>
    private void Fire(string eventName, object args = null)
    {
        switch (eventName)
        {
            case "ShowContactRegistryArgs":
                _events.Publish(new ShowContactRegistryArgs());
                break;
            case "ShowHoursRegistryArgs":
                _events.Publish(new ShowHoursRegistryArgs());
                break;
            case "ShowIncomingInvoicesArgs":
                _events.Publish(new ShowIncomingInvoicesArgs());
                break;
            case "ShowProjectListArgs":
                _events.Publish(new ShowProjectListArgs());
                break;
            case "ShowResourceBankArgs":
                _events.Publish(new ShowResourceBankArgs());
                break;
            case "ShowSettingsArgs":
                _events.Publish((ShowSettingsArgs)args ?? new ShowSettingsArgs());
                break;
        }
    }

    private async Task<IProjectListView> GetGeminiProjectsViewAsync()
    {
        var organization = await _mediator.Send(new GetCurrentOrganization());
        // Returns null when the organization is not connected, so the view must handle a missing
        // list. Otherwise each call invokes the factory, which yields a fresh view.
        return organization.Connected ? _geminiProjectsFactory().View : null;
    }

    private ICreateProjectView GetCreateProjectView()
    {
        // The factory is called with null every time.
        return _createProjectFactory(null).View;
    }

    private void ShowOpenProjectView()
    {
        _events.Publish(new ShowOpenProjectArgs());
    }

    private Task<string> GetTenantDisplayNameAsync()
    {
        return _mediator.Send(new GetTenantDisplayName());
    }

    private bool HasReadRight(Right right)
    {
        return _permission.HasReadRight(right);
    }

    private bool HasProjectReadRight(Right right)
    {
        return _projectPermission.HasReadRight(right);
    }

    private async Task SighInToGeminiConnectedAsync()
    {
        // Because of ConfigureAwait(false), the publish below may run off the UI thread.
        // TenantSettingsChangedAsync therefore marshals its view updates through Invoke.
        await _apps[Apps.GeminiConnected].SignInAsync().ConfigureAwait(false);
        _events.Publish(new TenantSettingsChangedArgs());
    }

    private async Task SighOutFromGeminiConnectedAsync()
    {
        await _apps[Apps.GeminiConnected].SignOutAsync().ConfigureAwait(false);
        _events.Publish(new TenantSettingsChangedArgs());
    }

    private async Task SignOutFromMeldeVanAsync()
    {
        // After sign-out, the remembered tenant and username are cleared and the settings are
        // written, so no previous sign-in is stored.
        await _apps[Apps.MeldeVan].SignOutAsync().ConfigureAwait(false);
        _settings.LastSignedInTenantId = null;
        _settings.LastSignedInUsername = null;
        _settings.Write();
    }

    private string GetPrereleaseIdentifier()
    {
        // For a release version the result is empty. For 2.1.0-beta.3, PrereleaseIdentifiers[0] is
        // "beta", giving "(beta)".
        if (!_semVersion.IsPrerelease) return string.Empty;

        return $"({_semVersion.PrereleaseIdentifiers[0]})";
    }

    private Task<bool> IsGeminiProjectCreatorAsync()
    {
        return _mediator.Send(new IsProjectCreator());
    }

    /// <summary>
    /// Both queries are awaited before anything touches the view. The two updates then run together
    /// inside Invoke. It reuses _permission from the last ViewReadyAsync instead of reloading it.
    /// </summary>
    private async Task TenantSettingsChangedAsync(TenantSettingsChangedArgs args)
    {
        var isProjectCreator   = await IsGeminiProjectCreatorAsync();
        var organization       = await _mediator.Send(new GetCurrentOrganization());
        Invoke(() =>
        {
            View.GeminiProjectsEnabled = _permission.HasReadRight(Right.ProjectCreateProjects) && isProjectCreator;
            View.SetOrganization(organization, isProjectCreator);
        });
    }

    /// <summary>
    /// A refresh request reruns the whole start page load.
    /// </summary>
    private Task RefreshStartPageAsync(RefreshStartPageArgs args)
    {
        return ViewReadyAsync();
    }

    /// <summary>
    /// Any project change reruns the whole load, which includes recent projects and conflicts.
    /// </summary>
    private Task ProjectChangedAsync(ProjectChangedArgs args)
    {
        return ViewReadyAsync();
    }

    private string GetGeminiConnectedPortalUrl()
    {
        // Chooses the Gemini Connected redirect URI that matches the app environment.
        return _settings.Environment switch
        {
            Infrastructure.App.AppEnvironment.Ci => _connectedSettings.GeminiConnectedCiClientRedirectUri,
            Infrastructure.App.AppEnvironment.Qa => _connectedSettings.GeminiConnectedQaClientRedirectUri,
            Infrastructure.App.AppEnvironment.Prod => _connectedSettings.GeminiConnectedProdClientRedirectUri,
            _ => null
        };
    }
}
