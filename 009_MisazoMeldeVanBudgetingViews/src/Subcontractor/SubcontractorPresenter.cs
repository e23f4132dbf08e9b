/*
 * Presents the subcontracting screen for a single project and answers its view's requests. The
 * constructor gives the view a command object built from delegates, and nearly all data work in
 * them is sent as MediatR requests scoped by the project id. Tenders get user-defined JSON
 * properties from the tender schema and are marked for corruption as they are listed. Their
 * subcontractors get the subcontractor schema when a tender is filled. Three event subscriptions,
 * filtered by project id, reload or refresh the view's tenders. The contact person dialog view is
 * kept in a field between its creation and the later call that adds its person.
 */
using MediatR;
using Microsoft.OpenApi;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Customer.Query;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.Budgeting.Views.PriceRequest;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.ChangedPosts;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.Evaluation;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.Offers;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.Documents.Tender;
using Misazo.MeldeVan.Reports;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;

#nullable enable
namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor;

/// <inheritdoc />
public class SubcontractorPresenter : Presenter<ISubcontractorView>
{
    /// <summary>
    /// Scopes the permission check, the tender and project queries, the factory calls, the report
    /// parameters and the event filters.
    /// </summary>
    private readonly Guid _projectId;
    private readonly IUser _user;
    private readonly IPrint _print;
    private readonly OffersFactory _offersFactory;
    private readonly ChangedPostsFactory _changedPostsFactory;
    private readonly CreateCustomerFactory _createCustomerFactory;
    private readonly PriceRequestFactory _priceRequestFactory;
    /// <summary>
    /// Not readonly: it is replaced each time GetEditCustomerContactPersonView runs.
    /// NewCustomerContactPersonAsync reads the view stored here, so that method must have run at
    /// least once before it.
    /// </summary>
    private IEditCustomerContactPersonView _editCustomerContactPersonView;
    private readonly ICustomReportService _customReport;
    private readonly IEventAggregator _events;
    private readonly IMediator _mediator;

    /// <inheritdoc />
    public SubcontractorPresenter(
        Guid projectId,
        ISubcontractorView view,
        IUser user,
        IPrint print,
        OffersFactory offersFactory,
        ChangedPostsFactory changedPostsFactory,
        CreateCustomerFactory createCustomerFactory,
        EvaluationFactory evaluationFactory,
        TenderDocFactory documentsFactory,
        IEventAggregator events,
        PriceRequestFactory priceRequestFactory,
        ICustomReportService customReport,
        IOnlineHelp help,
        IMediator mediator,
        ICustomerList customerList)
        : base(view)
    {
        this._projectId = projectId;
        this._user = user;
        this._print = print;
        this._offersFactory = offersFactory;
        this._changedPostsFactory = changedPostsFactory;
        this._createCustomerFactory = createCustomerFactory;
        this._events = events;
        this._mediator = mediator;
        this._priceRequestFactory = priceRequestFactory;
        this._customReport = customReport;
        // The three event subscriptions are handed to the view's DisposeWith. Both
        // RefreshTenderArgs and RefreshPostnrEditorArgs lead to the same view refresh, while
        // TendersModifiedArgs leads to a full reload.
        view.DisposeWith(events.SubscribeTask<TendersModifiedArgs>(this.TendersModifiedAsync), events.SubscribeTask<RefreshPostnrEditorArgs>(this.RefreshPostnrEditorAsync), events.SubscribeTask<RefreshTenderArgs>(this.RefreshTenderAsync));
        // The evaluation and documents factories, the help service and the customer list are
        // captured in lambdas rather than stored in fields. Each evaluation or documents request
        // invokes its factory again and returns a new view.
        this.View.WithCommand(new SubcontractorViewCommand(() => this.HasWriteAccessAsync(), this.GetOffersView, this.GetChangedPostsView, () => evaluationFactory.Invoke(this._projectId).View, this.GetCreateCustomerView, () => documentsFactory.Invoke().View, this.PrintAsync, this.SaveTextAsync, this.SaveTenderAsync, this.SaveWorkerAsync, this.SelectedTenderChangedAsync, this.SaveSubcontractorAsync, this.SubcontractorHasCalculationsAsync, this.DeleteSubcontractorAsync, this.RemovePriceRequestAsync, this.ReloadTenderAsync, this.GetPriceRequestView, help.Open, this.GetCustomReportsAsync, (Func<ICustomerList>)(() => customerList), this.GetWorkersAsync, this.GetTendersAsync, this.GetTenderAdditionsAsync, this.GetTenderUserSchemaAsync, this.GetSubcontractorUserSchemaAsync, this.ValidateTendersAsync, this.GetEditCustomerContactPersonView, customer => this.NewCustomerContactPersonAsync(customer, customerList)));
    }

