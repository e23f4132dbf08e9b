/*
 * Implements IImportMappingViewCommand by forwarding each member to a delegate. Each delegate is
 * either supplied to the constructor or, when that argument is null, bound to the matching member
 * of a private fallback object. Callers can therefore override any subset of the seven operations
 * and leave the rest to the fallback. The fallback declares no members of its own, so every member
 * it supplies must be a default implementation on the interface.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.ResourceBank.Models;

namespace Misazo.MeldeVan.ResourceBank.Views.ImportMapping;

public class ImportMappingViewCommand : IImportMappingViewCommand
{
    private readonly Func<Task<List<SpreadsheetMapping>>> _getResourceMappingsAsync;
    private readonly Func<ResourceSpreadsheetMapping, Task> _saveTemplateAsync;
    private readonly Func<ResourceSpreadsheetMapping, Task> _deleteTemplateAsync;
    private readonly Func<string, Guid?, Task<ResourceSpreadsheetMapping>> _createTemplateAsync;
    private readonly Func<Task<List<ResourceSpreadsheetMapping>>> _getTemplatesAsync;
    private readonly Func<ResourceTemplate, string> _serializeTemplate;
    private readonly Func<string, ResourceTemplate> _deserializeTemplate;
    /// <summary>
    /// The field initializer runs before the constructor body, so _impl exists when the fallback
    /// delegates are bound to it.
    /// </summary>
    private readonly IImportMappingViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Every parameter is optional, so a bare new ImportMappingViewCommand() uses the fallback for
    /// all seven operations.
    /// </summary>
    public ImportMappingViewCommand(Func<Task<List<SpreadsheetMapping>>>? getResourceMappingsAsync = null,
                                    Func<ResourceSpreadsheetMapping, Task>? saveTemplateAsync = null,
                                    Func<ResourceSpreadsheetMapping, Task>? deleteTemplateAsync = null,
                                    Func<string, Guid?, Task<ResourceSpreadsheetMapping>>? createTemplateAsync = null,
                                    Func<Task<List<ResourceSpreadsheetMapping>>>? getTemplatesAsync = null,
                                    Func<ResourceTemplate, string>? serializeTemplate = null,
                                    Func<string, ResourceTemplate>? deserializeTemplate = null)
    {
        // The method group is bound through the interface-typed _impl. This lets interface default
        // members be used even though DefaultImplementation declares nothing.
        _getResourceMappingsAsync = getResourceMappingsAsync ?? _impl.GetResourceMappingsAsync;
        _saveTemplateAsync = saveTemplateAsync ?? _impl.SaveTemplateAsync;
        _deleteTemplateAsync = deleteTemplateAsync ?? _impl.DeleteTemplateAsync;
        _createTemplateAsync = createTemplateAsync ?? _impl.CreateTemplateAsync;
        _getTemplatesAsync = getTemplatesAsync ?? _impl.GetTemplatesAsync;
        _serializeTemplate = serializeTemplate ?? _impl.SerializeTemplate;
        _deserializeTemplate = deserializeTemplate ?? _impl.DeserializeTemplate;
    }

    /// <summary>
    /// Each public member just invokes its stored delegate, so behaviour is fixed when the object
    /// is constructed.
    /// </summary>
    public Task<List<SpreadsheetMapping>> GetResourceMappingsAsync() => _getResourceMappingsAsync();

    public Task SaveTemplateAsync(ResourceSpreadsheetMapping mapping) => _saveTemplateAsync(mapping);

    public Task DeleteTemplateAsync(ResourceSpreadsheetMapping mapping) => _deleteTemplateAsync(mapping);

    public Task<ResourceSpreadsheetMapping> CreateTemplateAsync(string templateName, Guid? resourceBankId) => _createTemplateAsync(templateName, resourceBankId);

    public Task<List<ResourceSpreadsheetMapping>> GetTemplatesAsync() => _getTemplatesAsync();

    public string SerializeTemplate(ResourceTemplate template) => _serializeTemplate(template);

    public ResourceTemplate DeserializeTemplate(string json) => _deserializeTemplate(json);

    /// <summary>
    /// An empty class whose members all come from the interface's default implementations, which it
    /// inherits by implementing the interface.
    /// </summary>
    private class DefaultImplementation : IImportMappingViewCommand { }


}
