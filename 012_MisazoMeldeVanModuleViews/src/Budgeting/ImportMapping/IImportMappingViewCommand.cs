/*
 * Declares the import mapping view's operations: column mappings, saving, deleting, listing and
 * creating templates, and converting templates to and from JSON. Each has a fallback body that
 * returns an empty or completed result. The presenter supplies all seven as delegates, in the same
 * order as they are declared here.
 */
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

[DelegatingContractImplementation]
public partial interface IImportMappingViewCommand : ICommand
{
    Task<List<SpreadsheetMapping>> GetBudgetMappingsAsync()
        => Task.FromResult(new List<SpreadsheetMapping>());

    Task SaveTemplateAsync(BudgetSpreadsheetMapping mapping)
        => Task.CompletedTask;

    Task DeleteTemplateAsync(BudgetSpreadsheetMapping mapping)
        => Task.CompletedTask;
    
    Task<List<BudgetSpreadsheetMapping>> GetTemplatesAsync()
        => Task.FromResult(new List<BudgetSpreadsheetMapping>());
    
    Task<BudgetSpreadsheetMapping> CreateTemplateAsync(string templateName)
        => Task.FromResult(new BudgetSpreadsheetMapping());

    /// <summary>
    /// The fallback returns an empty string rather than JSON, and DeserializeTemplate returns a
    /// fresh empty template, so callers get blank data instead of an error.
    /// </summary>
    string SerializeTemplate(BudgetTemplate template)
        => string.Empty;

    BudgetTemplate DeserializeTemplate(string json)
        => new();
}
