/*
 * Declares the import-mapping view's operations on spreadsheet mappings and templates, each with
 * an inert default body. An implementation that overrides only some members keeps these default
 * results for the rest.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Invoicing.Models;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.ImportMapping;

[LocalizationContext<Invoicing.Properties.Resources>]
[DelegatingContractImplementation]
public interface IImportMappingViewCommand : ICommand
{
    /// <summary>
    /// The mode is ignored, and every call returns a new empty list.
    /// </summary>
    public Task<List<SpreadsheetMapping>> GetInvoiceMappingsAsync(InvoiceImportMode mode)
    {
        return Task.FromResult(new List<SpreadsheetMapping>());
    }

    public Task SaveTemplateAsync(InvoiceSpreadsheetMapping mapping) => Task.CompletedTask;

    public Task DeleteTemplateAsync(InvoiceSpreadsheetMapping mapping) => Task.CompletedTask;

    /// <summary>
    /// The name and mode are ignored, and each call returns a new, separate blank mapping.
    /// </summary>
    public Task<InvoiceSpreadsheetMapping> CreateTemplateAsync(string name, InvoiceImportMode mode)
    {
        return Task.FromResult(new InvoiceSpreadsheetMapping());
    }

    public Task<List<InvoiceSpreadsheetMapping>> GetTemplatesAsync()
    {
        return Task.FromResult(new List<InvoiceSpreadsheetMapping>());
    }

    /// <summary>
    /// The default pair does not round-trip: any template serializes to an empty string, and any
    /// string deserializes to a blank template.
    /// </summary>
    public string SerializeTemplate(InvoiceTemplate template)
    {
        return string.Empty;
    }

    public InvoiceTemplate DeserializeTemplate(string json)
    {
        return new InvoiceTemplate();
    }
}