    private async Task<bool> HasWriteAccessAsync()
    {
        // The permission is looked up for this user within this project. Access is granted only
        // when it holds write rights for ProjectSubcontracting.
        UserPermission tenderPermission = await this._mediator.Send(new GetCachedUserPermission(this._user.Id, new Guid?(this._projectId)));
        return tenderPermission.HasWriteRight(Right.ProjectSubcontracting);
    }

    /// <summary>
    /// Both schema getters use the same cached query and differ only in the UserDefinedFieldType
    /// they pass.
    /// </summary>
    private Task<IOpenApiSchema> GetTenderUserSchemaAsync()
    {
        return this._mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Tender));
    }

    private Task<IOpenApiSchema> GetSubcontractorUserSchemaAsync()
    {
        return this._mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Subcontractor));
    }

    private Task<List<Domain.Entities.Worker>> GetWorkersAsync()
    {
        return this._mediator.Send(new GetWorkers());
    }

    private async Task<List<Domain.Entities.Tender>> GetTendersAsync()
    {
        // The schema is fetched first, so it can be applied to every tender. The same list is then
        // sent for corruption marking before it is returned.
        IOpenApiSchema tenderUserSchema = await this.GetTenderUserSchemaAsync();
        List<Domain.Entities.Tender> tenders = await this._mediator.Send(new GetTenders(this._projectId)
        {
            IncludeDescriptionText = true
        });
        ((IEnumerable<Domain.Entities.Tender>)tenders).AddJsonProperties(tenderUserSchema);
        await this.CheckTendersForCorruptionAsync(tenders);
        return tenders;
    }

    private Task<List<Addition>> GetTenderAdditionsAsync()
    {
        return this._mediator.Send(new GetTenderAdditions(this._projectId));
    }

    private IOffersView GetOffersView()
    {
        return this._offersFactory.Invoke(this._projectId).View;
    }

    private IChangedPostsView GetChangedPostsView()
    {
        return this._changedPostsFactory.Invoke(this._projectId).View;
    }

    private async Task SaveTenderAsync(Domain.Entities.Tender tender)
    {
        if (tender == null)
            return;
        // Only a status change publishes TenderBudgetChangedArgs after the save. Both modified
        // flags are read before the SaveTender request is sent.
        bool fireEvent = tender.IsModified(c => c.TenderStatus);
        if (tender.IsModified(p => p.Zip))
        {
            // When the zip has changed, the place is looked up again. A zip with no cached match
            // sets Place to null.
            Domain.Entities.ZipCode? zipCode = await this._mediator.Send(new GetCachedZipCode(tender.Zip));
            tender.Place = zipCode?.Place;
        }
        await this._mediator.Send(new SaveTender(tender, this._projectId));
        if (!fireEvent)
            return;
        this._events.Publish(new TenderBudgetChangedArgs()
        {
            ProjectId = this._projectId
        });
    }

    private async Task<DeletingResult> RemovePriceRequestAsync(Domain.Entities.Tender tender)
    {
        // If the cancellation request returns false, nothing is published and Failed is returned.
        if (!await this._mediator.Send(new CancelSubcontractorProposal(tender.Id)))
            return DeletingResult.Failed;
        // On success the budget is reloaded without its periphery, and budget listeners are told
        // about the change. Tenders linked to an addition also trigger an addition reload with
        // budget data.
        this._events.Publish(new ReloadBudgetArgs()
        {
            ProjectId = new Guid?(this._projectId),
            PreventPeripheryLoading = true
        });
        this._events.Publish(new TenderBudgetChangedArgs()
        {
            ProjectId = this._projectId
        });
        if (tender.AdditionId.HasValue)
        {
            this._events.Publish(new ReloadAdditionArgs()
            {
                ReloadBudgetData = true
            });
        }
        return DeletingResult.Succeed;
    }

    private Task SelectedTenderChangedAsync(Domain.Entities.Tender obsolete)
    {
        // Null tenders, and tenders the change tracker marks as added, are skipped. Any other
        // tender is filled in place on the instance the view already holds.
        return obsolete != null && !((IObjectWithChangeTracker)obsolete).IsAdded() ? this.LoadTenderAsync(obsolete) : Task.CompletedTask;
    }

    private async Task<Domain.Entities.Tender?> ReloadTenderAsync(Domain.Entities.Tender obsolete)
    {
        // Unlike SelectedTenderChangedAsync, this path fetches a fresh copy by id, which the view
        // must use in place of the old one. Null or added tenders come back unchanged.
        if (obsolete == null || ((IObjectWithChangeTracker)obsolete).IsAdded())
            return obsolete;
        Domain.Entities.Tender tender = await this._mediator.Send(new GetTenderById(obsolete.Id)
        {
            IncludeDescriptionText = true
        });
        IOpenApiSchema userDefinedSchema = await this.GetTenderUserSchemaAsync();
        tender.AddJsonProperties(userDefinedSchema);
        // The fresh copy gets the tender schema here, and LoadTenderAsync then adds the
        // subcontractor schema, so both levels carry their JSON properties.
        await this.LoadTenderAsync(tender);
        return tender;
    }

    private async Task LoadTenderAsync(Domain.Entities.Tender tender)
    {
        // The fill request runs first, so the subcontractors it loads are present when their
        // schema is applied.
        await this._mediator.Send(new FillTender(tender));
        IOpenApiSchema userDefinedSchema = await this.GetSubcontractorUserSchemaAsync();
        ((IEnumerable<Domain.Entities.Subcontractor>)tender.Subcontractor).AddJsonProperties(userDefinedSchema);
    }

    private Task SaveTextAsync(Domain.Entities.Text text)
    {
        return this._mediator.Send(new Save((IObjectWithChangeTracker)text));
    }

    private Task SaveSubcontractorAsync(Domain.Entities.Subcontractor subcontractor)
    {
        return this._mediator.Send(new SaveSubcontractor(subcontractor));
    }

    private async Task SaveWorkerAsync(Domain.Entities.Worker worker)
    {
        // Null workers are ignored. The text and subcontractor save methods pass their argument on
        // without this check.
        if (worker == null)
            return;
        await this._mediator.Send(new Save((IObjectWithChangeTracker)worker));
    }

    private async Task PrintAsync(
        Domain.Entities.Tender tender,
        Domain.Entities.Subcontractor subcontractor,
        Guid[] revisionKeys)
    {
        // The project is fetched again on every print, and passed to the print service as a
        // read-only project along with the revision keys.
        Domain.Entities.Project project = await this.GetProjectAsync();
        this._print.Subcontract((IReadonlyProject)project, tender, subcontractor, revisionKeys);
    }

    private Task DeleteSubcontractorAsync(Domain.Entities.Subcontractor subcontractor)
    {
        return this._mediator.Send(new DeleteSubcontractor(subcontractor));
    }

    private ICreateCustomerView GetCreateCustomerView()
    {
        return this._createCustomerFactory.Invoke().View;
    }

    private IEditCustomerContactPersonView GetEditCustomerContactPersonView()
    {
        // Each call creates a new dialog view and keeps it, so a later contact person add uses the
        // view made most recently.
        return this._editCustomerContactPersonView = new EditCustomerContactPersonView();
    }

    /// <summary>
    /// Adds the person entered in the last contact person dialog to the customer, through the
    /// customer list, so the lookups see it at once.
    /// </summary>
    private Task NewCustomerContactPersonAsync(Domain.Entities.Customer customer, ICustomerList customerList)
    {
        // The person comes from the stored dialog view and is linked to the given customer by id
        // before being added through the customer list.
        var person = this._editCustomerContactPersonView.CustomerContactPerson;
        person.CustomerId = customer.Id;
        return customerList.AddPersonAsync(person);
    }

    private Task<bool> SubcontractorHasCalculationsAsync(Domain.Entities.Subcontractor subcontractor)
    {
        return this._mediator.Send(new HasSubcontractorCalculations(subcontractor.Id));
    }

    private IPriceRequestView GetPriceRequestView(List<Domain.Entities.Subcontractor> subcontractors, Domain.Entities.Tender? tender)
    {
        // The tender may be null. The factory gets the project id and the selected subcontractors
        // with it.
        return this._priceRequestFactory.Invoke(this._projectId, subcontractors, tender).View;
    }

    /// <summary>
    /// Validation runs the same corruption-marking request that GetTendersAsync applies while
    /// loading.
    /// </summary>
    private Task ValidateTendersAsync(List<Domain.Entities.Tender> tenders) => this.CheckTendersForCorruptionAsync(tenders);

    private Task<List<ICustomReportSource>> GetCustomReportsAsync()
    {
        // Reports are listed for the Subcontractor module, and each report's parameters are given
        // this project's id.
        return this._customReport.GetReportsAsync(AppModule.Subcontractor, (Action<ReportParameters>)(c => c.ProjectId = new Guid?(this._projectId)));
    }

    private Task CheckTendersForCorruptionAsync(List<Domain.Entities.Tender> list)
    {
        return this._mediator.Send(new MarkCorruptedTenders(list, this._projectId));
    }

    private async Task TendersModifiedAsync(TendersModifiedArgs args)
    {
        // Events for any other project are ignored. Matching ones make the view reload its tenders
        // through the base class's InvokeAsync.
        if (!(args.ProjectId == this._projectId))
            return;
        await this.InvokeAsync(_ => this.View.ReloadTendersAsync());
    }

    private async Task RefreshTenderAsync(RefreshTenderArgs args)
    {
        if (!(args.ProjectId == this._projectId))
            return;
        await this.InvokeAsync(_ => this.View.RefreshTendersAsync());
    }

    private async Task RefreshPostnrEditorAsync(RefreshPostnrEditorArgs args)
    {
        if (!(args.ProjectId == this._projectId))
            return;
        await this.InvokeAsync(_ => this.View.RefreshTendersAsync());
    }

    private Task<Domain.Entities.Project> GetProjectAsync()
    {
        return this._mediator.Send(new GetProjectById(this._projectId));
    }
}
