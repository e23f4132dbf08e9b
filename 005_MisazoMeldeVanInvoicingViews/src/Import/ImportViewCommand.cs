/*
 * Routes each import-view operation through a delegate chosen once at construction: importing,
 * evaluating, getting the supplier and mapping views, raising the invoice-changed notice, and
 * loading the invoice and cost-row schemas. A delegate passed by the caller is used as given. A
 * null argument falls back to the same-named member of a private nested object, so single
 * operations can be replaced while the rest keep their default behavior.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.IncomingInvoice.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Invoicing.Views.ImportMapping;
using Misazo.MeldeVan.Invoicing.Views.ImportSupplier;

namespace Misazo.MeldeVan.Invoicing.Views.Import
{
    public class ImportViewCommand : IImportViewCommand, ICommand
    {
        private readonly Func<IEnumerable<SpreadsheetInvoice>, InvoiceImportMode, Task<IncomingInvoiceImportResult>> _importAsync;
        private readonly Func<IImportSupplierView> _getImportSupplierView;
        private readonly Func<IImportMappingView> _getImportMappingView;
        private readonly Func<List<SpreadsheetInvoice>, InvoiceImportMode, Task> _evaluateAsync;
        private readonly Action<DateTime?, DateTime?> _raiseIncomingInvoiceChanged;
        private readonly Func<Task<IOpenApiSchema>> _getInvoiceSchemaAsync;
        private readonly Func<Task<IOpenApiSchema>> _getCostRowSchemaAsync;
        /// <summary>
        /// Typed as the interface because the nested class declares no members, so its methods
        /// exist only as the interface's default bodies, which C# lets callers reach only through
        /// an interface-typed reference. The field initializer runs before the constructor body, so
        /// this field is already set when the fallbacks below read it.
        /// </summary>
        private readonly IImportViewCommand _impl = new DefaultImplementation();

        public ImportViewCommand(
            Func<IEnumerable<SpreadsheetInvoice>, InvoiceImportMode, Task<IncomingInvoiceImportResult>> importAsync = null,
            Func<IImportSupplierView> getImportSupplierView = null,
            Func<IImportMappingView> getImportMappingView = null,
            Func<List<SpreadsheetInvoice>, InvoiceImportMode, Task> evaluateAsync = null,
            Action<DateTime?, DateTime?> raiseIncomingInvoiceChanged = null,
            Func<Task<IOpenApiSchema>> getInvoiceSchemaAsync = null,
            Func<Task<IOpenApiSchema>> getCostRowSchemaAsync = null)
        {
            // Each line binds a method group of _impl when the argument is null, so the forwarding
            // methods below need no null checks, and the readonly fields cannot be cleared later.
            _importAsync = importAsync ?? _impl.ImportAsync;
            _getImportSupplierView = getImportSupplierView ?? _impl.GetImportSupplierView;
            _getImportMappingView = getImportMappingView ?? _impl.GetImportMappingView;
            _evaluateAsync = evaluateAsync ?? _impl.EvaluateAsync;
            _raiseIncomingInvoiceChanged = raiseIncomingInvoiceChanged ?? _impl.RaiseIncomingInvoiceChanged;
            _getInvoiceSchemaAsync = getInvoiceSchemaAsync ?? _impl.GetInvoiceSchemaAsync;
            _getCostRowSchemaAsync = getCostRowSchemaAsync ?? _impl.GetCostRowSchemaAsync;
        }

        public Task<IncomingInvoiceImportResult> ImportAsync(IEnumerable<SpreadsheetInvoice> invoices, InvoiceImportMode mode)
        {
            return _importAsync(invoices, mode);
        }

        public IImportSupplierView GetImportSupplierView()
        {
            return _getImportSupplierView();
        }

        public IImportMappingView GetImportMappingView()
        {
            return _getImportMappingView();
        }

        public Task EvaluateAsync(List<SpreadsheetInvoice> invoices, InvoiceImportMode mode)
        {
            return _evaluateAsync(invoices, mode);
        }

        public void RaiseIncomingInvoiceChanged(DateTime? from, DateTime? to)
        {
            _raiseIncomingInvoiceChanged(from, to);
        }

        public Task<IOpenApiSchema> GetInvoiceSchemaAsync()
        {
            return _getInvoiceSchemaAsync();
        }

        public Task<IOpenApiSchema> GetCostRowSchemaAsync()
        {
            return _getCostRowSchemaAsync();
        }

        /// <summary>
        /// Having no members, it adds nothing but a concrete object on which the interface's
        /// default bodies run.
        /// </summary>
        private class DefaultImplementation : IImportViewCommand, ICommand
        {
        }
    }
}
