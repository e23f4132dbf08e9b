/*
 * Connects an offers view for one project to mediator requests, event publications and child-view
 * factories. The constructor gives the view one command object built from lambdas and private
 * methods, and the view calls back into them when the user acts. The view's selection callbacks
 * store the chosen tender and subcontractor in fields. Most later actions (import, send to budget,
 * export, budget edits) read those fields, so selection has to come first for them to do anything.
 * The budget comparer is fetched once per presenter and then reused.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Autofac.Features.Indexed;
using Misazo.MeldeVan.Xml;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Customer.Query;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Resources = Misazo.MeldeVan.Budgeting.Properties.Resources;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.Offers;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.PostSelector;
using Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;
using MediatR;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Module.Views.Documents.Subcontractor;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.Offers
{
    public class OffersPresenter : Presenter<IOffersView>
    {
        /// <summary>
        /// Null until the view reports a selection through TenderSelected. GetPostSelectorView,
        /// GetResourceSelectorView and DeleteTenderBudgetsAsync check for null before using it.
        /// </summary>
        private Tender _tender;
        private Misazo.MeldeVan.Domain.Entities.Subcontractor _subcontractor;
        private readonly Guid _projectId;
        private readonly IUser _user;
        private readonly IEventAggregator _events;
        private readonly PostnrEditorFactory _postnrEditorFactory;
        private readonly PostSelectorFactory _postSelectorFactory;
        private readonly ResourceSelectorFactory _resourceSelectorFactory;
        private readonly INs3459VersionDetector _ns3459VersionDetector;
        /// <summary>
        /// Import services keyed by NS 3459 schema version. ImportAsync looks one up for each file
        /// after detecting that file's version.
        /// </summary>
        private readonly IIndex<Ns3459Version, IImportOffers> _importOffersServices;
        private readonly IMediator _mediator;
        private readonly IExcel _excel;
        /// <summary>
        /// Filled lazily by GetBudgetComparer and only assigned there, so it stays the same for the
        /// presenter's lifetime.
        /// </summary>
        private BudgetComparer _budgetComparer;

        public OffersPresenter(
            Guid projectId,
            IOffersView view,
            IUser user,
            IEventAggregator events,
            PostnrEditorFactory postnrEditorFactory,
            PostSelectorFactory postSelectorFactory,
            SubcontractorDocFactory documentsFactory,
            ResourceSelectorFactory resourceSelectorFactory,
            IOnlineHelp help,
            IMediator mediator,
            IExcel excel,
            IIndex<Ns3459Version, IImportOffers> importOffersServices,
            INs3459VersionDetector ns3459VersionDetector,
            ICustomerList customerList)
            : base(view)
        {
            _projectId = projectId;
            _user = user;
            _events = events;
            _mediator = mediator;
            _excel = excel;
            _postnrEditorFactory = postnrEditorFactory;
            _postSelectorFactory = postSelectorFactory;
            _resourceSelectorFactory = resourceSelectorFactory;
            _importOffersServices = importOffersServices;
            _ns3459VersionDetector = ns3459VersionDetector;

            // The argument order must match the OffersViewCommand constructor. The lambdas read
            // fields when they run, not when they are built. For example, the IsBudgetCostLocked
            // lambda passes the currently selected tender's AdditionId, or null when no tender is
            // selected.
            View.WithCommand(new OffersViewCommand(
                r => _mediator.Send(new Save(r)),
                r => _mediator.Send(new DeleteOfferRevision(r)),
                TenderSelected,
                SubcontractorSelected,
                GetPostnrEditor,
                GetPostSelectorView,
                GetResourceSelectorView,
                o => _mediator.Send(new SaveOffer(o)),
                o => _mediator.Send(new Save(o)),
                () => _mediator.Send(new IsBudgetCostLocked(_projectId, _tender?.AdditionId)),
                ExportPostsToXml,
                ImportAsync,
                SendToBudgetAsync,
                HasWriteAccessAsync,
                HasExportAccessAsync,
                DeleteTenderBudgetsAsync,
                AddTenderBudgetsAsync,
                () =>
                {
                    // Only the project id is published, and each listener decides what to refresh.
                    events.Publish(new TenderBudgetChangedArgs { ProjectId = _projectId });
                },
                UpdateRequestedQuantityAsync,
                help.Open,
                () => mediator.Send(new GetNextSubcontractorOrderNr()),
                (tenderid) => mediator.Send(new HasModifiedTenderCalculations(tenderid)),
                GetBudgetComparer,
                ComposePriceRequestAsync,
                () => documentsFactory().View,
                () => customerList,
                GetDefaultVatRateAsync));
        }

        private void TenderSelected(Tender tender)
        {
            _tender = tender;
        }

        private void SubcontractorSelected(Misazo.MeldeVan.Domain.Entities.Subcontractor subcontractor)
        {
            _subcontractor = subcontractor;
        }

        /// <summary>
        /// The addition id argument becomes null when no tender is selected or the tender has no
        /// addition.
        /// </summary>
        private IPostnrEditorView GetPostnrEditor()
            => _postnrEditorFactory(_projectId, _tender?.Addition?.Id, null).View;

        /// <summary>
        /// Returns null instead of a view when no tender is selected, so the view must handle a
        /// missing selector.
        /// </summary>
        private IPostSelectorView GetPostSelectorView()
            => _tender == null ? null : _postSelectorFactory(_projectId, _tender.Id, _tender.AdditionId).View;

        private IResourceSelectorView GetResourceSelectorView()
            => _tender == null ? null :
                _resourceSelectorFactory(ResourceSelectorLayout.TenderBankList, _projectId).View;

        private Task UpdateRequestedQuantityAsync(TenderBudget tb)
            => _mediator.Send(new UpdateRequestedQuantity(tb, _tender.Subcontractor));

        private void ExportPostsToXml()
        {
            if (_subcontractor != null)
            {
                _events.Publish(new ExportBudgetToXmlArgs { ProjectId = _projectId, SubcontractorId = _subcontractor.Id });
            }
        }

        /// <summary>
        /// Each file's schema version is detected on its own, so one batch may mix versions, and
        /// the per-file counts are summed; for example, files that return 3 and 5 give 8. An
        /// unknown version throws and ends the loop, while files already awaited before it keep
        /// their imports.
        /// </summary>
        private async Task<int> ImportAsync(string[] files, Guid revisionId)
        {
            if (_subcontractor == null)
            {
                // With no subcontractor selected, no file is read and zero is reported.
                return await Task.FromResult(0);
            }

            var inserterOffers = 0;
            foreach (var file in files)
            {
                var fileSchemaVersion = _ns3459VersionDetector.GetSchemaVersionFromFile(file);
                if (fileSchemaVersion != Ns3459Version.Unknown)
                {
                    // ConfigureAwait(false) lets the rest of the loop run off the caller's
                    // context. Nothing after this await touches the view.
                    inserterOffers += await _importOffersServices[fileSchemaVersion].ImportAsync(file, _subcontractor.Id, revisionId).ConfigureAwait(false);
                }
                else
                {
                    throw new Exception(Resources.InvalidData);
                }
            }

            return inserterOffers;
        }

        /// <summary>
        /// Does nothing without a subcontractor. It also expects _tender to be set, because it
        /// reads the tender's AdditionId, TenderType and TenderBudget after the proposal is
        /// accepted.
        /// </summary>
        private async Task SendToBudgetAsync(OfferRevision revision, decimal markupPercent, bool includeRisks, bool generateOrderNr, bool keepCalculation)
        {
            if (_subcontractor != null)
            {
                await _mediator.Send(new AcceptSubcontractorProposal(_subcontractor.Id, revision.Id, markupPercent, includeRisks, generateOrderNr, keepCalculation));

                // The budget reload is always published after acceptance. Then come two optional
                // reloads: the addition reload only when the tender belongs to an addition, and
                // the resource bank reload only for a dynamic post list that has at least one post
                // linked to a resource.
                _events.Publish(new ReloadBudgetArgs { ProjectId = _projectId, PreventPeripheryLoading = true, ReloadPriceRequests = true });

                if (_tender.AdditionId != null)
                {
                    _events.Publish(new ReloadAdditionArgs { ReloadBudgetData = true });
                }

                if (_tender.TenderType == TenderType.DynamicPostList &&
                    _tender.TenderBudget.Any(p => p.ResourceId.HasValue))
                {
                    _events.Publish(new ReloadResourceBankArgs());
                }
            }
        }

        /// <summary>
        /// Editing needs write rights on budget calculations, while export below needs only read
        /// rights on project export. Both checks use the same cached permission lookup.
        /// </summary>
        private async Task<bool> HasWriteAccessAsync()
        {
            var userPermission = await GetUserPermissionAsync();
            return userPermission.HasWriteRight(Right.ProjectBudgetCalculations);
        }

        private async Task<bool> HasExportAccessAsync()
        {
            var userPermission = await GetUserPermissionAsync();
            return userPermission.HasReadRight(Right.ProjectExport);
        }

        private Task AddTenderBudgetsAsync(Resource[] resources)
        {
            return _mediator.Send(new AddTenderBudgets(resources, _tender));
        }

        /// <summary>
        /// With no tender selected, the caller gets true and no delete request is sent.
        /// </summary>
        private async Task<bool> DeleteTenderBudgetsAsync(TenderBudget[] list)
        {
            if (_tender == null)
            {
                return true;
            }
            else
            {
                return await _mediator.Send(new DeleteTenderBudgets(_tender, list));
            }
        }


        /// <summary>
        /// The first call awaits the mediator and stores the result through ??=, and later calls
        /// return the stored comparer without a request. Two calls that overlap before the first
        /// one stores may both send the query.
        /// </summary>
        private async Task<BudgetComparer> GetBudgetComparer() => _budgetComparer ??= await _mediator.Send(new GetBudgetComparer(_projectId));

        private async Task<IWorkbookEx> ComposePriceRequestAsync(List<Offer> offers)
        {
            // The three lookups run one after another. The workbook is then composed from the
            // currently selected tender together with the given offers.
            var companyName = await _mediator.Send(new GetCompanyName());
            var projectNumber = await _mediator.Send(new GetProjectNumber(_projectId));
            var projectName = await _mediator.Send(new GetProjectName(_projectId));
            return _excel.ComposePriceRequest(_tender, offers, projectNumber, projectName, companyName);
        }

        private Task<decimal> GetDefaultVatRateAsync()
        {
            return _mediator.Send(new GetDefaultVatRate(_projectId));
        }

        /// <summary>
        /// The permission query is keyed by this user and project. HasWriteAccessAsync and
        /// HasExportAccessAsync both go through here.
        /// </summary>
        private Task<UserPermission> GetUserPermissionAsync() 
            => _mediator.Send(new GetCachedUserPermission(_user.Id, _projectId));
    }
}
