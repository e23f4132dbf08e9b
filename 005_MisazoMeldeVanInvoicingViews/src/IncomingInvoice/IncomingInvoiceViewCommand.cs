/*
 * Implements the incoming-invoice view's command interface by forwarding every member to a stored
 * delegate. Each delegate is either passed in through the matching optional constructor argument
 * or, when that argument is null, bound to the same-named member of a nested default
 * implementation. Callers can therefore replace any subset of operations, such as data loading,
 * saving, deleting, printing, importing, help, customer views and the sync-status calls, and leave
 * the rest on the defaults. The only state is the set of readonly delegates, fixed once the
 * constructor finishes; a call goes from the interface method to its field and then to either the
 * supplied function or the default body.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.IncomingInvoice.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.Documents.IncomingInvoice;

namespace Misazo.MeldeVan.Invoicing.Views.IncomingInvoice
{
    using IncomingInvoice = Misazo.MeldeVan.Domain.Entities.IncomingInvoice;

    /// <summary>
    /// Implements both interfaces purely by delegation, so a view written against
    /// IIncomingInvoiceViewCommand cannot tell whether a member was overridden or left on the
    /// default.
    /// </summary>
    public class IncomingInvoiceViewCommand : IIncomingInvoiceViewCommand, ICommand
    {
        /// <summary>
        /// Each of the 27 readonly fields holds the target for exactly one interface member and
        /// cannot be reassigned after construction, so overrides must be supplied up front.
        /// </summary>
        private readonly Func<Task<bool>> _hasWriteAccessAsync;
        private readonly Func<Task<bool>> _hasImportAccessAsync;
        private readonly Func<Task<IOpenApiSchema>> _getIncomingInvoiceSchemaAsync;
        private readonly Func<Task<IOpenApiSchema>> _getIncomingInvoiceItemSchemaAsync;
        private readonly Func<Task<List<ProjectLookupItem>>> _getProjectLookupItemsAsync;
        private readonly Func<Task<List<CostGroup>>> _getCostGroupsAsync;
        private readonly Func<Task<List<AdditionalCost>>> _getAdditionalCostsAsync;
        private readonly Func<List<ListItem>> _getFilterDateTypes;
        /// <summary>
        /// The delegate takes the date range first, then the date type, then the optional project
        /// id, in the same order as GetIncomingInvoicesAsync below; a replacement must accept them
        /// in that order.
        /// </summary>
        private readonly Func<DateTime?, DateTime?, InvoiceDateType, Guid?, Task<List<IncomingInvoice>>> _getIncomingInvoicesAsync;
        private readonly Func<Guid, Task<List<IncomingInvoiceItem>>> _getIncomingInvoiceItemsAsync;
        private readonly Func<Guid, bool, Task<List<TenderPriceRequest>>> _getTenderPriceRequestsAsync;
        /// <summary>
        /// The third argument is the TenderPriceRequest that SaveIncomingInvoiceAsync receives as
        /// lastInsertedOrderNr; it is passed through unchanged with the invoice and its item list.
        /// </summary>
        private readonly Func<IncomingInvoice, List<IncomingInvoiceItem>, TenderPriceRequest, Task<SaveIncomingInvoiceResult>> _saveIncomingInvoiceAsync;
        private readonly Func<IncomingInvoice, IncomingInvoiceItem, Task> _saveIncomingInvoiceItemAsync;
        private readonly Func<List<IncomingInvoice>, Task> _deleteIncomingInvoiceAsync;
        private readonly Func<List<IncomingInvoiceItem>, Task> _deleteIncomingInvoiceItemAsync;
        private readonly Func<Task> _selectedIncomingInvoiceChangedAsync;
        /// <summary>
        /// Print's argument order (invoices, project id, date type, from, to) differs from the
        /// loading delegate's (from, to, type, project id), so swapped arguments in a replacement
        /// would still compile where the types coincide.
        /// </summary>
        private readonly Action<List<IncomingInvoice>, Guid?, InvoiceDateType, DateTime?, DateTime?> _print;
        private readonly Action _importInvoices;
        private readonly Action<HelpChapters> _showHelp;
        private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;
        private readonly Func<IIncomingInvoiceDocView> _getDocumentsView;
        private readonly Func<ICustomerList> _getCustomerList;
        private readonly Func<Task<ServiceStatus>> _getVismaStatusAsync;
        private readonly Func<Task> _requestVismaSyncAsync;
        private readonly Func<CancellationToken, Task> _waitForVismaSyncProcessingAsync;
        private readonly Func<Task<bool>> _isVismaSyncInProgressAsync;
        private readonly Func<ICreateCustomerView> _getCreateCustomerView;
        /// <summary>
        /// The field initializer runs before the constructor body, so _impl already exists when the
        /// fallbacks below bind to its members; each binding keeps a reference to this one default
        /// instance.
        /// </summary>
        private readonly IIncomingInvoiceViewCommand _impl = new DefaultImplementation();

        /// <summary>
        /// Every parameter defaults to null, and null means "use the default". For example, passing
        /// only hasWriteAccessAsync: () =&gt; Task.FromResult(true) makes HasWriteAccessAsync
        /// report true while the other 26 members use the defaults.
        /// </summary>
        public IncomingInvoiceViewCommand(
            Func<Task<bool>> hasWriteAccessAsync = null,
            Func<Task<bool>> hasImportAccessAsync = null,
            Func<Task<IOpenApiSchema>> getIncomingInvoiceSchemaAsync = null,
            Func<Task<IOpenApiSchema>> getIncomingInvoiceItemSchemaAsync = null,
            Func<Task<List<ProjectLookupItem>>> getProjectLookupItemsAsync = null,
            Func<Task<List<CostGroup>>> getCostGroupsAsync = null,
            Func<Task<List<AdditionalCost>>> getAdditionalCostsAsync = null,
            Func<List<ListItem>> getFilterDateTypes = null,
            Func<DateTime?, DateTime?, InvoiceDateType, Guid?, Task<List<IncomingInvoice>>> getIncomingInvoicesAsync = null,
            Func<Guid, Task<List<IncomingInvoiceItem>>> getIncomingInvoiceItemsAsync = null,
            Func<Guid, bool, Task<List<TenderPriceRequest>>> getTenderPriceRequestsAsync = null,
            Func<IncomingInvoice, List<IncomingInvoiceItem>, TenderPriceRequest, Task<SaveIncomingInvoiceResult>> saveIncomingInvoiceAsync = null,
            Func<IncomingInvoice, IncomingInvoiceItem, Task> saveIncomingInvoiceItemAsync = null,
            Func<List<IncomingInvoice>, Task> deleteIncomingInvoiceAsync = null,
            Func<List<IncomingInvoiceItem>, Task> deleteIncomingInvoiceItemAsync = null,
            Func<Task> selectedIncomingInvoiceChangedAsync = null,
            Action<List<IncomingInvoice>, Guid?, InvoiceDateType, DateTime?, DateTime?> print = null,
            Action importInvoices = null,
            Action<HelpChapters> showHelp = null,
            Func<Task<List<ICustomReportSource>>> getCustomReportsAsync = null,
            Func<IIncomingInvoiceDocView> getDocumentsView = null,
            Func<ICustomerList> getCustomerList = null,
            Func<Task<ServiceStatus>> getVismaStatusAsync = null,
            Func<Task> requestVismaSyncAsync = null,
            Func<CancellationToken, Task> waitForVismaSyncProcessingAsync = null,
            Func<Task<bool>> isVismaSyncInProgressAsync = null,
            Func<ICreateCustomerView> getCreateCustomerView = null)
        {
            // The ?? operator replaces only null, and converting _impl.HasWriteAccessAsync to a
            // Func creates a delegate that later calls the interface member on _impl; the same
            // pattern repeats for each field below.
            _hasWriteAccessAsync = hasWriteAccessAsync ?? _impl.HasWriteAccessAsync;
            _hasImportAccessAsync = hasImportAccessAsync ?? _impl.HasImportAccessAsync;
            _getIncomingInvoiceSchemaAsync = getIncomingInvoiceSchemaAsync ?? _impl.GetIncomingInvoiceSchemaAsync;
            _getIncomingInvoiceItemSchemaAsync = getIncomingInvoiceItemSchemaAsync ?? _impl.GetIncomingInvoiceItemSchemaAsync;
            _getProjectLookupItemsAsync = getProjectLookupItemsAsync ?? _impl.GetProjectLookupItemsAsync;
            _getCostGroupsAsync = getCostGroupsAsync ?? _impl.GetCostGroupsAsync;
            _getAdditionalCostsAsync = getAdditionalCostsAsync ?? _impl.GetAdditionalCostsAsync;
            _getFilterDateTypes = getFilterDateTypes ?? _impl.GetFilterDateTypes;
            _getIncomingInvoicesAsync = getIncomingInvoicesAsync ?? _impl.GetIncomingInvoicesAsync;
            _getIncomingInvoiceItemsAsync = getIncomingInvoiceItemsAsync ?? _impl.GetIncomingInvoiceItemsAsync;
            _getTenderPriceRequestsAsync = getTenderPriceRequestsAsync ?? _impl.GetTenderPriceRequestsAsync;
            _saveIncomingInvoiceAsync = saveIncomingInvoiceAsync ?? _impl.SaveIncomingInvoiceAsync;
            _saveIncomingInvoiceItemAsync = saveIncomingInvoiceItemAsync ?? _impl.SaveIncomingInvoiceItemAsync;
            _deleteIncomingInvoiceAsync = deleteIncomingInvoiceAsync ?? _impl.DeleteIncomingInvoiceAsync;
            _deleteIncomingInvoiceItemAsync = deleteIncomingInvoiceItemAsync ?? _impl.DeleteIncomingInvoiceItemAsync;
            _selectedIncomingInvoiceChangedAsync = selectedIncomingInvoiceChangedAsync ?? _impl.SelectedIncomingInvoiceChangedAsync;
            // Print, ImportInvoices and ShowHelp are stored as Actions, so they return nothing and
            // any exception they throw reaches the caller directly.
            _print = print ?? _impl.Print;
            _importInvoices = importInvoices ?? _impl.ImportInvoices;
            _showHelp = showHelp ?? _impl.ShowHelp;
            _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
            // GetDocumentsView, GetCustomerList and GetCreateCustomerView are plain Funcs, so
            // whether each call yields a new view or a shared one depends entirely on the supplied
            // or default function.
            _getDocumentsView = getDocumentsView ?? _impl.GetDocumentsView;
            _getCustomerList = getCustomerList ?? _impl.GetCustomerList;
            _getVismaStatusAsync = getVismaStatusAsync ?? _impl.GetVismaStatusAsync;
            _requestVismaSyncAsync = requestVismaSyncAsync ?? _impl.RequestVismaSyncAsync;
            _waitForVismaSyncProcessingAsync = waitForVismaSyncProcessingAsync ?? _impl.WaitForVismaSyncProcessingAsync;
            _isVismaSyncInProgressAsync = isVismaSyncInProgressAsync ?? _impl.IsVismaSyncInProgressAsync;
            _getCreateCustomerView = getCreateCustomerView ?? _impl.GetCreateCustomerView;
        }

        /// <summary>
        /// None of the forwarders is async; each returns the delegate's Task as is. A delegate that
        /// throws before producing a Task therefore throws from the call itself instead of faulting
        /// the returned Task.
        /// </summary>
        public Task<bool> HasWriteAccessAsync() =>
            _hasWriteAccessAsync();

        public Task<bool> HasImportAccessAsync() =>
            _hasImportAccessAsync();

        public Task<IOpenApiSchema> GetIncomingInvoiceSchemaAsync() =>
            _getIncomingInvoiceSchemaAsync();

        public Task<IOpenApiSchema> GetIncomingInvoiceItemSchemaAsync() =>
            _getIncomingInvoiceItemSchemaAsync();

        public Task<List<ProjectLookupItem>> GetProjectLookupItemsAsync() =>
            _getProjectLookupItemsAsync();

        public Task<List<CostGroup>> GetCostGroupsAsync() =>
            _getCostGroupsAsync();

        public Task<List<AdditionalCost>> GetAdditionalCostsAsync() =>
            _getAdditionalCostsAsync();

        public List<ListItem> GetFilterDateTypes() =>
            _getFilterDateTypes();

        /// <summary>
        /// The filter arguments go through in the order received; a null date or project id is
        /// passed on as null, and what null means is up to the delegate.
        /// </summary>
        public Task<List<IncomingInvoice>> GetIncomingInvoicesAsync(DateTime? dateFrom, DateTime? dateTo, InvoiceDateType dateType, Guid? projectId) =>
            _getIncomingInvoicesAsync(dateFrom, dateTo, dateType, projectId);

        public Task<List<IncomingInvoiceItem>> GetIncomingInvoiceItemsAsync(Guid invoiceId) =>
            _getIncomingInvoiceItemsAsync(invoiceId);

        /// <summary>
        /// includeFromItems is forwarded untouched; whether requests linked through the invoice's
        /// items are added is up to the delegate.
        /// </summary>
        public Task<List<TenderPriceRequest>> GetTenderPriceRequestsAsync(Guid invoiceId, bool includeFromItems) =>
            _getTenderPriceRequestsAsync(invoiceId, includeFromItems);

        /// <summary>
        /// The SaveIncomingInvoiceResult comes straight from the delegate, with no check or
        /// transformation here.
        /// </summary>
        public Task<SaveIncomingInvoiceResult> SaveIncomingInvoiceAsync(IncomingInvoice invoice, List<IncomingInvoiceItem> invoiceItems, TenderPriceRequest lastInsertedOrderNr) =>
            _saveIncomingInvoiceAsync(invoice, invoiceItems, lastInsertedOrderNr);

        public Task SaveIncomingInvoiceItemAsync(IncomingInvoice invoice, IncomingInvoiceItem item) =>
            _saveIncomingInvoiceItemAsync(invoice, item);

        /// <summary>
        /// The whole list goes to one delegate call, so an empty list or a partial failure is
        /// handled by the target, not by this wrapper.
        /// </summary>
        public Task DeleteIncomingInvoiceAsync(List<IncomingInvoice> invoices) =>
            _deleteIncomingInvoiceAsync(invoices);

        public Task DeleteIncomingInvoiceItemAsync(List<IncomingInvoiceItem> invoiceItems) =>
            _deleteIncomingInvoiceItemAsync(invoiceItems);

        /// <summary>
        /// Takes no arguments, so a replacement must get the current selection from whatever state
        /// it captured when it was created.
        /// </summary>
        public Task SelectedIncomingInvoiceChangedAsync() =>
            _selectedIncomingInvoiceChangedAsync();

        /// <summary>
        /// Arguments are passed on in Print's own order, which differs from
        /// GetIncomingInvoicesAsync; keep that in mind when reusing filter values.
        /// </summary>
        public void Print(List<IncomingInvoice> invoices, Guid? projectId, InvoiceDateType dateType, DateTime? dateFrom, DateTime? dateTo) =>
            _print(invoices, projectId, dateType, dateFrom, dateTo);

        public void ImportInvoices() =>
            _importInvoices();

        public void ShowHelp(HelpChapters chapter) =>
            _showHelp(chapter);

        public Task<List<ICustomReportSource>> GetCustomReportsAsync() =>
            _getCustomReportsAsync();

        public IIncomingInvoiceDocView GetDocumentsView() =>
            _getDocumentsView();

        public ICustomerList GetCustomerList() =>
            _getCustomerList();

        public Task<ServiceStatus> GetVismaStatusAsync() =>
            _getVismaStatusAsync();

        public Task RequestVismaSyncAsync() =>
            _requestVismaSyncAsync();

        /// <summary>
        /// The token is passed through unchanged; whether and when cancellation stops the wait is
        /// decided by the delegate.
        /// </summary>
        public Task WaitForVismaSyncProcessingAsync(CancellationToken cancellationToken) =>
            _waitForVismaSyncProcessingAsync(cancellationToken);

        /// <summary>
        /// Returns the delegate's answer as is; this wrapper keeps no flag of its own about a sync
        /// in progress.
        /// </summary>
        public Task<bool> IsVismaSyncInProgressAsync() =>
            _isVismaSyncInProgressAsync();

        public ICreateCustomerView GetCreateCustomerView() =>
            _getCreateCustomerView();

        /// <summary>
        /// Declares no members, so each call made through _impl runs the body that the interfaces
        /// themselves supply for that member; this is the fallback for every constructor argument
        /// left null.
        /// </summary>
        class DefaultImplementation : IIncomingInvoiceViewCommand, ICommand
        {
        }
    }
}
