/*
 * Runs the additions screen of one project: the constructor keeps its dependencies, subscribes
 * four event handlers and gives the view an AdditionViewCommand of delegates covering queries,
 * saves, deletes, printing, sub-view factories and connected-contract helpers. Most delegates
 * forward one MediatR request, and those that change related data then publish events so other
 * screens reload. The project, its connected project and the worker list are loaded in
 * RunBeforeViewReady, and many delegates read those fields, so they rely on that step having run.
 * Wrong-addition stats and the set of additions with connected changes are cached in fields; only
 * the second is ever cleared, when posts are uploaded.
 */
namespace Misazo.MeldeVan.Invoicing.Views.Addition {
    using GetProjectById = Misazo.MeldeVan.Application.Project.Query.GetProjectById;
    using Addition = Misazo.MeldeVan.Domain.Entities.Addition;
    using Project = Misazo.MeldeVan.Domain.Entities.Project;
    using Worker = Misazo.MeldeVan.Domain.Entities.Worker;
    using IPrint = Misazo.MeldeVan.Reports.IPrint;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using MediatR;
    using Microsoft.OpenApi;
    using Misazo.MeldeVan.Application.Addition.Command;
    using Misazo.MeldeVan.Application.Addition.Models;
    using Misazo.MeldeVan.Application.Addition.Query;
    using Misazo.MeldeVan.Application.Budget.Query;
    using Misazo.MeldeVan.Application.Common.Interfaces;
    using Misazo.MeldeVan.Application.Common.Models;
    using Misazo.MeldeVan.Application.GeminiConnected.Query;
    using Misazo.MeldeVan.Application.Project.Query;
    using Misazo.MeldeVan.Application.Reports.Models;
    using Misazo.MeldeVan.Application.Shared.Command;
    using Misazo.MeldeVan.Application.Statistics.Query;
    using Misazo.MeldeVan.Application.TimeTracking.Query;
    using Misazo.MeldeVan.Application.User.Query;
    using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
    using Misazo.MeldeVan.Budgeting.Views.Measurement;
    using Misazo.MeldeVan.Common.Extensions;
    using Misazo.MeldeVan.CompositeUI.Presentation;
    using Misazo.MeldeVan.Domain.Entities;
    using Misazo.MeldeVan.Domain.Enums;
    using Misazo.MeldeVan.Domain.Extensions;
    using Misazo.MeldeVan.Domain.Interfaces;
    using Misazo.MeldeVan.Infrastructure.App;
    using Misazo.MeldeVan.Infrastructure.Connected;
    using Misazo.MeldeVan.Infrastructure.EventTopics;
    using Misazo.MeldeVan.Infrastructure.Interfaces;
    using Misazo.MeldeVan.Infrastructure.Reporting;
    using Misazo.MeldeVan.Invoicing.Views.Addition.IncomingInvoiceList;
    using Misazo.MeldeVan.Invoicing.Views.Addition.NsCostSpec;
    using Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral;
    using Misazo.MeldeVan.Invoicing.Views.Addition.NsNotification;
    using Misazo.MeldeVan.Invoicing.Views.Addition.Regular;
    using Misazo.MeldeVan.Invoicing.Views.Addition.Simple;
    using Misazo.MeldeVan.Module.Views.Budgeting;
    using Misazo.MeldeVan.Module.Views.Documents.Addition;
    using Misazo.MeldeVan.Module.Views.ProjectCustomerData;
    using Misazo.MeldeVan.Module.Views.TimeWork;

