using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.ResourceBank.Models;

namespace Misazo.MeldeVan.ResourceBank.Views.ImportMapping;

/// <summary>
/// Provides the default implementation of ICommand
/// </summary>
[DelegatingContractImplementation]
public interface IImportMappingViewCommand : ICommand
{
    /// <summary>
    /// Returns the spreadsheet mappings for resources, including user defined resource properties.
    /// </summary>
    /// <returns>The default resource mappings.</returns>
    Task<List<SpreadsheetMapping>> GetResourceMappingsAsync()
    {
        // Default returns an empty list, so a view without a real command shows no mappable
        // columns.
        return Task.FromResult(new List<SpreadsheetMapping>());
    }

    /// <summary>
    /// Saves the mapping template.
    /// </summary>
    /// <param name="mapping">The mapping to save.</param>
    Task SaveTemplateAsync(ResourceSpreadsheetMapping mapping)
    {
        // Default does nothing, so saving succeeds without persisting anything.
        return Task.CompletedTask;
    }

    /// <summary>
    /// Deletes the mapping template.
    /// </summary>
    /// <param name="mapping">The mapping to delete.</param>
    Task DeleteTemplateAsync(ResourceSpreadsheetMapping mapping)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Creates a new resource import mapping template with a unique name.
    /// </summary>
    /// <param name="templateName">The name of the template to create.</param>
    /// <param name="resourceBankId">The id of the resource bank to bind the template to.</param>
    /// <returns>The created mapping.</returns>
    Task<ResourceSpreadsheetMapping> CreateTemplateAsync(string templateName, Guid? resourceBankId)
    {
        // Default returns a blank mapping that has not been saved, with no name or bank set.
        return Task.FromResult(new ResourceSpreadsheetMapping());
    }

    /// <summary>
    /// Gets the stored resource spreadsheet mappings.
    /// </summary>
    /// <returns>The stored mappings.</returns>
    Task<List<ResourceSpreadsheetMapping>> GetTemplatesAsync()
    {
        return Task.FromResult(new List<ResourceSpreadsheetMapping>());
    }

    /// <summary>
    /// Serializes the resource mappings to JSON.
    /// </summary>
    /// <param name="template">The resource mappings.</param>
    /// <returns>The JSON string.</returns>
    string SerializeTemplate(ResourceTemplate template)
    {
        // Default yields an empty string rather than JSON, so nothing written this way can be read
        // back.
        return string.Empty;
    }

    /// <summary>
    /// Deserializes JSON resource mappings.
    /// </summary>
    /// <param name="json">The JSON string.</param>
    /// <returns>The resource mappings deserialized from JSON.</returns>
    ResourceTemplate DeserializeTemplate(string json)
    {
        // Default ignores the input and always returns an empty template.
        return new ResourceTemplate();
    }
}
