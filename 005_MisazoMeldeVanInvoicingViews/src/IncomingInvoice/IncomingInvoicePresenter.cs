/*
 * Connects the incoming-invoice view to the application layer. The constructor hands the view one
 * command built from delegates, and each delegate sends a MediatR request, checks the current
 * user's cached permissions or calls the print service. Invoice data moves only when the view
 * calls one of these delegates, so the presenter keeps no invoice state beyond the user, print
 * service and mediator. In the other direction, a subscription to IncomingInvoiceChangedArgs asks
 * the view to reload and refilter whenever that event is published.
 */
using MediatR;
using Misazo.MeldeVan.Application.Addition.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.CostGroup.Query;
using Misazo.MeldeVan.Application.IncomingInvoice.Command;
using Misazo.MeldeVan.Application.IncomingInvoice.Query;
using Misazo.MeldeVan.Application.ServiceBus.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.Documents.IncomingInvoice;
using Misazo.MeldeVan.Reports;
using Misazo.MeldeVan.Reports.Models;
using System.Collections.Generic;

namespace Misazo.MeldeVan.Invoicing.Views.IncomingInvoice;

public partial class IncomingInvoicePresenter : Presenter<IIncomingInvoiceView>
{
    /// <summary>
    /// Supplies the Id whose permissions GetUserPermissionAsync requests.
    /// </summary>
    private readonly IUser _user;
    private readonly IPrint _print;
    private readonly IMediator _mediator;

    public IncomingInvoicePresenter(IIncomingInvoiceView view, IUser user, IPrint print, IEventAggregator events,
                                    ICustomReportService customReport, IMediator mediator, IOnlineHelp help,
                                    CreateCustomerFactory createCustomerFactory,
                                    IncomingInvoiceDocFactory documentsFactory, ICustomerList customerList) : base(view)
    {
        _user = user;
        _print = print;
        _mediator = mediator;

        // The subscription returned by SubscribeTask is handed to the view's DisposeWith, so its
        // lifetime is bound to the view rather than kept in a field here.
        View.DisposeWith(
            events.SubscribeTask<IncomingInvoiceChangedArgs>(IncomingInvoiceChangedAsync));

        // The command takes its delegates by position, so adding or reordering a method means
        // matching the command's parameter order. The import action only publishes
        // ImportInvoicesArgs. The documents and create-customer views are built by their factories
        // each time their delegate runs, while the customer list is the single instance injected
        // here.
        View.WithCommand(new IncomingInvoiceViewCommand(HasWriteAccessAsync, HasImportAccessAsync,
            GetIncomingInvoiceSchemaAsync, GetIncomingInvoiceItemSchemaAsync, GetProjectLookupItemsAsync,
            GetCostGroupsAsync, GetAdditionalCostsAsync, GetFilterDateTypes,
            GetIncomingInvoicesAsync, GetIncomingInvoiceItemsAsync,
            GetTenderPriceRequestsAsync, SaveIncomingInvoiceAsync, SaveIncomingInvoiceItemAsync,
            DeleteIncomingInvoiceAsync, DeleteIncomingInvoiceItemAsync, null, Print,
            () => events.Publish(new ImportInvoicesArgs()), help.Open, () =>
                customReport.GetReportsAsync(AppModule.IncomingInvoice), () => documentsFactory().View,
            () => customerList, GetVismaStatusAsync, RequestVismaSyncAsync, WaitForVismaSyncProcessingAsync,
            IsVismaSyncInProgressAsync, () => createCustomerFactory().View));
    }

    /// <summary>
    /// Both access checks load the same cached permission object and differ only in which Right
    /// they pass to HasWriteRight.
    /// </summary>
    private async Task<bool> HasWriteAccessAsync()
    {
        UserPermission rights = await GetUserPermissionAsync();
        return rights.HasWriteRight(Right.IncInvoicesIncInvoicesImport);
    }

    private async Task<bool> HasImportAccessAsync()
    {
        UserPermission rights = await GetUserPermissionAsync();
        return rights.HasWriteRight(Right.IncInvoicesIncInvoices);
    }