    public class AdditionPresenter : Presenter<IAdditionView> {
        private readonly IUser _user;
        /// <summary>
        /// Stays null until GetWrongAdditionsAsync first runs; after that the same list is reused
        /// and handed to the wrong-addition print.
        /// </summary>
        private List<WrongAddition> _wrongAdditionStats;
        /// <summary>
        /// Set before the view is ready and replaced when another sender reports a change to this
        /// project; also passed into the customer-data view factory at call time, so that view gets
        /// the current project.
        /// </summary>
        private Project _project;
        /// <summary>
        /// Read directly by GetContractLink, but through GetConnectedProjectAsync for connected
        /// changes, which resolves it again when its ProjectId is Guid.Empty.
        /// </summary>
        private ConnectedProject _connectedProject;
        private List<Worker> _workers;
        private readonly Guid _projectId;
        private readonly IEventAggregator _events;
        private readonly IPrint _print;
        private readonly TimeWorkFactory _timeWorkFactory;
        private readonly NsCostSpecFactory _nsCostSpecFactory;
        private readonly NsGeneralFactory _nsGeneralFactory;
        private readonly NsNotificationFactory _nsNotificationFactory;
        private readonly RegularFactory _regularFactory;
        private readonly SimpleFactory _simpleFactory;
        private readonly BudgetFactory _budgetFactory;
        private readonly MeasurementFactory _measurementFactory;
        private readonly IMediator _mediator;
        private readonly ISyncModelBuilder _syncModelBuilder;
        private readonly IGeminiConnectedApp _geminiConnectedApp;
        private readonly IGeminiProjectResolver _geminiProjectResolver;
        /// <summary>
        /// Filled on the first GetAdditionsWithConnectedChangesAsync call and reset to default by
        /// PostsUploadedAsync, so the next call rebuilds it for every addition.
        /// </summary>
        private HashSet<Guid> _additionsWithConnectedChanges;
        public AdditionPresenter(Guid projectId, IAdditionView view, IUser user, Misazo.MeldeVan.Reports.IPrint print,
            IEventAggregator events, AdditionDocFactory documentsFactory, TimeWorkFactory timeWorkFactory,
            NsCostSpecFactory nsCostSpecFactory, NsGeneralFactory nsGeneralFactory, NsNotificationFactory nsNotificationFactory,
            RegularFactory regularFactory, SimpleFactory simpleFactory, BudgetFactory budgetFactory,
            IncomingInvoiceListFactory incomingInvoiceListFactory, ProjectCustomerDataFactory projectCustomerDataFactory, MeasurementFactory measurementFactory,
            ICustomReportService customReport, IMediator mediator, IOnlineHelp help, ISyncModelBuilder syncModelBuilder,
            IGeminiConnectedApp geminiConnectedApp, IGeminiProjectResolver geminiProjectResolver) : base(view) {
            _projectId = projectId;
            _events = events;
            _print = print;
            _timeWorkFactory = timeWorkFactory;
            _nsCostSpecFactory = nsCostSpecFactory;
            _nsGeneralFactory = nsGeneralFactory;
            _nsNotificationFactory = nsNotificationFactory;
            _regularFactory = regularFactory;
            _simpleFactory = simpleFactory;
            _budgetFactory = budgetFactory;
            _measurementFactory = measurementFactory;
            _mediator = mediator;
            _syncModelBuilder = syncModelBuilder;
            _geminiConnectedApp = geminiConnectedApp;
            _geminiProjectResolver = geminiProjectResolver;
            _user = user;
            // The handles from all four subscriptions go to View.DisposeWith, so the handlers are
            // tied to the view rather than kept by the presenter.
            View.DisposeWith(events.SubscribeTask<ProjectChangedArgs>(ProjectChangedAsync),
                events.SubscribeTask<OutgoingInvoiceModifiedArgs>(OutgoingInvoiceModifiedAsync),
                events.SubscribeTask<ReloadAdditionArgs>(ReloadAdditionAsync),
                events.SubscribeTask<PostsUploadedArgs>(PostsUploadedAsync)
            );
            // Arguments are positional, so their order must match AdditionViewCommand's
            // constructor; the inline lambdas read fields and factories at call time, not at
            // construction.
            View.WithCommand(new AdditionViewCommand(
                HasWriteAccessAsync,
                GetContractStandardsAsync,
                GetAdditionGroupsAsync,
                GetUserDefinedSchemaAsync,
                GetProjectAsync,
                GetAdditionsAsync,
                HasWrongAdditionsAsync,
                SaveAdditionAsync,
                DeleteAdditionsAsync,
                Print,
                CopyAdditionAsync,
                GetAdditionNumberAsync,
                SetAdditionInvoicesAsync,
                IsAdditionInvoicedAsync,
                // factories
                () => documentsFactory().View,
                GetTimeWorkView,
                GetNsCostSpecView,
                GetNsGeneralView,
                GetNsNotificationView,
                GetRegularView,
                GetSimpleView,
                GetBudgetView,
                GetMeasurementView,
                (id) => incomingInvoiceListFactory(id).View,
                (Addition a) => projectCustomerDataFactory(_project, a).View,
                // others
                GetDefaultAdditionTypeAsync,
                help.Open,
                FillAdditionWithBudgetDataAsync,
                () => customReport.GetReportsAsync(AppModule.Invoicing, c => c.ProjectId = projectId),
                CreateAsync,
                GetAdditionsWithConnectedChangesAsync,
                GetContractLink,
                ResetProjectContractTypeAsync,
                IsConnectedAdditionAsync,
                PrintWrongAdditionAsync,
                () => mediator.Send(new GetBudgetNoteRecipients {
                    ProjectId = projectId, UserId = user.Id, TenantId = user.TenantId
                })));
            // Project, connected project and workers are fetched one after another;
            // GetNsGeneralView and GetRegularView load _workers into their worker lookups, and
            // GetContractLink reads _project and _connectedProject.
            View.RunBeforeViewReady(async () => {
                _project = await _mediator.Send(new GetProjectById(_projectId));
                _connectedProject = await _geminiProjectResolver.ResolveAsync(_projectId);
                _workers = await _mediator.Send(new GetWorkers());
            });
        }
        /// <summary>
        /// Returns whatever _project holds now, so it sees the reloaded project after
        /// ProjectChangedAsync.
        /// </summary>
        private Task<IReadonlyProject> GetProjectAsync() {
            return Task.FromResult((IReadonlyProject)_project);
        }
        private Task FillAdditionWithBudgetDataAsync(Addition[] additions) {
            return _mediator.Send(new FillAdditionsWithBudgetData(additions));
        }
        private Task<IOpenApiSchema> GetUserDefinedSchemaAsync() {
            return _mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Addition));
        }
        private Task SetAdditionInvoicesAsync(List<Addition> additions) {
            return _mediator.Send(new FillAdditionInvoices(additions));
        }
        /// <summary>
        /// The event carries this presenter as Sender, so ProjectChangedAsync here ignores it and
        /// only other subscribers reload the project.
        /// </summary>
        private async Task<Addition> CreateAsync(AdditionSpec spec, string name, string number, AdditionType type) {
            var result = await _mediator.Send(new CreateAddition(_project, spec, name, number, type));
            if(result.ProjectChanged) {
                _events.Publish(new ProjectChangedArgs { Sender = this, ProjectId = _projectId});
            }
            return result.Addition;
        }
        /// <summary>
        /// The status change is read before SaveAddition is sent and reported with the success
        /// flag; a null addition gives (false, false) with no request and no event.
        /// </summary>
        private async Task<SaveAdditionResult> SaveAdditionAsync(Addition addition) {
            if(addition is not null) {
                var statusModified = addition.IsModified(p => p.AdditionStatus);
                await _mediator.Send(new SaveAddition(addition));
                _events.Publish(new AdditionModifiedArgs());
                return new SaveAdditionResult(true, statusModified);
            }
            return new SaveAdditionResult(false, false);
        }
        /// <summary>
        /// The contract type is cleared on the cached project, saved, and announced with this
        /// presenter as sender, so this presenter does not reload its own project.
        /// </summary>
        private async Task ResetProjectContractTypeAsync() {
            _project.ContractType = ContractType.None;
            await _mediator.Send(new Save(_project, false));
            _events.Publish(new ProjectChangedArgs { Sender = this, ProjectId = _projectId});
        }
        /// <summary>
        /// Related screens are reloaded only when the delete succeeds; the result is returned
        /// either way so the view can act on a failure.
        /// </summary>
        private async Task<DeleteResult> DeleteAdditionsAsync(List<Addition> additions, List<Addition> allAdditions) {
            var result = await _mediator.Send(new DeleteAddition(additions, allAdditions));
            if(result.Success) {
                await ReloadViewsAsync(result.TransferRelationsResult);
            }
            return result;
        }
        /// <summary>
        /// With no current addition nothing is printed, even if the filtered list has entries.
        /// </summary>
        private void Print(List<Addition> filteredAdditions, Addition currentAddition) {
            if(currentAddition is not null) {
                _print.Addition(_project, filteredAdditions, currentAddition);
            }
        }
        private Task PrintWrongAdditionAsync() {
            return _print.WrongAdditionAsync(_wrongAdditionStats, _projectId);
        }
        /// <summary>
        /// Unlike delete, the related screens are reloaded after every copy, based on the returned
        /// relation flags.
        /// </summary>
        private async Task<Addition> CopyAdditionAsync(Addition source, Addition target, bool copyDocs) {
            var result = await _mediator.Send(new CopyAddition(source, target, copyDocs));
            await ReloadViewsAsync(result.TransferRelationsResult);
            return result.Addition;
        }
        /// <summary>
        /// Each true flag publishes one event, then the view's timework always reloads; with only
        /// TimeworkModified true, one TimeworkModifiedArgs is published followed by
        /// ReloadTimeworkAsync.
        /// </summary>
        private Task ReloadViewsAsync(TransferRelationsResult result) {
            if(result.ProductionPlanModified) {
                _events.Publish(new ProductionPlanModifiedArgs { ProjectId = _projectId });
            }
            if(result.TimeworkModified) {
                _events.Publish(new TimeworkModifiedArgs { WithAdditions = true });
            }
            if(result.IncomingInvoicesModified) {
                _events.Publish(new IncomingInvoiceChangedArgs { WithAdditions = true });
            }
            if(result.TendersModified) {
                _events.Publish(new TendersModifiedArgs { ProjectId = _projectId });
            }
            return View.ReloadTimeworkAsync();
        }
        private Task<int> GetAdditionNumberAsync(AdditionType type) {
            return _mediator.Send(new GetNextAdditionNumber(_projectId, type));
        }
        private Task<bool> IsAdditionInvoicedAsync(Addition addition) {
            return _mediator.Send(new IsAdditionInvoicedOrMeasured(addition.Id));
        }
        private Task<bool> IsConnectedAdditionAsync(Guid additionId) {
            return _mediator.Send(new IsConnectedAddition(additionId));
        }
        /// <summary>
        /// Write access means the cached permission for this user and project includes the
        /// ProjectAdditions right.
        /// </summary>
        private async Task<bool> HasWriteAccessAsync() {
            var permission = await _mediator.Send(new GetCachedUserPermission(_user.Id, _projectId));
            return permission.HasWriteRight(Right.ProjectAdditions);
        }
        private ITimeWorkView GetTimeWorkView() {
            return _timeWorkFactory(_projectId).View;
        }
        private INsCostSpecView GetNsCostSpecView(AdditionSpec spec) {
            return _nsCostSpecFactory(spec).View;
        }
        /// <summary>
        /// Gets the addition groups it is given and the workers loaded before the view was ready,
        /// same as the regular view.
        /// </summary>
        private INsGeneralView GetNsGeneralView(AdditionSpec spec, List<AdditionGroup> additionGroups) {
            var view = _nsGeneralFactory(spec, _project).View;
            view.AdditionGroups = additionGroups;
            view.LookUpWorker.LoadWorkers(_workers);
            return view;
        }
        private IRegularView GetRegularView(List<AdditionGroup> additionGroups) {
            var view = _regularFactory(_project).View;
            view.AdditionGroups = additionGroups;
            view.LookUpWorker.LoadWorkers(_workers);
            return view;
        }
        private INsNotificationView GetNsNotificationView(AdditionSpec spec) {
            return _nsNotificationFactory(spec).View;
        }
        private ISimpleView GetSimpleView() {
            return _simpleFactory().View;
        }
        private IBudgetView GetBudgetView() {
            return _budgetFactory(_projectId).View;
        }
        private IMeasurementView GetMeasurementView(Guid? additionId) {
            return _measurementFactory(_projectId, additionId).View;
        }
        /// <summary>
        /// After the first call the cached set is returned and the given list is ignored until
        /// PostsUploadedAsync clears the cache.
        /// </summary>
        private async Task<HashSet<Guid>> GetAdditionsWithConnectedChangesAsync(List<Addition> allAdditions) {
            return _additionsWithConnectedChanges ??= await ImplGetAdditionsWithConnectedChangesAsync(allAdditions);
        }
        /// <summary>
        /// Returns an empty set unless the connected project's status is Connected; then the
        /// organization is fetched once and the sync models are read for each addition one after
        /// another.
        /// </summary>
        private async Task<HashSet<Guid>> ImplGetAdditionsWithConnectedChangesAsync(List<Addition> allAdditions) {
            var result = new HashSet<Guid>();
            var connectedProject = await GetConnectedProjectAsync();
            if(connectedProject.GeminiConnectedProjectStatus != GeminiConnectedProjectStatus.Connected) {
                return result;
            }
            var organization = await _mediator.Send(new GetCurrentOrganization());
            foreach(var addition in allAdditions) {
                // The scope pairs the organization with one addition, so each addition's sync
                // models are checked on their own.
                var scope = connectedProject.Scope(organization.OrganizationId, addition.Id);
                var syncModels = await _syncModelBuilder.GetPostSyncModelsAsync(scope);
                // An addition is marked if any model is unsynced or changed; with models (synced,
                // unchanged) and (not synced), it is added.
                if(syncModels.Any(c => !c.HasSynced || c.Changed)) {
                    result.Add(addition.Id);
                }
            }
            return result;
        }
        /// <summary>
        /// A link is built only when the addition, the project's contract id and the addition's
        /// contract id are all present; otherwise null is returned.
        /// </summary>
        private string GetContractLink(Addition addition) {
            if(addition is not null && _project.GeminiConnectedContractId is not null &&
               addition.GeminiConnectedContractId is not null) {
                var projectId = _connectedProject.GeminiConnectedProjectId;
                return _geminiConnectedApp.GetAdditionContractLink(projectId, _project.GeminiConnectedContractId.Value,
                    addition.GeminiConnectedContractId.Value);
            }
            return null;
        }
        private Task<List<ContractStandard>> GetContractStandardsAsync() {
            return _mediator.Send(new GetContractStandards());
        }
        /// <summary>
        /// Each entry's Key becomes the group Id and its Value becomes the Name.
        /// </summary>
        private async Task<List<AdditionGroup>> GetAdditionGroupsAsync() {
            var additionGroups = await _mediator.Send(new GetAdditionGroups(_projectId));
            return additionGroups.Select(c => new AdditionGroup { Id = c.Key, Name = c.Value}).ToList();
        }
        private async Task<List<Addition>> GetAdditionsAsync() {
            var additions = await _mediator.Send(new GetAdditions(_projectId, true));
            // An empty list skips the schema, user-name and budget requests.
            if(additions.Count == 0) {
                return additions;
            }
            var schema = await _mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Addition));
            additions.AddJsonProperties(schema);
            // Names are set only when the user id is present and found in the cached names;
            // otherwise CreatedBy and ModifiedBy are left as loaded.
            foreach(var addition in additions) {
                var userNames = await _mediator.Send(new GetCachedUserNames());
                if(addition.CreatedByUserId is not null && userNames.TryGetValue(addition.CreatedByUserId.Value, out var createdBy)) {
                    addition.CreatedBy = createdBy;
                }
                if(addition.ModifiedByUserId is not null && userNames.TryGetValue(addition.ModifiedByUserId.Value, out var modifiedBy)) {
                    addition.ModifiedBy = modifiedBy;
                }
            }
            // Budget data is filled after names and JSON properties, on an array holding the same
            // additions.
            await _mediator.Send(new FillAdditionsWithBudgetData(additions.ToArray()));
            return additions;
        }
        /// <summary>
        /// True when at least one wrong-addition stat exists; the first call also fills the cache
        /// used for printing.
        /// </summary>
        private async Task<bool> HasWrongAdditionsAsync() {
            return (await GetWrongAdditionsAsync()).Count > 0;
        }
        private async Task<List<WrongAddition>> GetWrongAdditionsAsync() {
            // Fetched once for this presenter; later calls return the same list without a new
            // request.
            _wrongAdditionStats ??= await _mediator.Send(new GetWrongAdditionStats(_projectId));
            return _wrongAdditionStats;
        }
        private async Task ProjectChangedAsync(ProjectChangedArgs args) {
            // Events raised by this presenter or for other projects are ignored, so CreateAsync
            // and ResetProjectContractTypeAsync do not cause a reload here.
            if(!ReferenceEquals(args.Sender, this) && args.ProjectId == _projectId) {
                _project = await _mediator.Send(new GetProjectById(_projectId));
                _connectedProject = await _geminiProjectResolver.ResolveAsync(_projectId);
                // Both project fields are refreshed before the view reload is started through
                // InvokeAsync, so the reload sees the new values.
                await InvokeAsync(_ => View.ReloadProjectAsync());
            }
        }
        private async Task<ConnectedProject> GetConnectedProjectAsync() {
            // Guid.Empty in ProjectId means the connected project has not been resolved, so it is
            // resolved again and stored.
            if(_connectedProject.ProjectId == Guid.Empty) {
                _connectedProject = await _geminiProjectResolver.ResolveAsync(_projectId);
            }
            return _connectedProject;
        }
        private async Task OutgoingInvoiceModifiedAsync(OutgoingInvoiceModifiedArgs args) {
            // Only reloads when the event names at least one addition; a null or empty AdditionIds
            // array does nothing.
            if(args.AdditionIds is {Length: > 0}) {
                await InvokeAsync(_ => View.ReloadAdditionsWithInvoicesAsync());
            }
        }
        private async Task ReloadAdditionAsync(ReloadAdditionArgs args) {
            // Reloading the additions takes precedence; budgets reload only when ReloadAdditions
            // is false, so with both flags set only the additions reload.
            if(args.ReloadAdditions) {
                await InvokeAsync(_ => View.ReloadAdditionsAsync());
            } else if(args.ReloadBudgetData) {
                await InvokeAsync(_ => View.ReloadBudgetsAsync());
            }
        }
        /// <summary>
        /// The default type comes from the cached default project settings, not from this project.
        /// </summary>
        private async Task<AdditionType> GetDefaultAdditionTypeAsync() {
            var settings = await _mediator.Send(new GetCachedDefaultProjectSettings());
            return settings.AdditionType;
        }
        private async Task PostsUploadedAsync(PostsUploadedArgs args) {
            // Only uploads for this project that name an addition matter; the cache is cleared
            // first so a later query recomputes every addition, then that addition's connected
            // changes reload.
            if(args.ProjectId == _projectId) {
                if(args.AdditionId is not null) {
                    _additionsWithConnectedChanges = default;
                    await InvokeAsync(_ => View.ReloadConnectedChangesAsync(args.AdditionId.Value));
                }
            }
        }
    }
}
