/*
 * Declares the contract the incoming-invoice view uses for data, access checks, saving, deleting,
 * printing, import, help and external sync, with a default body on every member so an implementer
 * overrides only what it needs. The defaults do no work: queries return empty lists or a blank
 * OpenAPI schema, checks return false, and commands finish at once or do nothing. The two view
 * getters are the exception: each builds a fresh child view wired to its own new command.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.IncomingInvoice.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.Documents;
using Misazo.MeldeVan.Module.Views.Documents.IncomingInvoice;

namespace Misazo.MeldeVan.Invoicing.Views.IncomingInvoice
{
    /// <summary>
    /// An implementer that leaves out a member falls back to these bodies; as interface defaults
    /// they are reached only through an IIncomingInvoiceViewCommand reference, not through the
    /// concrete type.
    /// </summary>
    [DelegatingContractImplementation]
    public interface IIncomingInvoiceViewCommand : ICommand
    {
        /// <summary>
        /// Both access checks default to false, so an implementer that overrides neither reports no
        /// write and no import access.
        /// </summary>
        Task<bool> HasWriteAccessAsync()
            => Task.FromResult(false);

        Task<bool> HasImportAccessAsync()
            => Task.FromResult(false);

        /// <summary>
        /// Each call returns a new, empty OpenApiSchema, cast to the interface type so that
        /// Task.FromResult yields a Task of IOpenApiSchema.
        /// </summary>
        Task<Microsoft.OpenApi.IOpenApiSchema> GetIncomingInvoiceSchemaAsync()
            => Task.FromResult((Microsoft.OpenApi.IOpenApiSchema)new Microsoft.OpenApi.OpenApiSchema());

        Task<Microsoft.OpenApi.IOpenApiSchema> GetIncomingInvoiceItemSchemaAsync()
            => Task.FromResult((Microsoft.OpenApi.IOpenApiSchema)new Microsoft.OpenApi.OpenApiSchema());

        Task<List<ProjectLookupItem>> GetProjectLookupItemsAsync()
            => Task.FromResult(new List<ProjectLookupItem>());

        Task<List<CostGroup>> GetCostGroupsAsync()
            => Task.FromResult(new List<CostGroup>());

        Task<List<AdditionalCost>> GetAdditionalCostsAsync()
            => Task.FromResult(new List<AdditionalCost>());

        List<ListItem> GetFilterDateTypes()
            => new List<ListItem>();

        /// <summary>
        /// The default ignores every filter argument, including a null date range or project, and
        /// returns an empty list.
        /// </summary>
        Task<List<Domain.Entities.IncomingInvoice>> GetIncomingInvoicesAsync(DateTime? dateFrom, DateTime? dateTo, InvoiceDateType dateType, Guid? projectId)
            => Task.FromResult(new List<Domain.Entities.IncomingInvoice>());

        Task<List<IncomingInvoiceItem>> GetIncomingInvoiceItemsAsync(Guid invoiceId)
            => Task.FromResult(new List<IncomingInvoiceItem>());

        Task<List<Application.Tender.Query.TenderPriceRequest>> GetTenderPriceRequestsAsync(Guid invoiceId, bool includeFromItems)
            => Task.FromResult(new List<Application.Tender.Query.TenderPriceRequest>());

        /// <summary>
        /// Returns a new SaveIncomingInvoiceResult with its default values, without reading the
        /// invoice, the items or the price-request argument.
        /// </summary>
        Task<SaveIncomingInvoiceResult> SaveIncomingInvoiceAsync(Domain.Entities.IncomingInvoice invoice, List<IncomingInvoiceItem> invoiceItems, Application.Tender.Query.TenderPriceRequest lastInsertedOrderNr)
            => Task.FromResult(new SaveIncomingInvoiceResult());

        Task SaveIncomingInvoiceItemAsync(Domain.Entities.IncomingInvoice invoice, IncomingInvoiceItem item)
            => Task.CompletedTask;

        Task DeleteIncomingInvoiceAsync(List<Domain.Entities.IncomingInvoice> invoices)
            => Task.CompletedTask;

        Task DeleteIncomingInvoiceItemAsync(List<IncomingInvoiceItem> invoiceItems)
            => Task.CompletedTask;

        Task SelectedIncomingInvoiceChangedAsync()
            => Task.CompletedTask;

        void Print(List<Domain.Entities.IncomingInvoice> invoices, Guid? projectId, InvoiceDateType dateType, DateTime? dateFrom, DateTime? dateTo)
        { }

        void ImportInvoices()
        { }

        void ShowHelp(HelpChapters chapter)
        { }

        Task<List<ICustomReportSource>> GetCustomReportsAsync()
            => Task.FromResult(new List<ICustomReportSource>());

        /// <summary>
        /// Builds a new documents view with its own new command on every call, so two calls give
        /// two separate views.
        /// </summary>
        IIncomingInvoiceDocView GetDocumentsView()
            => new IncomingInvoiceDocView(
                new IncomingInvoiceDocViewCommand());

        Application.Common.Interfaces.ICustomerList GetCustomerList()
            => new Application.Common.Models.EmptyCustomerList();

        /// <summary>
        /// Defaults to Unknown; the sync members that follow do nothing and report no sync in
        /// progress, so a wait returns at once whatever the token.
        /// </summary>
        Task<ServiceStatus> GetVismaStatusAsync()
            => Task.FromResult(ServiceStatus.Unknown);

        Task RequestVismaSyncAsync()
            => Task.CompletedTask;

        Task WaitForVismaSyncProcessingAsync(CancellationToken cancellationToken)
            => Task.CompletedTask;

        Task<bool> IsVismaSyncInProgressAsync()
            => Task.FromResult(false);

        /// <summary>
        /// Like GetDocumentsView, each call builds a new view wired to a new default command.
        /// </summary>
        ICreateCustomerView GetCreateCustomerView()
            => new CreateCustomerView(new CreateCustomerViewCommand());
    }
}