    /// <summary>
    /// Both schema getters request the cached user-defined schema, one for invoice headers and one
    /// for invoice rows, chosen by UserDefinedFieldType.
    /// </summary>
    private Task<Microsoft.OpenApi.IOpenApiSchema> GetIncomingInvoiceSchemaAsync()
    {
        return _mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.IncomingInvoice));
    }

    private Task<Microsoft.OpenApi.IOpenApiSchema> GetIncomingInvoiceItemSchemaAsync()
    {
        return _mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.IncomingInvoiceItem));
    }

    /// <summary>
    /// All projects, for the project column of the invoice rows.
    /// </summary>
    private Task<List<Application.Project.Query.ProjectLookupItem>> GetProjectLookupItemsAsync()
    {
        return _mediator.Send(new Application.Project.Query.GetProjectLookupItems());
    }

    private Task<List<CostGroup>> GetCostGroupsAsync()
    {
        return _mediator.Send(new GetCostGroups(null, true));
    }

    private Task<List<AdditionalCost>> GetAdditionalCostsAsync()
    {
        return _mediator.Send(new GetAdditionalCosts());
    }

    /// <summary>
    /// Builds a new list on each call with three entries in a fixed order: invoice date, received
    /// date, due date. Each entry pairs a localized label with its InvoiceDateType value, and Print
    /// reuses the list so the report gets the same choices as the filter.
    /// </summary>
    private static List<ListItem> GetFilterDateTypes()
    {
        return
        [
            new()
            {
                Text = Resources.InvoiceDate,
                Value = InvoiceDateType.InvoiceDate
            },
            new()
            {
                Text = Resources.ReceivedDate,
                Value = InvoiceDateType.ReceivedDate
            },
            new()
            {
                Text = Resources.DueDate,
                Value = InvoiceDateType.DueDate
            }
        ];
    }

    /// <summary>
    /// The filter values go into the query unchanged, including null for an open date bound or for
    /// no project.
    /// </summary>
    private Task<List<Domain.Entities.IncomingInvoice>> GetIncomingInvoicesAsync(DateTime? dateFrom,
            DateTime? dateTo, InvoiceDateType dateType, Guid? projectId) =>
        _mediator.Send(new GetIncomingInvoices
        {
            DateFrom = dateFrom,
            DateTo = dateTo,
            FilterDateType = dateType,
            ProjectId = projectId
        });

    private Task<List<IncomingInvoiceItem>> GetIncomingInvoiceItemsAsync(Guid invoiceId) =>
        _mediator.Send(new GetIncomingInvoiceItems(invoiceId));

    private Task<List<TenderPriceRequest>> GetTenderPriceRequestsAsync(Guid invoiceId, bool includeFromItems) =>
        _mediator.Send(new GetTenderPriceRequests(invoiceId, includeFromItems));

    private Task<SaveIncomingInvoiceResult> SaveIncomingInvoiceAsync(Domain.Entities.IncomingInvoice invoice,
            List<IncomingInvoiceItem> invoiceItems, TenderPriceRequest lastInsertedOrderNr) =>
        _mediator.Send(new SaveIncomingInvoice(invoice, invoiceItems, lastInsertedOrderNr));

    /// <summary>
    /// Invoices are deleted one awaited request at a time, in list order. An empty list sends
    /// nothing. If one request throws, the earlier requests have already completed and the
    /// remaining ones are not sent.
    /// </summary>
    private async Task DeleteIncomingInvoiceAsync(List<Domain.Entities.IncomingInvoice> invoices)
    {
        foreach (Domain.Entities.IncomingInvoice invoice in invoices)
        {
            await _mediator.Send(new DeleteIncomingInvoice(invoice));
        }
    }

    private Task SaveIncomingInvoiceItemAsync(Domain.Entities.IncomingInvoice invoice, IncomingInvoiceItem item) =>
        _mediator.Send(new SaveIncomingInvoiceItem(invoice, item));

    /// <summary>
    /// Rows use the shared SoftDelete command rather than an invoice-specific one, with one awaited
    /// request per row and the same stop-on-first-failure behaviour as invoice deletion.
    /// </summary>
    private async Task DeleteIncomingInvoiceItemAsync(List<IncomingInvoiceItem> invoiceItems)
    {
        foreach (IncomingInvoiceItem item in invoiceItems)
        {
            await _mediator.Send(new SoftDelete(item));
        }
    }

    /// <summary>
    /// Runs synchronously and packs the current list and filter into IncomingInvoicePrint. dateFrom
    /// becomes Date1 and dateTo becomes Date2, so a filter with no lower bound reaches the report
    /// as a null Date1.
    /// </summary>
    private void Print(List<Domain.Entities.IncomingInvoice> invoices, Guid? projectId, InvoiceDateType dateType,
                       DateTime? dateFrom, DateTime? dateTo)
    {
        var parameter = new IncomingInvoicePrint
        {
            Invoices = invoices,
            ProjectId = projectId,
            DateTypes = GetFilterDateTypes(),
            DateType = dateType,
            Date1 = dateFrom,
            Date2 = dateTo
        };

        _print.IncomingInvoices(parameter);
    }

    private Task<ServiceStatus> GetVismaStatusAsync() => _mediator.Send(new GetVismaStatus());

    private Task<bool> IsVismaSyncInProgressAsync() => _mediator.Send(new IsVismaSyncInProgress());

    private Task RequestVismaSyncAsync() => _mediator.Send(new RequestVismaSync());

    /// <summary>
    /// The token is passed to Send so the caller can abandon the wait for the Visma sync.
    /// </summary>
    private Task WaitForVismaSyncProcessingAsync(CancellationToken cancellationToken) =>
        _mediator.Send(new WaitForVismaSync(), cancellationToken);

    /// <summary>
    /// The request is keyed by the current user's Id, so both access checks read that user's cached
    /// permissions.
    /// </summary>
    private Task<UserPermission> GetUserPermissionAsync()
    {
        return _mediator.Send(new GetCachedUserPermission(_user.Id));
    }

    private async Task IncomingInvoiceChangedAsync(IncomingInvoiceChangedArgs args)
    {
        // Additional costs are reloaded only when the event sets WithAdditions, and that happens
        // before the refilter. The invoice list is refiltered on every event using the event's
        // From and To.
        await InvokeAsync(
            async _ =>
            {
                if (args.WithAdditions)
                {
                    await View.ReloadAdditionalCostsAsync();
                }

                await View.FilterInvoicesAsync(args.From, args.To);
            });
    }
}
