/*
 * Drives the budget view for one project. The constructor subscribes event handlers whose lifetime
 * is tied to the view, hands the view a command object that bundles every callback it may invoke,
 * and loads the user's permission before the view becomes ready. ViewReadyAsync then loads the
 * project, comparer, direct-cost resource, user-defined schema, standards, settings, tender data,
 * cost groups, descriptions and budgets, in that order. Most callbacks read the shared fields
 * _project, _addition and _permission, so they assume those loads have run. Writes go through
 * mediator requests, usually followed by a budget reload, a postnr-level refresh or a metadata
 * event.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Autofac.Features.AttributeFilters;
using DevExpress.Spreadsheet;
using MediatR;
using Microsoft.OpenApi;
using Microsoft.VisualStudio.Threading;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.CostGroup.Query;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Application.Project.Query;
using GetProjectById = Misazo.MeldeVan.Application.Project.Query.GetProjectById;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Standard.Command;
using Misazo.MeldeVan.Application.Standard.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Infrastructure.Services;
using Misazo.MeldeVan.Migration.Migrations;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.Budgeting.AmaImport;
using Misazo.MeldeVan.Module.Views.Budgeting.Calculations;
using Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget;
using Misazo.MeldeVan.Module.Views.Budgeting.CostGroups;
using Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;
using Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;
using Misazo.MeldeVan.Module.Views.Budgeting.Import;
using Misazo.MeldeVan.Module.Views.Budgeting.Notes;
using Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest;
using Misazo.MeldeVan.Module.Views.Budgeting.ProjectResources;
using Misazo.MeldeVan.Module.Views.Budgeting.ResourceCover;
using Misazo.MeldeVan.Module.Views.Budgeting.Revision;
using Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectConnector;
using Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.Module.Views.PostnrLevels;
using Misazo.MeldeVan.Module.Views.PostSelector.Addition;
using Misazo.MeldeVan.Reports;
using Budget = Misazo.MeldeVan.Domain.Entities.Budget;
using ProductMarket = Misazo.MeldeVan.Domain.Enums.ProductMarket;

#endregion

namespace Misazo.MeldeVan.Module.Views.Budgeting
{
    public class BudgetPresenter : Presenter<IBudgetView>
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Caches the work-code licence check. It stays null until HasNsLicenseAsync first runs and
        /// then keeps that answer, true or false, for the presenter's lifetime.
        /// </summary>
        private bool? _hasNsLicense;
        /// <summary>
        /// Set by ViewReadyAsync and replaced by ReloadProjectAsync and
        /// EnsureProjectLastVersionAsync. It is null before ViewReadyAsync, so callbacks that
        /// dereference it depend on the view having become ready.
        /// </summary>
        private Project _project;
        /// <summary>
        /// The addition the view has switched to through AdditionChanged; null means the main
        /// budget. Most queries and commands are scoped by passing _addition?.Id.
        /// </summary>
        private Addition _addition;
        /// <summary>
        /// Schema for the user-defined budget fields. GetBudgetsAsync and GetNewBudget apply it to
        /// budgets through AddJsonProperties.
        /// </summary>
        private IOpenApiSchema _userDefinedSchema;
        /// <summary>
        /// Reloaded after postnr changes by RefreshPostnrLevelAsync and ReloadBudgetAsync. The view
        /// reads the current instance through a lambda, so replacing the field is enough for the
        /// view to see the new one.
        /// </summary>
        private BudgetComparer _budgetComparer;
        /// <summary>
        /// Passed to BudgetCalculator.BudgetModified when SaveBudgetAsync recalculates a budget.
        /// </summary>
        private Resource _directCostResource;
        /// <summary>
        /// Assigned in the RunBeforeViewReady callback. HasWriteRight and HasReadRight dereference
        /// it without a null check.
        /// </summary>
        private UserPermission _permission;

        #endregion

        #region INSTANCE DEPENDENCIES

        private readonly IPrint _print;
        /// <summary>
        /// Fixed project identity. Event handlers filter on it, and it stays the same when _project
        /// is replaced by a reloaded instance.
        /// </summary>
        private readonly Guid _projectId;
        private readonly IUser _user;
        private readonly IClipboard _clipboard;
        private readonly IEventAggregator _events;
        private readonly PostnrEditorFactory _postnrEditorFactory;
        private readonly PriceRequestFactory _priceRequestFactory;
        private readonly ProjectResourcesFactory _projectResourcesFactory;
        private readonly CostGroupFactory _costGroupFactory;
        private readonly RevisionFactory _revisionFactory;
        private readonly CheckBudgetFactory _checkBudgetFactory;
        private readonly ResourceCoverFactory _resourceCoverFactory;
        private readonly ExpAutoSearchFactory _expAutoSearchFactory;
        private readonly WorkCodeFactory _workCodeFactory;
        private readonly PostnrLevelsFactory _postnrLevelsFactory;
        private readonly CalculationsFactory _calculationsFactory;
        private readonly DescriptionsFactory _descriptionsFactory;
        private readonly ImportFactory _importFactory;
        private readonly AmaImportFactory _amaImportFactory;
        /// <summary>
        /// Lets HasSequenceNr and IsSequenceNr1Repeated wait synchronously for an async chapter
        /// lookup.
        /// </summary>
        private readonly JoinableTaskFactory _taskFactory;
        private readonly SyncChangesFactory _geminiChangeTrackingFactory;
        private readonly ProjectConnectorFactory _geminiConnectorFactory;
        private readonly IWorkspace _workspace;
        private readonly IMediator _mediator;
        private readonly IExcel _excel;
        /// <summary>
        /// Taken from the product when the presenter is built. Print sends explicit budget ids only
        /// for the Construction market, and the view is configured with this value.
        /// </summary>
        private readonly ProductMarket _market;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Stores the dependencies, ties event subscriptions to the view, gives the view its
        /// command callbacks, schedules the permission load and sets up the market. notesFactory,
        /// postSelectorFactory, customReport and help are not stored in fields; they are used only
        /// inside lambdas passed to the command.
        /// </summary>
        public BudgetPresenter(Guid projectId, IBudgetView view, IUser user,
            IPrint print, IClipboard clipboard, IEventAggregator events, ICustomReportService customReport,
            PostnrEditorFactory postnrEditorFactory, PriceRequestFactory priceRequestFactory,
            ProjectResourcesFactory projectResourcesFactory, CostGroupFactory costGroupFactory,
            RevisionFactory revisionFactory, CheckBudgetFactory checkBudgetFactory,
            NotesFactory notesFactory, ResourceCoverFactory resourceCoverFactory,
            AdditionPostSelectorFactory postSelectorFactory, ExpAutoSearchFactory expAutoSearchFactory,
            WorkCodeFactory workCodeFactory, PostnrLevelsFactory postnrLevelsFactory,
            CalculationsFactory calculationsFactory,
            DescriptionsFactory descriptionsFactory, ImportFactory importFactory,
            SyncChangesFactory geminiChangeTrackingFactory, ProjectConnectorFactory geminiConnectorFactory,
            [KeyFilter("ModalWindows")] IWorkspace workspace, IMediator mediator, IOnlineHelp help, IExcel excel,
            IProduct product, AmaImportFactory amaImportFactory, JoinableTaskFactory taskFactory)
            : base(view)
        {
            _projectId = projectId;
            _user = user;
            _excel = excel;
            _clipboard = clipboard;
            _events = events;
            _postnrEditorFactory = postnrEditorFactory;
            _priceRequestFactory = priceRequestFactory;
            _projectResourcesFactory = projectResourcesFactory;
            _costGroupFactory = costGroupFactory;
            _revisionFactory = revisionFactory;
            _checkBudgetFactory = checkBudgetFactory;
            _resourceCoverFactory = resourceCoverFactory;
            _expAutoSearchFactory = expAutoSearchFactory;
            _workCodeFactory = workCodeFactory;
            _postnrLevelsFactory = postnrLevelsFactory;
            _calculationsFactory = calculationsFactory;
            _descriptionsFactory = descriptionsFactory;
            _importFactory = importFactory;
            _amaImportFactory = amaImportFactory;
            _taskFactory = taskFactory;
            _geminiChangeTrackingFactory = geminiChangeTrackingFactory;
            _geminiConnectorFactory = geminiConnectorFactory;
            _workspace = workspace;
            _mediator = mediator;
            _print = print;
            // Reads the market once. A later change on the product object is not seen by this
            // presenter.
            _market = product.Market;

            // DisposeWith ends every subscription together with the view, so handlers stop running
            // once the view is disposed. Each handler filters on project id itself where that
            // matters.
            View.DisposeWith(
                events.SubscribeTask<StandardSavedArgs>(UpdateStandardsAsync),
                events.SubscribeTask<UpdateBudgetArgs>(UpdateBudgetAsync),
                events.SubscribeTask<ReloadBudgetArgs>(ReloadBudgetAsync),
                events.SubscribeTask<ProjectChangedArgs>(ProjectChangedAsync),
                events.SubscribeTask<OpenRevisionArgs>(OpenRevisionAsync),
                events.SubscribeTask<TenderBudgetChangedArgs>(TenderBudgetChangedAsync),
                events.SubscribeTask<TenantSettingsChangedArgs>(TenantSettingsChangedAsync),
                events.SubscribeTask<CostGroupsModifiedArgs>(LoadCostGroupsAsync),
                events.SubscribeTask<BudgetChangedEventArgs>(BudgetChangedAsync));

            // Arguments are positional, so their order must match the parameters of
            // BudgetViewCommand. resolveConnectedProjectAsync is passed as null by name. Several
            // lambdas, such as the post selector and the chapter tree, read _project or _addition
            // when they are invoked, not when the command is built.
            View.WithCommand(new BudgetViewCommand(
                GetProject,
                AdditionChanged,
                ViewReadyAsync,
                GetPostNrEditor,
                GetPriceRequestView,
                () => notesFactory(projectId).View,
                GetProjectResourcesView,
                GetCostGroupView,
                GetRevisionView,
                GetCheckBudgetView,
                GetResourceCoverView,
                () => postSelectorFactory(_project).View,
                GetExpAutoSearchView,
                GetWorkCodeView,
                GetPostNrLevelsView,
                GetCalculationsView,
                GetDescriptionsView,
                GetGeminiSyncChangesViewAsync,
                GetGeminiConnectorViewAsync,
                ReloadBudgetsAndDescriptionsAsync,
                AddNewPostAsync,
                AddNewProcessPostsAsync,
                AddNewAmaPostsAsync,
                ChangePostOrderAsync,
                HasWriteRight,
                HasReadRight,
                SaveBudgetAsync,
                CopyPostsAsync,
                PastePostsAsync,
                GetNewBudget,
                DeleteBudgetsAsync,
                EnsureSequenceLevelExistsAsync,
                SequenceNrChangedAsync,
                ChangeRoundingAsync,
                ChangeBudgetMarkupPercentAsync,
                ChangeCalculationMarkupPercentAsync,
                AdjustPriceAsync,
                LockCostAsync,
                SaveProjectAsync,
                SetFixedPricesAsync,
                Print,
                HasSequenceNr,
                IsSequenceNr1Repeated,
                ExportBudgetsToXml,
                ApplyExpToPostAsync,
                CostGroupSelectedAsync,
                () => { _events.Publish(new ReloadResourceBankArgs()); },
                RefreshMetadata,
                ShowResourceBank,
                GetClipboardBudgets,
                ImportFromXml,
                GetImportView,
                GetAmaImportView,
                GetWorkspace,
                GetResourceBudgetsAsync,
                GetCalculatedPricesAsync,
                JustSaveBudgetsAsync,
                ReloadProjectAsync,
                HasNsLicenseAsync,
                DeleteBudgetDescriptionAsync,
                help.Open,
                GetWorkCodeUnitAsync,
                () => _budgetComparer,
                HasConnectedPostsAsync,
                RecalculateBudgetAsync,
                () => customReport.GetReportsAsync(AppModule.Budget, c =>
                {
                    // Runs when the report list is requested, so it uses whatever _project holds
                    // at that moment.
                    c.ProjectId = _project.Id;
                }),
                TryRestoreBudgetSourceWorkCodeAsync,
                ExportAmaAsync,
                () => mediator.Send(new GetChapterTree(_projectId, _addition?.Id)),
                resolveConnectedProjectAsync: null,
                GetConnectedContractStatusAsync));

            // The permission is loaded before the view reports ready, so the permission checks
            // have a value when view callbacks start calling them.
            View.RunBeforeViewReady(async () =>
            {
                UserPermission permission =
                    await mediator.Send(new GetCachedUserPermission(user.Id, _projectId));

                _permission = permission;
            });

            View.SetupMarket(_market);
        }

        #endregion

        #region Private Methods

        private Project GetProject()
        {
            return _project;
        }

        /// <summary>
        /// Only records the addition. Budgets are not reloaded here; later queries pick up the new
        /// id through _addition?.Id.
        /// </summary>
        private void AdditionChanged(Addition addition)
        {
            _addition = addition;
        }

        /// <summary>
        /// The order matters. _project is loaded first because EnableGeminiConnectedAsync at the
        /// end reads it, and the schema is stored before GetBudgetsAsync because that method
        /// applies it. Descriptions are set before budgets are handed to the view.
        /// </summary>
        private async Task ViewReadyAsync()
        {
            Project project = await _mediator.Send(new GetProjectById(_projectId));
            _project = project;

            BudgetComparer comparer = await _mediator.Send(new GetBudgetComparer(_projectId));
            _budgetComparer = comparer;

            Resource resource = await _mediator.Send(new GetDirectCostResource());
            _directCostResource = resource;

            IOpenApiSchema openApiSchema =
                await _mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Budget));

            _userDefinedSchema = openApiSchema;

            View.UserDefinedSchema = _userDefinedSchema;
            View.Standards = await GetStandardsAsync();
            View.ProjectSettings = await _mediator.Send(new GetCachedDefaultProjectSettings());

            (HashSet<Guid> bct, HashSet<(Guid budgetId, Guid priceReqId, Guid[] resourceIds)> bwtc) =
                await _mediator.Send(new GetTenderConnectedBudgetData(_projectId));

            View.BudgetsConnectedToTender = bct;
            View.BudgetsWithTenderCalculations = bwtc;

            // Also runs as the handler for CostGroupsModifiedArgs. Cost groups are always
            // requested with the flag false.
            await LoadCostGroupsAsync();

            View.DescriptionPlains = await GetBudgetDescriptionsAsync();

            await View.SetAllBudgetsAsync(await GetBudgetsAsync());
            View.EnableGeminiConnected = await EnableGeminiConnectedAsync();
        }

        private async Task LoadCostGroupsAsync()
        {
            View.CostGroups =
                await _mediator.Send(new GetCostGroups(_projectId, false));
        }

        private async Task<bool> HasNsLicenseAsync()
        {
            // ??= sends the query only while the field is null. A false answer is cached too,
            // because a non-null bool? is never re-queried.
            _hasNsLicense ??= await _mediator.Send(new HasWorkCodeLicence(_user.Id));

            return _hasNsLicense.Value;
        }

        private Task JustSaveBudgetsAsync(List<Budget> budgets)
        {
            return _mediator.Send(new Save(budgets));
        }

        /// <summary>
        /// Refreshes the project first so the calculator uses current settings, then applies the
        /// quantity change in memory and saves the budget with the flag true.
        /// </summary>
        private async Task RecalculateBudgetAsync(Budget b)
        {
            await EnsureProjectLastVersionAsync();
            var calculator = new BudgetCalculator(_project);
            calculator.QuantityModified(b);
            await _mediator.Send(new Save(b, true));
        }

        /// <summary>
        /// Recalculates in memory only when asked, using the latest project and the direct-cost
        /// resource, then saves through SaveBudget. On success it warns about duplicate postnrs and
        /// publishes a metadata refresh.
        /// </summary>
        private async Task SaveBudgetAsync(Budget budget, bool recalculate)
        {
            if (recalculate)
            {
                await EnsureProjectLastVersionAsync();
                var calculator = new BudgetCalculator(_project);
                calculator.BudgetModified(budget, _directCostResource);
            }

            // A budget whose Id is Guid.Empty is recalculated but not saved, and no metadata
            // refresh or warning follows.
            if (budget.Id == Guid.Empty) return;

            SaveBudgetResult result = await _mediator.Send(new SaveBudget(budget));

            // The warning appears only when two or more posts share the postnr. For example, a
            // result count of 2 for PostNr 1.2 fills the message with 2 and 1.2.
            if (result.SamePostnrCount > 1)
                View.ShowWarning(
                    string.Format(Resources.PostsWithSamePostnrWarning, result.SamePostnrCount, budget.PostNr));
            RefreshMetadata();
        }

        /// <summary>
        /// Returns true only when posts were actually deleted. An empty list, a locked main budget,
        /// blocking relations or a declined prompt all return false.
        /// </summary>
        private async Task<bool> DeleteBudgetsAsync(List<Budget> deletable)
        {
            if (deletable.Count <= 0) return false;

            List<Guid> ids = deletable.Select(p => p.Id).ToList();
            // The lock and text-redigation check applies only to the main budget. Inside an
            // addition it is skipped.
            if (_addition == null && (_project.IsBudgetLocked || !_project.IsTextRedigationAllowed))
            {
                View.ShowWarning(Resources.DeleteNotAllowed1);
            }
            else
            {
                // Finds posts that are related to the ones being deleted. If any exist, nothing is
                // deleted, and a memo lists the related posts grouped by relation name.
                Dictionary<BudgetRelation, string[]> involvedPosts = await _mediator.Send(new GetInvolvedPosts(_projectId,
                    c => ids.Contains(c.Id)));

                if (involvedPosts.Count != 0)
                {
                    using var memo = new WarningMemo();

                    memo.Caption = Resources.ReviewBlockingPosts;
                    memo.Warning = Resources.DeleteNotAllowed2;
                    memo.ComposeMemo(involvedPosts.ToDictionary(c => c.Key.GetName(), c => c.Value));
                    memo.Show();
                }
                else
                {
                    var renumberingRequired = false;
                    bool confirmed;
                    // When every filtered row is being deleted, a plain yes/no prompt is used.
                    // Otherwise the delete dialog is opened, which also returns whether
                    // renumbering is wanted.
                    if (View.FilteredBudgets.Count == deletable.Count)
                    {
                        confirmed = View.ShowYesNoWarning(Resources.DeleteBudgetPost);
                    }
                    else
                    {
                        (confirmed, renumberingRequired) = View.OpenDeleteBudget();
                    }

                    // This second prompt is asked only after the earlier confirmation, and it
                    // then decides whether posts with calculation corrections are deleted.
                    if (confirmed && await _mediator.Send(new HasBudgetNonRemovableData(ids)))
                    {
                        confirmed = View.ShowYesNoWarning(Resources.SomePostsHaveCalcCorrDelete);
                    }

                    if (confirmed)
                    {
                        // The range delete runs first. The postnr schema is then synced with
                        // CheckBudget set, and postnr levels are refreshed only if the sync
                        // reports a change.
                        await _mediator.Send(new DeleteBudgetRange(ids.ToArray()));
                        if (await _mediator.Send(new SyncPostNrSchema(_projectId, _addition?.Id)
                            {
                                CheckBudget = true
                            }))
                            await RefreshPostnrLevelAsync();

                        if (renumberingRequired)
                        {
                            // AllActiveBudgets is read after the delete. Deleted ids are still
                            // filtered out below, so the duplicate check does not count posts that
                            // were just removed.
                            var budgets = View.AllActiveBudgets;
                            await _mediator.Send(new UpdatePostNrByDeletedBudgets(budgets, deletable.ToList<IReadonlyBudget>()));
                            var deletedIds = deletable.Select(p => p.Id).ToArray();

                            // Groups the remaining postnrs and keeps those used more than once.
                            // For example, remaining postnrs 1, 2 and 2 give one group, 2 with
                            // count 2, and the warning shows 2 and 2.
                            var multipleNumbers = budgets
                                .Where(p => !deletedIds.Contains(p.Id))
                                .GroupBy(p => p.PostNr)
                                .Select(p => new { p.Key, Count = p.Count() })
                                .Where(p => p.Count > 1);

                            // The query is lazy and is evaluated again by Any, Sum and Select,
                            // each time over the renumbered budgets.
                            if (multipleNumbers.Any())
                                View.ShowWarning(string.Format(Resources.PostsWithSamePostnrWarning,
                                    multipleNumbers.Sum(p => p.Count), string.Join(", ", multipleNumbers.Select(p => p.Key))));
                        }

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Asks the postnr schema to include sequence level 1, and level 2 when seqNr2 is true.
        /// Postnr levels are refreshed only if the sync reports a change.
        /// </summary>
        private async Task EnsureSequenceLevelExistsAsync(bool seqNr2)
        {
            if (await _mediator.Send(new SyncPostNrSchema(_projectId, _addition?.Id)
                {
                    HasSequenceNr1 = true, HasSequenceNr2 = seqNr2
                }))
                await RefreshPostnrLevelAsync();
        }

        private async Task SequenceNrChangedAsync(Budget budget)
        {
            // The postnr is recalculated only when the budget has a first sequence number or a
            // chapter. Otherwise nothing is sent.
            if (!string.IsNullOrEmpty(budget.SequenceNr1) || budget.PostnrChapterId.HasValue)
                await _mediator.Send(new CalculatePostNr(budget));
        }

        /// <summary>
        /// When the command reports a change, all budgets are reloaded into the view, metadata is
        /// refreshed, and true is returned.
        /// </summary>
        private async Task<bool> ChangeCalculationMarkupPercentAsync(Guid[] budgetIds)
        {
            if (await _mediator.Send(new ChangeCalculationMarkupPercent(budgetIds, _project)))
            {
                await View.SetAllBudgetsAsync(await GetBudgetsAsync());
                RefreshMetadata();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the lock flag on every budget the view holds, not just the selected ones. It saves
        /// them all and then publishes the new lock state for the project.
        /// </summary>
        private async Task LockCostAsync(bool locked)
        {
            View.AllBudgets.ForEach(p => p.IsCostLocked = locked);
            await _mediator.Send(new Save(View.AllBudgets));
            _events.Publish(new BudgetModifiedArgs { IsCostLocked = locked, ProjectId = _project.Id });
        }

        /// <summary>
        /// Each view getter calls its factory on every call, so a new view is built from the
        /// current _project, _addition, _permission or revision at that moment.
        /// </summary>
        private IPostnrEditorView GetPostNrEditor()
        {
            return _postnrEditorFactory(_projectId, _addition?.Id, View.CurrentRevision).View;
        }

        private IPriceRequestView GetPriceRequestView()
        {
            return _priceRequestFactory(_project, _addition).View;
        }

        private IProjectResourcesView GetProjectResourcesView()
        {
            return _projectResourcesFactory(_project, _addition).View;
        }

        private ICostGroupView GetCostGroupView()
        {
            return _costGroupFactory(_project).View;
        }

        private IRevisionView GetRevisionView()
        {
            return _revisionFactory(_project, _addition?.Id, _permission).View;
        }

        private ICheckBudgetView GetCheckBudgetView()
        {
            return _checkBudgetFactory(_project, _addition?.Id).View;
        }

        private IResourceCoverView GetResourceCoverView()
        {
            return _resourceCoverFactory(_projectId).View;
        }

        private IExpAutoSearchView GetExpAutoSearchView(Budget budget)
        {
            return _expAutoSearchFactory(_project, budget, View.GetSelectedBudgets(), _permission).View;
        }

        private IWorkCodeView GetWorkCodeView()
        {
            return _workCodeFactory.Invoke().View;
        }

        private IPostnrLevelsView GetPostNrLevelsView()
        {
            return _postnrLevelsFactory(_projectId, _addition?.Id, false).View;
        }

        private ICalculationsView GetCalculationsView()
        {
            return _calculationsFactory(_project, _addition, _permission).View;
        }

        private IDescriptionsView GetDescriptionsView()
        {
            return _descriptionsFactory(_projectId, _permission).View;
        }

        private IImportView GetImportView()
        {
            return _importFactory(_project.Id, _addition?.Id).View;
        }

        private IAmaImportView GetAmaImportView()
        {
            return _amaImportFactory(_project.Id, _addition?.Id).View;
        }

        /// <summary>
        /// Returns null when the organization is not connected, so callers must handle a missing
        /// view. The next method follows the same rule.
        /// </summary>
        private async Task<ISyncChangesView> GetGeminiSyncChangesViewAsync()
        {
            OrganizationMetadata organization = await _mediator.Send(new GetCurrentOrganization());

            return organization.Connected ? _geminiChangeTrackingFactory(_projectId, _addition?.Id, organization.OrganizationId).View : null;
        }

        private async Task<IProjectConnectorView> GetGeminiConnectorViewAsync()
        {
            OrganizationMetadata organization = await _mediator.Send(new GetCurrentOrganization());

            return organization.Connected ? _geminiConnectorFactory(_projectId, _addition?.Id, organization.OrganizationId).View : null;
        }

        private IWorkspace GetWorkspace()
        {
            return _workspace;
        }

        /// <summary>
        /// Needs read rights on budget calculations. Calculations are loaded into each budget
        /// before the clipboard is replaced, so the copied budgets carry them.
        /// </summary>
        private async Task CopyPostsAsync(List<Budget> budgets)
        {
            if (budgets.Count <= 0 || !HasReadRight(Right.ProjectBudgetCalculations)) return;

            foreach (Budget b in budgets)
            {
                await _mediator.Send(new LoadCalculations(b));
            }

            _clipboard.Clear();
            _clipboard.SetBudgets(budgets);
        }

        private async Task ReloadBudgetsAndDescriptionsAsync()
        {
            View.DescriptionPlains = await GetBudgetDescriptionsAsync();
            await View.SetAllBudgetsAsync(await GetBudgetsAsync());
        }

        /// <summary>
        /// Paste permission is worked out in order. A text-redigation block or a budget lock vetoes
        /// it, a cost- or price-locked current row vetoes it, an active addition re-enables it
        /// regardless of those earlier vetoes, and the write-right check has the final say.
        /// </summary>
        private async Task<bool> PastePostsAsync(bool toAddition = false)
        {
            List<Budget> budgets = _clipboard.GetBudgets();
            // A null or empty clipboard warns and returns before any other check, which is also
            // what makes budgets[0] below safe to read.
            bool pasted = (budgets != null) && (budgets.Count > 0);

            if (!pasted)
            {
                View.ShowWarning(Resources.SelectBudgetFirst);
                return false;
            }

            if (!_project.IsTextRedigationAllowed || _project.IsBudgetLocked)
                pasted = false;

            Budget selected = View.GetCurrentBudgetRow();

            // The pseudo-chapters for all posts and for posts without a chapter map to null, so
            // only a real chapter id is passed to the paste.
            Guid? selectedChapterId = (View.SelectedChapter.ChapterId != PostnrChapter.AllPostsId
                                       && View.SelectedChapter.ChapterId != PostnrChapter.WithoutChapterId)
                ? View.SelectedChapter.ChapterId
                : null;

            if (selected is { IsCostLocked: true } or { IsPriceLocked: true })
                pasted = false;

            if (_addition != null)
                pasted = true;

            if (!CanWriteDesc())
                pasted = false;

            // The flag of the first clipboard budget decides, for the whole batch, whether source
            // postnrs are kept.
            var keepPostnrFromBudgetToAddition = budgets[0].CopyWithChapter;

            if (pasted)
            {
                // Pasting into an addition drops the current row, so no row is passed to
                // PastePosts as the selected budget.
                if (toAddition)
                    selected = null;

                string[] checkPostNrs = null;
                // When postnrs are kept, each distinct source postnr is checked for a collision.
                if (keepPostnrFromBudgetToAddition)
                {
                    checkPostNrs = budgets
                        .Select(p => p.PostNr)
                        .Distinct()
                        .ToArray();
                }
                else
                {
                    // When postnrs are not kept, only process posts are checked. Their target
                    // postnr is predicted from the chapter's code path plus their sequence
                    // numbers.
                    var processPosts = budgets
                        .Where(p => p.IsProcess)
                        .ToList();

                    if (processPosts.Count != 0)
                    {
                        var newPostNrPart = string.Empty;
                        // The current row's chapter takes precedence over the chapter selected in
                        // the view.
                        var chapterId = selected?.PostnrChapterId ?? selectedChapterId;

                        if (chapterId.HasValue)
                        {
                            PostnrChapterTree tree =
                                await _mediator.Send(new GetChapterTree(_projectId, _addition?.Id));

                            newPostNrPart = tree.GetCodePath(chapterId);
                        }

                        // Joins the non-empty parts with dots. For example, a code path of 3.1
                        // with SequenceNr1 4 and an empty SequenceNr2 gives 3.1.4, and with no
                        // chapter it gives just 4.
                        checkPostNrs = processPosts
                            .Select(p => string.Join(".", new[] { newPostNrPart, p.SequenceNr1, p.SequenceNr2 }
                                .Where(w => !string.IsNullOrEmpty(w))))
                            .ToArray();
                    }
                }

                if (checkPostNrs is { Length: > 0 })
                {
                    // Any collision with a postnr already in the view aborts the paste and lists
                    // the existing postnrs.
                    var postsExist = View.AllBudgets
                        .Where(p => checkPostNrs.Contains(p.PostNr))
                        .Select(p => p.PostNr).Distinct()
                        .ToArray();

                    if (postsExist.Length != 0)
                    {
                        View.ShowWarning(string.Format(Resources.Post0AlreadyExist, string.Join(", ", postsExist)));
                        return false;
                    }
                }

                // Every pasted budget gets its calculations loaded and is marked as added. It
                // keeps its source id in PrevId and receives a new version-7 Guid.
                foreach (Budget b in budgets)
                {
                    await _mediator.Send(new LoadCalculations(b));

                    b.MarkAsAdded();
                    b.PrevId = b.Id;
                    b.Id = Guid.CreateVersion7();
                }

                // If any pasted calculation comes from a price request and the user answers no,
                // those calculation rows are removed and the calculator is told which budgets lost
                // rows.
                if (budgets.Any(p => p.Calculation.Any(w => w.IsPriceRequest)) && !View.ShowYesNoWarning(Resources.DoCopyTenderCalcs))
                {
                    var calculator = new BudgetCalculator(_project);
                    budgets.ForEach(p =>
                    {
                        if (p.Calculation.RemoveAll(w => w.IsPriceRequest) > 0)
                            calculator.CalculationsDeleted(p);
                    });
                }

                // Calculations whose resources may be disabled in this project are listed.
                // Answering No cancels the paste before the paste command is sent.
                List<Resource> disabled = await _mediator.Send(new GetPotentialDisabledProjectResources(_projectId)
                {
                    Calculations = budgets.SelectMany(p => p.Calculation).ToList()
                });

                if (disabled is { Count: > 0 })
                    if (new YesNoWarningMemo
                        {
                            Warning = Resources.CopiedResourcesNotActive,
                            Memo = string.Join(Environment.NewLine, disabled.Select(p => p.Name))
                        }.Show() == DialogResult.No)
                        return false;

                // The lock flags tell the command whether any filtered budget is cost-locked or
                // price-locked.
                PastePostsResult result = await _mediator.Send(new PastePosts(budgets.ToArray(), selected,
                    selectedChapterId, _project, _addition?.Id, View.FilteredBudgets.Any(p => p.IsCostLocked),
                    View.FilteredBudgets.Any(p => p.IsPriceLocked), keepPostnrFromBudgetToAddition));

                if (result.ReloadResourceBank)
                {
                    _events.Publish(new ReloadResourceBankArgs());
                }

                // After the paste, postnr levels are refreshed, the postnr editor is reloaded when
                // source postnrs were kept, and budgets and descriptions are reloaded, all before
                // the new post is focused.
                await RefreshPostnrLevelAsync();

                if (keepPostnrFromBudgetToAddition)
                    await View.ReloadPostNrEditorAsync();

                await ReloadBudgetsAndDescriptionsAsync();

                if (result.FocusBudgetId.HasValue)
                    View.SetFocusedBudget(result.FocusBudgetId.Value);

                // The clipboard is emptied only on this success path. Every earlier return leaves
                // it untouched.
                _clipboard.Clear();

                RefreshMetadata();

                return true;
            }

            // Reached whenever the permission checks left the paste disallowed.
            View.ShowError(Resources.AddingNewRowNotAllowed);
            return false;
        }

        /// <summary>
        /// Only publishes an event. The export itself is done by a subscriber of
        /// ExportBudgetToXmlArgs.
        /// </summary>
        private void ExportBudgetsToXml()
        {
            _events.Publish(new ExportBudgetToXmlArgs { ProjectId = _project.Id, AdditionId = _addition?.Id, FromBudget = true });
        }

        /// <summary>
        /// Calculations are shown when some filtered budget has neither a chapter nor a first
        /// sequence number. Explicit ids are sent only for Construction; other markets pass null
        /// ids together with the selection.
        /// </summary>
        private void Print()
        {
            var selectedIds = View.GetSelectedBudgets().Select(p => p.Id).ToList();
            var filteredBudgets = View.FilteredBudgets ?? new List<Budget>();
            var showCalculations = filteredBudgets.Exists(p => !p.PostnrChapterId.HasValue && string.IsNullOrEmpty(p.SequenceNr1));
            Guid[] ids = null;

            if (_market == global::Misazo.MeldeVan.Domain.Enums.ProductMarket.Construction)
                ids = filteredBudgets.Select(p => p.Id).ToArray();

            _print.Budget(_project, ids, selectedIds, View.CurrentRevision, showCalculations, View.GetBudgetSortInfo(),
                View.GetCalculationSortInfo());
        }

        /// <summary>
        /// Inserts relative to the current row. Levels and metadata are refreshed only when a
        /// budget was created, and a null budget is returned otherwise.
        /// </summary>
        private async Task<Budget> AddNewPostAsync(PostnrChapter chapter, ChapterPostType postType)
        {
            var result = await _mediator.Send(new AddNewPost(View.GetCurrentBudgetRow(), chapter, postType, _project,
                _addition?.Id));
            if (result.Budget != null)
            {
                await RefreshPostnrLevelAsync();

                RefreshMetadata();

                if (result.SamePostnrCount > 1)
                    View.ShowWarning(string.Format(Resources.PostsWithSamePostnrWarning, result.SamePostnrCount,
                        result.Budget.PostNr));
            }

            return result.Budget;
        }

        /// <summary>
        /// The result holds postnrs that already existed and were therefore skipped. They are
        /// reported after the reload, and levels and metadata are refreshed either way.
        /// </summary>
        private async Task AddNewProcessPostsAsync(PostnrChapter chapter, ChapterPostType postType, Guid[] workCodeKeys)
        {
            var result = await _mediator.Send(new AddProcessPosts(workCodeKeys, chapter, postType, _project.Id, _addition?.Id));

            await ReloadBudgetsAndDescriptionsAsync();
            if (result.Length != 0)
                View.ShowWarning(string.Format(Resources.Post0AlreadyExist, string.Join(", ", result)));

            await RefreshPostnrLevelAsync();

            RefreshMetadata();
        }

        /// <summary>
        /// After adding the posts, reloads budgets and descriptions, then the postnr editor, then
        /// postnr levels, then publishes metadata.
        /// </summary>
        private async Task AddNewAmaPostsAsync(Guid[] workCodeKeys)
        {
            await _mediator.Send(new AddAmaPosts(workCodeKeys, _project.Id, _addition?.Id));

            await ReloadBudgetsAndDescriptionsAsync();

            await View.ReloadPostNrEditorAsync();

            await RefreshPostnrLevelAsync();

            RefreshMetadata();
        }

        /// <summary>
        /// Searches budgets in the same chapter, or the chapterless budgets, excluding the budget
        /// itself. For Nr2, seqNr is compared with the other post's SequenceNr1 while SequenceNr2
        /// must match. For Nr3, seqNr is compared with SequenceNr2 while SequenceNr1 must match.
        /// Any other type never matches.
        /// </summary>
        private bool HasSequenceNr(string seqNr, PostnrType postnrType, Budget budget)
        {
            // Blocks the caller until the chapter lookup completes. A chapter whose Id is
            // Guid.Empty is treated the same as no chapter.
            var chapter = budget.PostnrChapterId.HasValue
                ? _taskFactory.Run(() => _mediator.Send(new GetChapterById(budget.PostnrChapterId.Value)))
                : null;

            var items = (chapter == null || chapter.Id == Guid.Empty
                    ? View.FilteredBudgets.FindAll(c => !c.PostnrChapterId.HasValue)
                    : View.FilteredBudgets.FindAll(c => c.PostnrChapterId == chapter.Id))
                .Where(bt => bt.Id != budget.Id);

            // For example, a budget with SequenceNr1 1 checked as Nr3 with seqNr 3 matches another
            // post numbered 1 and 3.
            foreach (Budget item in items)
            {
                switch (postnrType)
                {
                    case PostnrType.Nr2:
                        if (seqNr != item.SequenceNr1 || budget.SequenceNr2 != item.SequenceNr2)
                            continue;
                        break;
                    case PostnrType.Nr3:
                        if (seqNr != item.SequenceNr2 || budget.SequenceNr1 != item.SequenceNr1)
                            continue;
                        break;
                    default:
                        continue;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// True when another budget in the same chapter scope has the same first sequence number
        /// and an empty second one. For example, 2 is repeated if a post numbered just 2 exists in
        /// that chapter.
        /// </summary>
        private bool IsSequenceNr1Repeated(Budget budget)
        {
            var chapter = budget.PostnrChapterId.HasValue
                ? _taskFactory.Run(() =>
                    _mediator.Send(new GetChapterById(budget.PostnrChapterId.Value)))
                : null;

            return (chapter == null || chapter.Id == Guid.Empty
                    ? View.FilteredBudgets.FindAll(c => !c.PostnrChapterId.HasValue)
                    : View.FilteredBudgets.FindAll(c => c.PostnrChapterId == chapter.Id))
                .Where(bt => bt.Id != budget.Id)
                .Any(bt => budget.SequenceNr1 == bt.SequenceNr1 && string.IsNullOrEmpty(bt.SequenceNr2));
        }

        /// <summary>
        /// Sender is set to this presenter, so ProjectChangedAsync here ignores the event while
        /// other presenters reload the project.
        /// </summary>
        private async Task SaveProjectAsync()
        {
            await _mediator.Send(new Save(_project));

            _events.Publish(new ProjectChangedArgs { Sender = this, ProjectId = _projectId });
        }

        /// <summary>
        /// Saves the project through SaveProject and reloads budgets and descriptions only when the
        /// command reports that budgets changed.
        /// </summary>
        private async Task SetFixedPricesAsync()
        {
            if ((await _mediator.Send(new Misazo.MeldeVan.Application.Project.Command.SaveProject(_project))).BudgetChanged)
            {
                await ReloadBudgetsAndDescriptionsAsync();
            }
        }

        /// <summary>
        /// Both permission checks require _permission, which is set by the callback run before the
        /// view is ready.
        /// </summary>
        private bool HasWriteRight(Right right)
        {
            return _permission.HasWriteRight(right);
        }

        private bool HasReadRight(Right right)
        {
            return _permission.HasReadRight(right);
        }

        /// <summary>
        /// The budget is created in memory only. Its postnr follows the last filtered budget, or is
        /// 0 when no budgets are filtered, and it belongs to the current addition if one is active.
        /// </summary>
        private Budget GetNewBudget()
        {
            var last = View.FilteredBudgets.LastOrDefault();

            var budget = new Budget
            {
                RoundingPrecision = 0,
                VatRate = _project.DefaultVatRate,
                ProjectId = _projectId,
                PostNr = last?.GetNextPostNr() ?? "0",
                AdditionId = _addition?.Id
            };

            budget.AddJsonProperties(_userDefinedSchema);

            return budget;
        }

        /// <summary>
        /// By project, the calculations go to every selected budget. Otherwise they go only to the
        /// current row, or to an empty id array if there is no current row.
        /// </summary>
        private async Task ApplyExpToPostAsync(List<ExperienceCalculation> list, bool byProject)
        {
            if (list is { Count: > 0 })
            {
                Guid[] budgetIds = [];

                if (byProject)
                {
                    budgetIds = View.GetSelectedBudgets()
                        .Select(p => p.Id)
                        .ToArray();
                }
                else if (View.GetCurrentBudgetRow() != null)
                {
                    budgetIds = [View.GetCurrentBudgetRow().Id];
                }

                // Only a non-predefined calculation group passes its id; predefined or absent
                // groups pass null.
                var groupId = View.CurrentCalculationGroup is { IsPredefined: false } group ? group.Id : (Guid?)null;
                var result = await _mediator.Send(new ApplyExperienceCalculations(list, budgetIds, _project, groupId, byProject));

                await View.SetAllBudgetsAsync(await GetBudgetsAsync());

                if (result.ReloadResourceBank)
                {
                    _events.Publish(new ReloadResourceBankArgs());
                }

                RefreshMetadata();
            }
        }

        private Task ChangePostOrderAsync(Budget origin, Budget neighbor)
        {
            return _mediator.Send(new InterchangePostNr(origin, neighbor));
        }

        /// <summary>
        /// Needs write rights for budget descriptions in the main budget, or for additions. Only
        /// the selected budgets are changed, saved and redrawn.
        /// </summary>
        private async Task CostGroupSelectedAsync(Guid costGroupId)
        {
            if (!CanWriteDesc()) return;

            List<Budget> budgets = View.GetSelectedBudgets();

            if (budgets.Count <= 0) return;

            foreach (Budget b in budgets)
                b.CostGroupId = costGroupId;

            await _mediator.Send(new Save(budgets));

            View.RefreshBudgetGridData();
        }

        private List<Budget> GetClipboardBudgets()
        {
            return _clipboard.GetBudgets();
        }

        private void ImportFromXml(Action callback)
        {
            _events.Publish(new ImportFromXmlArgs { Project = _project, AdditionId = _addition?.Id, Callback = callback });
        }

        /// <summary>
        /// Publishes a metadata refresh for this project. Several write paths call it after a
        /// successful change.
        /// </summary>
        private void RefreshMetadata()
        {
            _events.Publish(new RefreshMetadataArgs(_projectId));
        }

        private void ShowResourceBank(DockManagerTabbedWorkspace container)
        {
            _events.Publish(new ShowResourceBankArgs
            {
                Workspace = container,
                ProjectId = _projectId,
                AdditionId = _addition?.Id,
                Height = View.Size.Height
            });
        }

        private Task<Guid[]> GetResourceBudgetsAsync(Guid[] resourceIds)
        {
            return _mediator.Send(new GetResourceBudgets(_projectId, resourceIds));
        }

        private Task<Dictionary<Guid, decimal>> GetCalculatedPricesAsync()
        {
            return _mediator.Send(new GetCalculatedPrices(_projectId));
        }

        /// <summary>
        /// Ignores events this presenter published itself or that belong to another project.
        /// </summary>
        private Task ProjectChangedAsync(ProjectChangedArgs args)
        {
            if (args.Sender != this && args.ProjectId == _projectId)
            {
                return ReloadProjectAsync();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Replaces _project, refreshes the view state from it, then re-evaluates whether the
        /// connected features are enabled.
        /// </summary>
        private async Task ReloadProjectAsync()
        {
            Project project = await _mediator.Send(new GetProjectById(_projectId));
            _project = project;
            await ReloadViewAsync();

            View.EnableGeminiConnected = await EnableGeminiConnectedAsync();
        }

        private async Task ReloadViewAsync()
        {
            View.SetProjectCheckButtons();
            await View.SetViewStateAsync();
            await View.ProjectModifiedAsync();
        }

        /// <summary>
        /// The query returns null when the project has not changed, and then nothing happens.
        /// Otherwise _project is swapped and the view state is refreshed before the caller
        /// recalculates.
        /// </summary>
        private async Task EnsureProjectLastVersionAsync()
        {
            Project project = await _mediator.Send(new GetLatestProjectIfModified(_project));

            if (project is not null)
            {
                _project = project;
                await ReloadViewAsync();
            }
        }

        private Task DeleteBudgetDescriptionAsync(Guid budgetId)
        {
            return _mediator.Send(new DeleteBudgetDescription(budgetId));
        }

        private Task<bool> HasConnectedPostsAsync()
        {
            return _mediator.Send(new HasConnectedPosts(_projectId));
        }

        private Task<GeminiConnectedContractInfo> GetConnectedContractStatusAsync()
        {
            return _mediator.Send(new GetGeminiConnectedContractInfo(_projectId, _addition?.Id));
        }

        /// <summary>
        /// The right that is checked depends on context: budget-description write rights in the
        /// main budget, and additions write rights inside an addition.
        /// </summary>
        private bool CanWriteDesc()
        {
            return ((_addition == null) && HasWriteRight(Right.ProjectBudgetDescription))
                   || ((_addition != null) && HasWriteRight(Right.ProjectAdditions));
        }

        /// <summary>
        /// Because of ConfigureAwait(false), the rest of this method can continue on a pool thread,
        /// where the schema properties are added before the list is returned.
        /// </summary>
        private async Task<List<Budget>> GetBudgetsAsync()
        {
            List<Budget> budgets = await _mediator.Send(new GetBudgets(_projectId, _addition?.Id), CancellationToken.None)
                .ConfigureAwait(false);

            budgets.AddJsonProperties(_userDefinedSchema);

            return budgets;
        }

        private Task<Dictionary<Guid, string>> GetBudgetDescriptionsAsync()
        {
            return _mediator.Send(new GetBudgetPlainDescriptions(_projectId, _addition?.Id));
        }

        /// <summary>
        /// Refreshes only the tender connection sets and redraws the grid. Budgets are not
        /// reloaded.
        /// </summary>
        private async Task TenderBudgetChangedAsync(TenderBudgetChangedArgs args)
        {
            if (args.ProjectId == _projectId)
            {
                (HashSet<Guid> bct, HashSet<(Guid budgetId, Guid priceReqId, Guid[] resourceIds)> bwtc) =
                    await _mediator.Send(new GetTenderConnectedBudgetData(_projectId));

                View.BudgetsConnectedToTender = bct;
                View.BudgetsWithTenderCalculations = bwtc;

                View.RefreshBudgetGridData();
            }
        }

        /// <summary>
        /// Checks whether more than one revision exists for this project or addition and passes
        /// that answer with the revision id to the view.
        /// </summary>
        private async Task OpenRevisionAsync(OpenRevisionArgs args)
        {
            if (args.ProjectId != _projectId) return;

            var multipleRevision = await _mediator.Send(new HasMultipleRevisions(_projectId, _addition?.Id));
            await View.SetRevisionAsync(args.RevisionId, multipleRevision);
        }

        /// <summary>
        /// A null ProjectId applies to every presenter. The comparer is refreshed before the
        /// reload, and view state and postnr editor reloads can be suppressed with
        /// PreventPeripheryLoading.
        /// </summary>
        private async Task ReloadBudgetAsync(ReloadBudgetArgs args)
        {
            if (args.ProjectId is null || args.ProjectId == _projectId)
            {
                var comparer = await _mediator.Send(new GetBudgetComparer(_projectId));
                _budgetComparer = comparer;

                await ReloadBudgetsAndDescriptionsAsync();
                if (!args.PreventPeripheryLoading)
                {
                    await View.SetViewStateAsync();
                    await View.ReloadPostNrEditorAsync();
                }

                if (args.ReloadPriceRequests)
                {
                    await View.ReloadPriceRequestsAsync();
                }
            }
        }

        /// <summary>
        /// The standards are reloaded for any saved standard, whatever the event arguments contain.
        /// </summary>
        private async Task UpdateStandardsAsync(StandardSavedArgs args)
        {
            View.Standards = await _mediator.Send(new GetStandards());
        }

        private Task UpdateBudgetAsync(UpdateBudgetArgs args)
        {
            // Only events for this project trigger a reload; others complete at once.
            return args.ProjectId == _projectId ? ReloadBudgetsAndDescriptionsAsync() : Task.CompletedTask;
        }

        private Task<List<Standard>> GetStandardsAsync()
        {
            return _mediator.Send(new GetStandards());
        }

        /// <summary>
        /// The comparer is replaced before the event is published, so the view's comparer lambda
        /// and the event subscribers see the same ordering.
        /// </summary>
        private async Task RefreshPostnrLevelAsync()
        {
            BudgetComparer comparer = await _mediator.Send(new GetBudgetComparer(_projectId));
            _budgetComparer = comparer;

            _events.Publish(new RefreshPostnrLevelArgs(_projectId));
        }

        /// <summary>
        /// Re-evaluates on any tenant settings change, using the current _project.
        /// </summary>
        private async Task TenantSettingsChangedAsync(TenantSettingsChangedArgs args)
        {
            View.EnableGeminiConnected = await EnableGeminiConnectedAsync();
        }

        /// <summary>
        /// Enabled only when the organization is connected and the project status is Draft or
        /// SubContractorInProgress.
        /// </summary>
        private async Task<bool> EnableGeminiConnectedAsync()
        {
            OrganizationMetadata organization = await _mediator.Send(new GetCurrentOrganization());
            return organization.Connected
                   && _project.GeminiConnectedProjectStatus is GeminiConnectedProjectStatus.Draft
                       or GeminiConnectedProjectStatus.SubContractorInProgress;
        }

        private Task<string> GetWorkCodeUnitAsync(string workCode)
        {
            return _mediator.Send(new GetWorkCodeUnitName(workCode));
        }

        /// <summary>
        /// This method and the two markup and price methods after it reload every budget into the
        /// view only when their command returns true. Metadata is not refreshed on these paths.
        /// </summary>
        private async Task ChangeRoundingAsync(Guid[] budgetIds, RoundingAppliedTo appliedTo, decimal precision)
        {
            if (await _mediator.Send(new ChangeRounding(budgetIds, precision, appliedTo, _project)))
            {
                await View.SetAllBudgetsAsync(await GetBudgetsAsync());
            }
        }

        private async Task ChangeBudgetMarkupPercentAsync(Guid[] budgetIds, decimal markup, CoverType type)
        {
            if (await _mediator.Send(new ChangeBudgetMarkupPercent(budgetIds, markup, type, _project)))
            {
                await View.SetAllBudgetsAsync(await GetBudgetsAsync());
            }
        }

        private async Task AdjustPriceAsync(Guid[] budgetIds, decimal totalPrice)
        {
            if (await _mediator.Send(new AdjustPrice(budgetIds, totalPrice, _project)))
            {
                await View.SetAllBudgetsAsync(await GetBudgetsAsync());
            }
        }

        private Task TryRestoreBudgetSourceWorkCodeAsync(Budget budget)
        {
            return _mediator.Send(new TryRestoreBudgetSourceWorkCode(budget));
        }

        /// <summary>
        /// Exports exactly the budgets currently filtered in the view, labelled with the project's
        /// number and name.
        /// </summary>
        private async Task<IWorkbookEx> ExportAmaAsync()
        {
            var selectedBudgets = await _mediator.Send(new GetExportBudgetAma(View.FilteredBudgets.Select(p => p.Id)
                .ToArray()));

            return _excel.ExportAma(selectedBudgets, _project.NumberAndName);
        }

        private Task BudgetChangedAsync(BudgetChangedEventArgs args)
        {
            return Task.CompletedTask;
        }
        #endregion
    }
}
