/*
 * Defines the operations for loading, saving, deleting and serializing budget spreadsheet mapping
 * templates. Each operation has a default body that returns an empty or new result, and the write
 * operations do nothing. AmaImportMappingViewCommand implements these operations by sending each
 * call through a delegate chosen once in its constructor. That delegate is the caller's function
 * when one is given, or else the matching default body reached through a private nested instance.
 * A caller can replace any subset of operations, such as only GetTemplatesAsync, and the rest keep
 * the defaults. The delegates are set only in the constructor and hold no other shared state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Models;
namespace Misazo.MeldeVan.Module.Views.Budgeting.AmaImportMapping;

#pragma warning disable CA1822
#pragma warning disable 1591
[global::Misazo.MeldeVan.Generator.DelegatingContractImplementationAttribute]
public interface IAmaImportMappingViewCommand : global::Misazo.MeldeVan.CompositeUI.Presentation.ICommand
{
    /// <summary>
    /// The default returns an already completed task holding a new empty list, so awaiting code
    /// gets zero templates rather than null.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Misazo.MeldeVan.Domain.Entities.BudgetSpreadsheetMapping>> GetTemplatesAsync()
    {
        return Task.FromResult(new List<BudgetSpreadsheetMapping>());
    }

    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Misazo.MeldeVan.Controls.Excel.SpreadsheetMapping>> GetMappingsAsync()
    {
        return Task.FromResult(new List<SpreadsheetMapping>());
    }

    /// <summary>
    /// The default stores nothing, and its completed task lets callers await it the same way as a
    /// real save.
    /// </summary>
    public global::System.Threading.Tasks.Task SaveTemplateAsync(global::Misazo.MeldeVan.Domain.Entities.BudgetSpreadsheetMapping mapping)
    {
        return Task.CompletedTask;
    }

    public global::System.Threading.Tasks.Task DeleteTemplateAsync(global::Misazo.MeldeVan.Domain.Entities.BudgetSpreadsheetMapping mapping)
    {
        return Task.CompletedTask;
    }

    public global::Misazo.MeldeVan.Module.Models.BudgetTemplate GetDefaultTemplate()
    {
        return new BudgetTemplate();
    }

    /// <summary>
    /// The default returns an empty string, not null, for any template, including a null one.
    /// </summary>
    public string SerializeTemplate(global::Misazo.MeldeVan.Module.Models.BudgetTemplate template)
    {
        return string.Empty;
    }

    /// <summary>
    /// The default ignores json and returns a fresh BudgetTemplate, so a round trip through the
    /// defaults loses all template content.
    /// </summary>
    public global::Misazo.MeldeVan.Module.Models.BudgetTemplate DeserializeTemplate(string json)
    {
        return new BudgetTemplate();
    }
}

#pragma warning disable 1591
public class AmaImportMappingViewCommand : global::Misazo.MeldeVan.Module.Views.Budgeting.AmaImportMapping.IAmaImportMappingViewCommand
{
    /// <summary>
    /// Field initializers run before the constructor body, so _impl is already set when the
    /// constructor reads its methods as fallbacks.
    /// </summary>
    private readonly global::Misazo.MeldeVan.Module.Views.Budgeting.AmaImportMapping.IAmaImportMappingViewCommand _impl = new DefaultImplementation();
    private readonly Func<Task<List<BudgetSpreadsheetMapping>>> _getTemplatesAsync;
    private readonly Func<Task<List<SpreadsheetMapping>>> _getMappingsAsync;
    private readonly Func<BudgetSpreadsheetMapping, Task> _saveTemplateAsync;
    private readonly Func<BudgetSpreadsheetMapping, Task> _deleteTemplateAsync;
    private readonly Func<BudgetTemplate> _getDefaultTemplate;
    private readonly Func<BudgetTemplate, string> _serializeTemplate;
    private readonly Func<string, BudgetTemplate> _deserializeTemplate;

    /// <summary>Constructs a new implementation object.</summary>
    public AmaImportMappingViewCommand(
        global::System.Func<global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Misazo.MeldeVan.Domain.Entities.BudgetSpreadsheetMapping>>> getTemplatesAsync = null,
        global::System.Func<global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Misazo.MeldeVan.Controls.Excel.SpreadsheetMapping>>> getMappingsAsync = null,
        global::System.Func<global::Misazo.MeldeVan.Domain.Entities.BudgetSpreadsheetMapping, global::System.Threading.Tasks.Task> saveTemplateAsync = null,
        global::System.Func<global::Misazo.MeldeVan.Domain.Entities.BudgetSpreadsheetMapping, global::System.Threading.Tasks.Task> deleteTemplateAsync = null,
        global::System.Func<global::Misazo.MeldeVan.Module.Models.BudgetTemplate> getDefaultTemplate = null,
        global::System.Func<global::Misazo.MeldeVan.Module.Models.BudgetTemplate, string> serializeTemplate = null,
        global::System.Func<string, global::Misazo.MeldeVan.Module.Models.BudgetTemplate> deserializeTemplate = null)
    {
        // When the argument is non-null, ?? keeps the supplied delegate. When it is null, the
        // method group binds to _impl, and calling it runs the interface default because
        // DefaultImplementation declares no members.
        _getTemplatesAsync = getTemplatesAsync ?? _impl.GetTemplatesAsync;
        _getMappingsAsync = getMappingsAsync ?? _impl.GetMappingsAsync;
        _saveTemplateAsync = saveTemplateAsync ?? _impl.SaveTemplateAsync;
        _deleteTemplateAsync = deleteTemplateAsync ?? _impl.DeleteTemplateAsync;
        _getDefaultTemplate = getDefaultTemplate ?? _impl.GetDefaultTemplate;
        _serializeTemplate = serializeTemplate ?? _impl.SerializeTemplate;
        _deserializeTemplate = deserializeTemplate ?? _impl.DeserializeTemplate;
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Misazo.MeldeVan.Domain.Entities.BudgetSpreadsheetMapping>> GetTemplatesAsync()
    {
        // Calls the delegate the constructor chose, and any exception or null result from a
        // supplied delegate passes straight to the caller.
        return _getTemplatesAsync();
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Misazo.MeldeVan.Controls.Excel.SpreadsheetMapping>> GetMappingsAsync()
    {
        return _getMappingsAsync();
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task SaveTemplateAsync(global::Misazo.MeldeVan.Domain.Entities.BudgetSpreadsheetMapping mapping)
    {
        // mapping is passed on unchecked, so handling a null mapping is left to the delegate.
        return _saveTemplateAsync(mapping);
    }

    /// <inheritdoc />
    public global::System.Threading.Tasks.Task DeleteTemplateAsync(global::Misazo.MeldeVan.Domain.Entities.BudgetSpreadsheetMapping mapping)
    {
        return _deleteTemplateAsync(mapping);
    }

    /// <inheritdoc />
    public global::Misazo.MeldeVan.Module.Models.BudgetTemplate GetDefaultTemplate()
    {
        return _getDefaultTemplate();
    }

    /// <inheritdoc />
    public string SerializeTemplate(global::Misazo.MeldeVan.Module.Models.BudgetTemplate template)
    {
        return _serializeTemplate(template);
    }

    /// <inheritdoc />
    public global::Misazo.MeldeVan.Module.Models.BudgetTemplate DeserializeTemplate(string json)
    {
        return _deserializeTemplate(json);
    }

    /// <summary>
    /// It declares no members, so every call on it runs the interface's default bodies. Default
    /// interface methods can only be called through an implementing instance, which is what this
    /// class provides.
    /// </summary>
    private class DefaultImplementation : global::Misazo.MeldeVan.Module.Views.Budgeting.AmaImportMapping.IAmaImportMappingViewCommand
    {
    }
}
#pragma warning restore 1591
