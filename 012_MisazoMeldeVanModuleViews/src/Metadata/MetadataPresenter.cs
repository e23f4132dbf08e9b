/*
 * Backs the metadata view of a single project, whose id is fixed at construction and scopes every
 * query, save and event filter. The constructor gives the view a command object built from
 * delegates, so the view loads data, checks rights, saves and opens sub-views by calling back
 * here, and each call becomes a MediatR request. Three event subscriptions reload the view when
 * the project is changed elsewhere, when a metadata refresh is asked for, or when sync conflicts
 * change. Saving publishes a project-changed event that names this presenter as sender, so its own
 * handler ignores it.
 */
using Microsoft.VisualStudio.Threading;
using MediatR;
using Misazo.MeldeVan.Application.Addition.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using GetProjectById = Misazo.MeldeVan.Application.Project.Query.GetProjectById;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.Documents.Project;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectDetails;
using Misazo.MeldeVan.Module.Views.PostnrLevels;
using Misazo.MeldeVan.Module.Views.ProjectCustomerData;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectUsers;

namespace Misazo.MeldeVan.Module.Views.Metadata;

public class MetadataPresenter : Presenter<IMetadataView>
{
    private readonly IUser _user;
    private readonly Guid _projectId;
    private readonly ProjectDocFactory _documentsFactory;
    private readonly PostnrLevelsFactory _postnrLevelsFactory;
    private readonly CreateCustomerFactory _createCustomerFactory;
    private readonly ProjectUsersFactory _projectUsersFactory;
    private readonly ProjectDetailsFactory _geminiConnectedProjectDetailsFactory;
    private readonly IMediator _mediator;
    /// <summary>
    /// Used only by ProjectNumberExists, to block on an async query where the view needs a plain
    /// bool.
    /// </summary>
    private readonly JoinableTaskFactory _taskFactory;
    private readonly IEventAggregator _events;

    public MetadataPresenter(Guid projectId,
        IMetadataView view,
        IUser user,
        ProjectDocFactory documentsFactory,
        PostnrLevelsFactory postnrLevelsFactory,
        CreateCustomerFactory createCustomerFactory,
        ProjectUsersFactory projectUsersFactory,
        IEventAggregator events,
        ProjectCustomerDataFactory projectCustomerDataFactory,
        ProjectDetailsFactory geminiConnectedProjectDetailsFactory,
        IOnlineHelp help,
        IMediator mediator,
        Controls.IControlsSettings controlsSettings,
        Application.Common.Interfaces.ICustomerList customerList,
        JoinableTaskFactory taskFactory,
        Controls2.LookUpWorkerFactory lookUpWorkerFactory)
        : base(view)
    {
        _projectId = projectId;
        _documentsFactory = documentsFactory;
        _postnrLevelsFactory = postnrLevelsFactory;
        _createCustomerFactory = createCustomerFactory;
        _projectUsersFactory = projectUsersFactory;
        _events = events;
        _geminiConnectedProjectDetailsFactory = geminiConnectedProjectDetailsFactory;
        _mediator = mediator;
        _taskFactory = taskFactory;
        _user = user;

        // The subscription handles from SubscribeTask go to View.DisposeWith, so they are tied to
        // the view and are not held only by this presenter.
        View.DisposeWith(
            events.SubscribeTask<ProjectChangedArgs>(ExternalProjectChangedAsync),
            events.SubscribeTask<RefreshMetadataArgs>(RefreshMetadataAsync),
            events.SubscribeTask<RefreshSyncConflictsArgs>(RefreshSyncConflictsAsync)
        );

        // Arguments are matched by position. Several delegates share a signature, such as the six
        // Func<Task<bool>> rights checks. If two of them are swapped, the code still compiles but
        // the wrong check is wired to the wrong slot.
        View.WithCommand(new MetadataViewCommand(
            GetProjectAsync,
            GetProjectTendersAsync,
            GetCurrenciesAsync,
            GetSyncConflictsAsync,
            GetContractTypesAsync,
            GetBudgetIncomeSummariesAsync,
            GetBudgetSummaryAsync,
            GetRevisionSendersAsync,
            GetUserDefinedSchemaAsync,
            HasMetadataWriteAccessAsync,
            HasMeasurementsWriteAccessAsync,
            HasBudgetDescriptionWriteAccessAsync,
            HasUsersWriteAccessAsync,
            HasMeasurementsReadAccessAsync,
            HasUsersReadAccessAsync,
            GetDocumentsViewAsync,
            project => projectCustomerDataFactory(project, null).View,
            SaveProjectAsync,
            GetNextOfferNumberAsync,
            GetNextProjectNumberAsync,
            GetCreateCustomerView,
            DeleteProjectTendersAsync,
            SaveProjectTenderAsync,
            ProjectNumberExists,
            GetPostnrLevelsView,
            GetProjectUsersView,
            GetGeminiConnectedProjectDetails,
            help.Open,
            () => controlsSettings.OpenStreetMapUriTemplate,
            () => customerList,
            IsGeminiConnectedAsync));

        // The worker lookup is configured by its factory and set to use names as values before the
        // workers from GetWorkers are loaded into it.
        View.RunBeforeViewReady(async () =>
        {
            lookUpWorkerFactory(View.LookUpWorker);
            View.LookUpWorker.SetNameAsValue();
            var workers = await _mediator.Send(new GetWorkers());
            View.LookUpWorker.LoadWorkers(workers);
        });
    }

