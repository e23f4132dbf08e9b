/*
 * Every delegate is chosen once in the constructor: the one the caller passes, or the matching
 * method of a shared DefaultImplementation bound as a method group. The fields are readonly, so
 * which body answers a call is fixed at construction and cannot be swapped later. The public
 * members only invoke their stored delegate, so arguments, results and faulted tasks pass through
 * unchanged.
 */
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Invoicing.Models;

namespace Misazo.MeldeVan.Invoicing.Views.ImportMapping;

/// <summary>
/// Forwards each command to the delegate the presenter passes; a delegate left out falls back to
/// the interface's default body.
/// </summary>
public class ImportMappingViewCommand : IImportMappingViewCommand
{
    /// <summary>
    /// Typed as the interface because default interface members can only be called through the
    /// interface type, not through a DefaultImplementation reference. Field initializers run before
    /// the constructor body, so _impl already exists when the fallbacks bind to it.
    /// </summary>
    private readonly IImportMappingViewCommand _impl = new DefaultImplementation();

    private readonly Func<InvoiceImportMode, Task<List<SpreadsheetMapping>>> _getInvoiceMappingsAsync;
    private readonly Func<InvoiceSpreadsheetMapping, Task> _saveTemplateAsync;
    private readonly Func<InvoiceSpreadsheetMapping, Task> _deleteTemplateAsync;
    private readonly Func<string, InvoiceImportMode, Task<InvoiceSpreadsheetMapping>> _createTemplateAsync;
    private readonly Func<Task<List<InvoiceSpreadsheetMapping>>> _getTemplatesAsync;
    private readonly Func<InvoiceTemplate, string> _serializeTemplate;
    private readonly Func<string, InvoiceTemplate> _deserializeTemplate;

    public ImportMappingViewCommand(
        Func<InvoiceImportMode, Task<List<SpreadsheetMapping>>>? getInvoiceMappingsAsync = null,
        Func<InvoiceSpreadsheetMapping, Task>? saveTemplateAsync = null,
        Func<InvoiceSpreadsheetMapping, Task>? deleteTemplateAsync = null,
        Func<string, InvoiceImportMode, Task<InvoiceSpreadsheetMapping>>? createTemplateAsync = null,
        Func<Task<List<InvoiceSpreadsheetMapping>>>? getTemplatesAsync = null,
        Func<InvoiceTemplate, string>? serializeTemplate = null,
        Func<string, InvoiceTemplate>? deserializeTemplate = null)
    {
        // A null argument becomes a delegate over _impl's default body; a non-null argument is
        // stored as given, without wrapping.
        _getInvoiceMappingsAsync = getInvoiceMappingsAsync ?? _impl.GetInvoiceMappingsAsync;
        _saveTemplateAsync = saveTemplateAsync ?? _impl.SaveTemplateAsync;
        _deleteTemplateAsync = deleteTemplateAsync ?? _impl.DeleteTemplateAsync;
        _createTemplateAsync = createTemplateAsync ?? _impl.CreateTemplateAsync;
        _getTemplatesAsync = getTemplatesAsync ?? _impl.GetTemplatesAsync;
        _serializeTemplate = serializeTemplate ?? _impl.SerializeTemplate;
        _deserializeTemplate = deserializeTemplate ?? _impl.DeserializeTemplate;
    }

    /// <summary>
    /// No checks or try/catch here, so an exception or faulted task from a supplied delegate
    /// reaches the caller as is.
    /// </summary>
    public Task<List<SpreadsheetMapping>> GetInvoiceMappingsAsync(InvoiceImportMode mode) => _getInvoiceMappingsAsync(mode);
    public Task SaveTemplateAsync(InvoiceSpreadsheetMapping mapping) => _saveTemplateAsync(mapping);
    public Task DeleteTemplateAsync(InvoiceSpreadsheetMapping mapping) => _deleteTemplateAsync(mapping);
    public Task<InvoiceSpreadsheetMapping> CreateTemplateAsync(string name, InvoiceImportMode mode) => _createTemplateAsync(name, mode);
    public Task<List<InvoiceSpreadsheetMapping>> GetTemplatesAsync() => _getTemplatesAsync();
    public string SerializeTemplate(InvoiceTemplate template) => _serializeTemplate(template);
    public InvoiceTemplate DeserializeTemplate(string json) => _deserializeTemplate(json);

    /// <summary>
    /// Declares no members, so every fallback lands on the interface's default bodies.
    /// </summary>
    private class DefaultImplementation : IImportMappingViewCommand;
}
