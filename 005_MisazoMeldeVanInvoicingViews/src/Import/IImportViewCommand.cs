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
    /// <summary>
    /// Commands of the incoming-invoice import window. Each default does nothing and returns an
    /// empty result, so ImportViewCommand falls back to these bodies for any delegate it is not given.
    /// </summary>
    public interface IImportViewCommand : ICommand
    {
        Task<IncomingInvoiceImportResult> ImportAsync(IEnumerable<SpreadsheetInvoice> invoices, InvoiceImportMode mode) =>
            Task.FromResult<IncomingInvoiceImportResult>(null);

        IImportSupplierView GetImportSupplierView() => null;

        IImportMappingView GetImportMappingView() => null;

        Task EvaluateAsync(List<SpreadsheetInvoice> invoices, InvoiceImportMode mode) => Task.CompletedTask;

        void RaiseIncomingInvoiceChanged(DateTime? from, DateTime? to) { }

        Task<IOpenApiSchema> GetInvoiceSchemaAsync() => Task.FromResult<IOpenApiSchema>(null);

        Task<IOpenApiSchema> GetCostRowSchemaAsync() => Task.FromResult<IOpenApiSchema>(null);
    }
}