    private async Task<Project> GetProjectAsync()
    {
        var project = await _mediator.Send(new GetProjectById(_projectId));
        // The cached project schema is fetched after the project and merged into it by
        // AddJsonProperties, so the returned entity carries its user-defined fields.
        var schema = await _mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Project));

        project.AddJsonProperties(schema);

        return project;
    }

    private async Task<List<string>> GetCurrenciesAsync() => (await _mediator.Send(new GetCachedCurrencies())).ToList();

    private Task<Dictionary<ContractType, string>> GetContractTypesAsync() => _mediator.Send(new GetProjectContractTypes(_projectId));

    private Task<Microsoft.OpenApi.IOpenApiSchema> GetUserDefinedSchemaAsync() => _mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Project));

    /// <summary>
    /// Each rights check sends its own GetCachedUserPermission request for the current user and
    /// project. Checking all six rights therefore sends six requests.
    /// </summary>
    private async Task<bool> HasMetadataWriteAccessAsync() => (await GetUserPermissionAsync()).HasWriteRight(Right.ProjectMetadata);

    private async Task<bool> HasMeasurementsWriteAccessAsync() => (await GetUserPermissionAsync()).HasWriteRight(Right.ProjectMeasurements);

    private async Task<bool> HasBudgetDescriptionWriteAccessAsync() => (await GetUserPermissionAsync()).HasWriteRight(Right.ProjectBudgetDescription);

    private async Task<bool> HasUsersWriteAccessAsync() => (await GetUserPermissionAsync()).HasWriteRight(Right.ProjectUsers);

    private async Task<bool> HasMeasurementsReadAccessAsync() => (await GetUserPermissionAsync()).HasReadRight(Right.ProjectMeasurements);

    private async Task<bool> HasUsersReadAccessAsync() => (await GetUserPermissionAsync()).HasReadRight(Right.ProjectUsers);

    private async Task<SaveProjectResult> SaveProjectAsync(Project project)
    {
        // The name is trimmed before both saves, so the stored name never has leading or trailing
        // whitespace. Name must not be null here.
        project.Name = project.Name.Trim();
        await _mediator.Send(new Save(project));

        // The generic Save runs first. SaveProject then returns a result whose BudgetChanged flag
        // decides whether the budget reload event is published.
        var result = await _mediator.Send(new SaveProject(project));

        // The budget reload is published before ProjectChangedArgs and is sent with
        // PreventPeripheryLoading set to true.
        if (result.BudgetChanged)
            _events.Publish(new ReloadBudgetArgs { ProjectId = _projectId, PreventPeripheryLoading = true });

        // Sender is this presenter, so ExternalProjectChangedAsync skips the event and the view is
        // not reloaded by its own save.
        _events.Publish(new ProjectChangedArgs { Sender = this, ProjectId = _projectId });
        return result;
    }

    private Task<string> GetNextOfferNumberAsync() => _mediator.Send(new GetNextOfferNr());

    private Task<string> GetNextProjectNumberAsync() => _mediator.Send(new GetNextProjectNr());

    /// <summary>
    /// Tenders are soft-deleted one at a time, in list order. An empty list sends nothing. If one
    /// request throws, the tenders before it stay deleted and the rest are not processed.
    /// </summary>
    private async Task DeleteProjectTendersAsync(List<ProjectTender> list)
    {
        foreach (var p in list)
        {
            await _mediator.Send(new SoftDelete(p));
        }
    }

    private async Task SaveProjectTenderAsync(ProjectTender projectTender)
    {
        // An empty Id marks a tender as new. It gets a version 7 Guid and this presenter's project
        // id, while existing tenders keep the ProjectId they already have.
        if (projectTender.Id == Guid.Empty)
        {
            projectTender.Id = Guid.CreateVersion7();
            projectTender.ProjectId = _projectId;
        }

        await _mediator.Send(new Save(projectTender));
    }

    private async Task<IProjectDocView> GetDocumentsViewAsync()
    {
        // Each call creates a new documents view from the factory and loads this project's
        // documents before returning it.
        var view = _documentsFactory().View;
        await view.LoadDocumentsAsync(_projectId);
        return view;
    }

    /// <summary>
    /// The project id is passed to the factory along with null and true, and only the resulting
    /// view is kept.
    /// </summary>
    private IPostnrLevelsView GetPostnrLevelsView() => _postnrLevelsFactory(_projectId, null, true).View;

    private ICreateCustomerView GetCreateCustomerView() => _createCustomerFactory().View;

    private IProjectUsersView GetProjectUsersView() => _projectUsersFactory(_projectId).View;

    /// <summary>
    /// JoinableTaskFactory.Run blocks the calling thread until the IsProjectNumberInUse query
    /// completes, then returns its bool result. The query receives both the candidate number and
    /// this project's id.
    /// </summary>
    private bool ProjectNumberExists(string number) => _taskFactory.Run(() => _mediator.Send(new IsProjectNumberInUse(_projectId, number)));

    private IProjectDetailsView GetGeminiConnectedProjectDetails() => _geminiConnectedProjectDetailsFactory(_projectId).View;

    private Task<List<ProjectTender>> GetProjectTendersAsync() => _mediator.Send(new GetProjectTenders(_projectId));

    private Task<int> GetSyncConflictsAsync() => _mediator.Send(new CountSyncConflicts(_projectId));

    private Task<List<BudgetIncomeSummary>> GetBudgetIncomeSummariesAsync() => _mediator.Send(new GetBudgetIncomeSummary(_projectId));

    private Task<BudgetSummary> GetBudgetSummaryAsync() => _mediator.Send(new GetBudgetSummary(_projectId));

    private Task<List<string>> GetRevisionSendersAsync() => _mediator.Send(new GetRevisionSenders(_projectId));

    /// <summary>
    /// Only the IsGeminiConnected flag is taken from the connected-project info.
    /// </summary>
    private async Task<bool> IsGeminiConnectedAsync() => (await _mediator.Send(new GetConnectedProjectInfo(_projectId))).IsGeminiConnected;

    /// <summary>
    /// Permissions are requested per user id and project id, so they change when either of them
    /// changes.
    /// </summary>
    private Task<Domain.Custom.UserPermission> GetUserPermissionAsync() => _mediator.Send(new GetCachedUserPermission(_user.Id, _projectId));

    /// <summary>
    /// A refresh for a different project is ignored. A matching one reloads the view through
    /// InvokeAsync.
    /// </summary>
    private async Task RefreshMetadataAsync(RefreshMetadataArgs args)
    {
        if (args.ProjectId == _projectId)
            await InvokeAsync(_ => View.ReloadAsync());
    }

    private async Task ExternalProjectChangedAsync(ProjectChangedArgs args)
    {
        // Both conditions must hold: the event was not raised by this presenter's own
        // SaveProjectAsync, and it refers to this project.
        if (args.Sender != this && args.ProjectId == _projectId)
            await InvokeAsync(_ => View.ReloadAsync());
    }

    private async Task RefreshSyncConflictsAsync(RefreshSyncConflictsArgs args)
    {
        // Only the sync-conflict part is reloaded, not the whole view, and only for this project.
        if (args.ProjectId == _projectId)
            await InvokeAsync(_ => View.ReloadSyncConflictsAsync());
    }
}
