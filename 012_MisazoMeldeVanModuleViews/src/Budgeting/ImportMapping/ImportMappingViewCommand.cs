/*
 * Turns up to seven optional delegates into an IImportMappingViewCommand, so a caller supplies
 * only the template and mapping operations it needs. The constructor decides once per member
 * whether to use the passed delegate or the contract's own default body, which it reaches through
 * a private empty implementation. After construction every public member only forwards its
 * arguments and returns the delegate's result. Nothing else is stored, so the object keeps no
 * state between calls.
 */
using System;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Module.Models;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Json;
using System.Linq.Expressions;
using MediatR;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ImportMapping;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class ImportMappingViewCommand : IImportMappingViewCommand
{
    /// <summary>
    /// This empty class compiles only because every contract member has a default body. It exists
    /// so those bodies can be called, since C# reaches default interface members only through the
    /// interface type.
    /// </summary>
    private class DefaultImplementation : IImportMappingViewCommand { }
    /// <summary>
    /// The field is typed as the interface because the default members are not visible through a
    /// DefaultImplementation reference.
    /// </summary>
    private readonly IImportMappingViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task<List<SpreadsheetMapping>>> _getBudgetMappingsAsync;
    private readonly Func<BudgetSpreadsheetMapping, Task> _saveTemplateAsync;
    private readonly Func<BudgetSpreadsheetMapping, Task> _deleteTemplateAsync;
    private readonly Func<Task<List<BudgetSpreadsheetMapping>>> _getTemplatesAsync;
    private readonly Func<string, Task<BudgetSpreadsheetMapping>> _createTemplateAsync;
    private readonly Func<BudgetTemplate, string> _serializeTemplate;
    private readonly Func<string, BudgetTemplate> _deserializeTemplate;

    public ImportMappingViewCommand(
        Func<Task<List<SpreadsheetMapping>>>? getBudgetMappingsAsync = null,
        Func<BudgetSpreadsheetMapping, Task>? saveTemplateAsync = null,
        Func<BudgetSpreadsheetMapping, Task>? deleteTemplateAsync = null,
        Func<Task<List<BudgetSpreadsheetMapping>>>? getTemplatesAsync = null,
        Func<string, Task<BudgetSpreadsheetMapping>>? createTemplateAsync = null,
        Func<BudgetTemplate, string>? serializeTemplate = null,
        Func<string, BudgetTemplate>? deserializeTemplate = null)
    {
        // Each ?? is settled here, once: when no delegate is passed, a method group bound to _impl
        // is stored, so later calls never test for null.
        _getBudgetMappingsAsync = getBudgetMappingsAsync ?? _impl.GetBudgetMappingsAsync;
        _saveTemplateAsync = saveTemplateAsync ?? _impl.SaveTemplateAsync;
        _deleteTemplateAsync = deleteTemplateAsync ?? _impl.DeleteTemplateAsync;
        _getTemplatesAsync = getTemplatesAsync ?? _impl.GetTemplatesAsync;
        _createTemplateAsync = createTemplateAsync ?? _impl.CreateTemplateAsync;
        _serializeTemplate = serializeTemplate ?? _impl.SerializeTemplate;
        _deserializeTemplate = deserializeTemplate ?? _impl.DeserializeTemplate;
    }

    /// <summary>
    /// Arguments, null ones included, go to the chosen delegate unchanged, and any exception comes
    /// from that delegate.
    /// </summary>
    public Task<List<SpreadsheetMapping>> GetBudgetMappingsAsync() => _getBudgetMappingsAsync();
    public Task SaveTemplateAsync(BudgetSpreadsheetMapping mapping) => _saveTemplateAsync(mapping);
    public Task DeleteTemplateAsync(BudgetSpreadsheetMapping mapping) => _deleteTemplateAsync(mapping);
    public Task<List<BudgetSpreadsheetMapping>> GetTemplatesAsync() => _getTemplatesAsync();
    public Task<BudgetSpreadsheetMapping> CreateTemplateAsync(string templateName) => _createTemplateAsync(templateName);
    public string SerializeTemplate(BudgetTemplate template) => _serializeTemplate(template);
    public BudgetTemplate DeserializeTemplate(string json) => _deserializeTemplate(json);
}
