/*
 * Drives the resource bank screen by handing the view a command object of delegates. Those
 * delegates load data, save or delete resources and open child dialogs through MediatR requests
 * and factories. Events from the event aggregator keep the screen in sync with project, budget and
 * bank changes. ViewReadyAsync loads both permission sets and then the bank list and resource
 * tree, and HasWriteRight, HasProjectWriteRight and GetResourceTreeAsync read those permissions,
 * so they rely on it having run. Saves publish reload events, and ReloadResourcesAsync ignores the
 * ones this screen raised for its own project.
 */
using Autofac.Features.AttributeFilters;
using Microsoft.OpenApi;
using Microsoft.VisualStudio.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.ResourceBank.Properties;
using Misazo.MeldeVan.ResourceBank.Views.AddBank;
using Misazo.MeldeVan.ResourceBank.Views.Import;
using Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;
using Misazo.MeldeVan.ResourceBank.Views.ResourcePackage;
using Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;
using DomainResource = Misazo.MeldeVan.Domain.Entities.Resource;
using DomainResourceBank = Misazo.MeldeVan.Domain.Entities.ResourceBank;
using DomainResourceResourceRelation = Misazo.MeldeVan.Domain.Entities.ResourceResourceRelation;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceBank
{
    public class ResourceBankPresenter : Presenter<IResourceBankView>
    {
        /// <summary>
        /// Permissions requested with the screen's project id, which is null in global mode. Set in
        /// ViewReadyAsync.
        /// </summary>
        private Domain.Custom.UserPermission _permission;
        /// <summary>
        /// Permissions requested with a true flag instead of a project id. They back
        /// HasProjectWriteRight and give a fallback for global read access when there is no
        /// project.
        /// </summary>
        private Domain.Custom.UserPermission _projectPermission;
        /// <summary>
        /// Replaced as a whole on every load or reload. The view's resource list is always this
        /// tree's List.
        /// </summary>
        private Domain.Custom.ResourceTree _resourceTree;
        /// <summary>
        /// Filled by the RunBeforeViewReady callback and read by GetUserFullName.
        /// </summary>
        private IReadOnlyDictionary<Guid, string> _users;
        private readonly Guid? _additionId;
        private readonly IUser _user;
        /// <summary>
        /// Null means the global bank screen, and a value means project mode. This choice drives
        /// editability, budget lock queries and the extra project bank entry.
        /// </summary>
        private readonly Guid? _projectId;
        private readonly IEventAggregator _events;
        private readonly AddBankFactory _addBankFactory;
        private readonly ImportFactory _importFactory;
        private readonly ResourceGroupFactory _resourceGroupFactory;
        private readonly ResourcePackageFactory _resourcePackageFactory;
        private readonly IWorkspace _workspace;
        private readonly MediatR.IMediator _mediator;
        private readonly JoinableTaskFactory _taskFactory;

        public ResourceBankPresenter(
            Guid? projectId,
            Guid? additionId,
            IResourceBankView view,
            IUser user,
            IEventAggregator events,
            AddBankFactory addBankFactory,
            ImportFactory importFactory,
            ResourceGroupFactory resourceGroupFactory,
            ResourcePackageFactory resourcePackageFactory,
            ResourceSelectorFactory resourceSelectorFactory,
            [KeyFilter("ModalWindows")] IWorkspace workspace,
            ICustomReportService customReport,
            MediatR.IMediator mediator,
            IOnlineHelp help,
            JoinableTaskFactory taskFactory) : base(view)
        {
            _projectId = projectId;
            _events = events;
            _addBankFactory = addBankFactory;
            _importFactory = importFactory;
            _resourceGroupFactory = resourceGroupFactory;
            _resourcePackageFactory = resourcePackageFactory;
            _workspace = workspace;
            _mediator = mediator;
            _taskFactory = taskFactory;
            _additionId = additionId;
            _user = user;
            // Subscriptions are tied to the view's lifetime, so closing the screen stops updates.
            // The budget modified handler sets the cost lock only for this screen's project.
            View.DisposeWith(
                events.SubscribeTask<ProjectChangedArgs>(ProjectChangedAsync),
                events.SubscribeTask<ReloadResourceBankArgs>(ReloadResourcesAsync),
                events.Subscribe<BudgetModifiedArgs>(args =>
                {
                    if (args.ProjectId == _projectId)
                    {
                        View.IsBudgetCostLocked = args.IsCostLocked;
                    }
                })
            );
            // A project screen shows project mode and is not editable. The global screen is
            // editable.
            View.ProjectMode = projectId.HasValue;
            View.Editable = !projectId.HasValue;

            View.WithCommand(new ResourceBankViewCommand(
                viewReady: ViewReadyAsync,
                hasWriteRight: HasWriteRight,
                hasProjectWriteRight: HasProjectWriteRight,
                loadBank: LoadResourceBanksAsync,
                deleteBank: DeleteResourcesAsync,
                saveResource: SaveResourceAsync,
                saveRelation: SaveRelationAsync,
                addToBudget: AddResourcesToBudget,
                isResourceNameInUse: IsResourceNameInUse,
                createAddBankView: GetAddBankView,
                changeResourceName: ChangeResourceNameAsync,
                createImportView: GetImportView,
                createPackageView: GetResourceGroupView,
                createResourcePackageView: GetResourcePackageView,
                createSelectionView: () => resourceSelectorFactory(ResourceSelectorLayout.RelatedResources).View,
                createWorkspace: GetWorkspace,
                getUserFullName: GetUserFullName,
                getProjectCount: GetProjectCountByResourceIdAsync,
                resourceTree: () => _resourceTree,
                showHelp: help.Open,
                isAdditionBudget: () => _additionId.HasValue,
                getReports: () => customReport.GetReportsAsync(AppModule.ResourceBank, c =>
                {
                    c.ProjectId = projectId;
                    c.AdditionId = additionId;
                }),
                isBudgetInvoiced: IsBudgetInvoicedAsync,
                shouldCalculateResources: ShouldCalculateResourcesAsync));
            // Loads the cached user names that GetUserFullName looks up.
            View.RunBeforeViewReady(async () =>
            {
                _users = await _mediator.Send(new GetCachedUserNames());
            });
        }

        private async Task ViewReadyAsync()
        {
            // Permissions are loaded before anything else because the resource tree query below
            // decides its global and project flags from them.
            _permission = await _mediator.Send(new GetUserPermission(_user.Id, _projectId));
            _projectPermission = await _mediator.Send(new GetUserPermission(_user.Id, true));
            // Lock flags are only queried in project mode. On the global screen the view keeps its
            // own defaults.
            if (_projectId.HasValue)
            {
                View.IsBudgetLocked = await _mediator.Send(new IsBudgetLocked(_projectId.Value));
                View.IsBudgetCostLocked = await _mediator.Send(new IsBudgetCostLocked(_projectId.Value));
            }
            // The schema is set before LoadResourceBanksAsync, because GetResourceTreeAsync passes
            // View.UserDefinedSchema to AddJsonProperties.
            View.UserDefinedSchema = await _mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Resource));
            View.SetViewMode(true);
            await LoadResourceBanksAsync();
        }

        private void AddResourcesToBudget(List<DomainResource> resources, bool skipRelated)
        {
            // Without a project or without the budget calculation write right, the request is
            // dropped silently. Only resource ids are published, and the budget side handles the
            // rest.
            if (_projectId.HasValue && HasWriteRight(Right.ProjectBudgetCalculations))
            {
                _events.Publish(new AddResourceToBudgetArgs
                {
                    ProjectId = _projectId.Value,
                    AdditionId = _additionId,
                    ResourceIds = resources.Select(p => p.Id).ToArray(),
                    SkipRelated = skipRelated
                });
            }
        }

        /// <summary>
        /// Deletes one resource at a time. A false result keeps the resource in the list and marks
        /// the batch as blocked, but the loop goes on. For example, with three selected and one
        /// refused, two are removed and one error is shown.
        /// </summary>
        private async Task DeleteResourcesAsync(List<DomainResource> resources)
        {
            var used = false;
            foreach (var resource in resources)
            {
                var result = await _mediator.Send(new DeleteResource(resource.Id));
                if (result)
                {
                    View.Resources.Remove(resource);
                }
                else
                {
                    used = true;
                }
            }
            if (used)
            {
                View.ShowError(Resources.CannotDeleteResourceInUse);
            }
        }

        private async Task SaveResourceAsync(DomainResource resource)
        {
            // An empty Id marks a new resource, which is appended to the view's list before the
            // save request is sent.
            if (resource.Id == Guid.Empty)
            {
                View.Resources.Add(resource);
            }
            // The budget reloads only when the save reports true, but the bank reload is always
            // published. Its FromBank flag makes this screen's own ReloadResourcesAsync skip the
            // event for its project.
            if (await _mediator.Send(new SaveResource(resource, _resourceTree, _projectId, View.CurrentResourceBank?.Id)))
            {
                _events.Publish(new ReloadBudgetArgs { ProjectId = _projectId, PreventPeripheryLoading = true });
            }
            _events.Publish(new ReloadResourceBankArgs { ProjectId = _projectId, FromBank = true });
        }

        private async Task SaveRelationAsync(DomainResource main, DomainResource res, DomainResourceResourceRelation rr)
        {
            // With a null main resource nothing is saved and no events are raised.
            if (main != null)
            {
                if (await _mediator.Send(new SaveResourceRelation(main, res, rr, _resourceTree)))
                {
                    _events.Publish(new ReloadBudgetArgs { ProjectId = _projectId, PreventPeripheryLoading = true });
                }
                _events.Publish(new ReloadResourceBankArgs { ProjectId = _projectId, FromBank = true });
            }
        }

        private async Task ChangeResourceNameAsync(DomainResource resource)
        {
            // A rename always reloads budget and invoice views but publishes no bank reload.
            await _mediator.Send(new ChangeResourceName(resource.Id, resource.Name, resource.ShortName));
            _events.Publish(new ReloadBudgetArgs { ProjectId = _projectId, PreventPeripheryLoading = true });
            _events.Publish(new ReloadInvoiceArgs { ProjectId = _projectId });
        }

        private bool HasWriteRight(Right right) => _permission.HasWriteRight(right);

        private bool HasProjectWriteRight(Right right) => _projectPermission.HasWriteRight(right);

        private bool IsResourceNameInUse(DomainResourceBank resourceBank, DomainResource resource)
        {
            // A project id is sent only when the chosen bank is the project entry. For any other
            // bank, including null, the check is sent without one.
            var projectId = resourceBank?.Id == DomainResourceBank.ProjectId ? _projectId : null;
            // The view expects a plain bool, so JoinableTaskFactory.Run waits for the async query
            // without blocking the UI thread's message handling.
            return _taskFactory.Run(() => _mediator.Send(new IsResourceNameInUse(projectId, resource.Id, resource.Name)));
        }

        /// <summary>
        /// Each call builds a new presenter through the factory and returns its view.
        /// </summary>
        private IAddBankView GetAddBankView() => _addBankFactory().View;

        private IImportView GetImportView() => _importFactory().View;

        private IResourceGroupView GetResourceGroupView() => _resourceGroupFactory().View;

        private IResourcePackageView GetResourcePackageView() => _resourcePackageFactory().View;

        private IWorkspace GetWorkspace() => _workspace;

        /// <summary>
        /// Returns null for an id not in the cached names.
        /// </summary>
        private string GetUserFullName(Guid userId) => _users.GetValueOrDefault(userId);

        private Task<Dictionary<Guid, int>> GetProjectCountByResourceIdAsync() => _mediator.Send(new GetProjectCountByResourceId());

        private async Task LoadResourceBanksAsync()
        {
            // Pseudo-banks come first, then the project entry and then the stored banks. For
            // example, a project screen with two stored banks lists five entries: All,
            // Unspecified, the project, and the two banks.
            var result = new List<DomainResourceBank>
            {
                new() { Id = DomainResourceBank.AllId, Name = Resources.ShowAllOpt },
                new() { Id = DomainResourceBank.UnspecifiedId, Name = Resources.UnspecifiedOpt }
            };

            if (_projectId.HasValue)
            {
                var project = await _mediator.Send(new GetProjectName(_projectId.Value));
                result.Add(new() { Id = DomainResourceBank.ProjectId, Name = string.Format(Resources.ProjectX, project) });
            }

            result.AddRange(await _mediator.Send(new GetResourceBanks()));

            // The tree is fetched after the bank list. Resources are assigned to the view before
            // ResourceBanks.
            _resourceTree = await GetResourceTreeAsync();

            View.Resources = _resourceTree.List;
            View.ResourceBanks = result;
        }

        private async Task ReloadResourcesAsync(ReloadResourceBankArgs args)
        {
            // Skips reloads this screen published itself for the same project. On the global
            // screen this matches events whose ProjectId is null.
            if (args.FromBank && (_projectId == args.ProjectId))
            {
                return;
            }
            // The tree is fetched outside Invoke, and only the view updates go through it.
            _resourceTree = await GetResourceTreeAsync();
            Invoke(() =>
            {
                View.Resources = _resourceTree.List;
                View.ReloadBank();
            });
        }

        private async Task<Domain.Custom.ResourceTree> GetResourceTreeAsync()
        {
            // Global resources are readable with the scoped right. On the global screen, the
            // project-permission right also grants them.
            var globalResources = _permission.HasReadRight(Right.ResourcesGlobal) || (!_projectId.HasValue && _projectPermission.HasReadRight(Right.ResourcesGlobal));
            var projectResources = _permission.HasReadRight(Right.ResourcesProject);
            var result = await _mediator.Send(new GetResourceTree(_projectId)
            {
                GlobalResources = globalResources,
                ProjectResources = projectResources
            });
            // Adds properties from the user-defined resource schema to every resource in the list
            // before it reaches the view.
            result.List.AddJsonProperties(View.UserDefinedSchema);
            return result;
        }

        private async Task ProjectChangedAsync(ProjectChangedArgs args)
        {
            // The global screen ignores every project change, and a project screen reacts only to
            // its own project.
            if (_projectId.HasValue && args.ProjectId == _projectId.Value)
            {
                var isBudgetLocked = await _mediator.Send(new IsBudgetLocked(_projectId.Value));
                Invoke(() =>
                {
                    View.IsBudgetLocked = isBudgetLocked;
                    // Unlike ViewReadyAsync, which passes true, this passes false to SetViewMode,
                    // then asks the view to recheck rights against the new lock state.
                    View.SetViewMode(false);
                    View.CheckRights();
                });
            }
        }

        private Task<bool> IsBudgetInvoicedAsync(Guid resourceId) => _mediator.Send(new IsBudgetInvoiced(resourceId));

        /// <summary>
        /// Reads the CalculateResources flag from the cached default project settings.
        /// </summary>
        private async Task<bool> ShouldCalculateResourcesAsync() => (await _mediator.Send(new GetCachedDefaultProjectSettings())).CalculateResources;
    }
}
