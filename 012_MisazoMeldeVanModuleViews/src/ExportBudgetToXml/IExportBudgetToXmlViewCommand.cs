using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.ExportBudgetToXml.Models;

namespace Misazo.MeldeVan.Module.Views.ExportBudgetToXml;

/// <summary>
/// Command interface for commands supporting ExportBudgetToXmlView operations.
/// This interface is implemented by view behaviors.
/// </summary>
[DelegatingContractImplementation]
public interface IExportBudgetToXmlViewCommand : ICommand
{
    /// <summary>
    /// Checks if the current user has write access to the budget.
    /// </summary>
    public Task<bool> HasWriteAccessAsync() => Task.FromResult(false);
    
    /// <summary>
    /// Gets the collection of available project types.
    /// </summary>
    public Task<List<ListItem>> GetProjectTypesAsync() => Task.FromResult(new List<ListItem>());

    /// <summary>
    /// Gets the project type of the current project.
    /// </summary>
    public Task<ProjectType> GetCurrentProjectTypeAsync() => Task.FromResult(default(ProjectType));
    
    /// <summary>
    /// Gets the collection of available XML-schema versions.
    /// </summary>
    public Task<List<ListItem>> GetXmlSchemaVersionsAsync() => Task.FromResult(new List<ListItem>());

    /// <summary>
    /// Gets the current XML-schema version from localConfig.
    /// </summary>
    public Task<Ns3459Version> GetCurrentXmlSchemaVersionAsync() => Task.FromResult(default(Ns3459Version));
    
    /// <summary>
    /// Gets the number of XML files from localConfig xml export path.
    /// </summary>
    public Task<int> GetXmlExportFilesCountAsync() => Task.FromResult(0);

    /// <summary>
    /// Gets the path specified in local configuration.
    /// </summary>
    /// <returns>The configured export path or empty string if not configured.</returns>
    public Task<string> GetXmlExportPathAsync() => Task.FromResult(string.Empty);

    /// <summary>
    /// Performs the export of budget data to XML.
    /// </summary>
    /// <param name="options">The export options.</param>
    /// <returns>The result of the export operation.</returns>
    public Task<ExportResult> ExportAsync(ExportOptions options) => Task.FromResult(new ExportResult());
    
    /// <summary>
    /// Save XML export path to local configuration.
    /// </summary>
    /// <param name="path">Selected path.</param>
    public void SaveXmlExportPath(string path) { }
    
    /// <summary>
    /// Gets posts with invalid quantity (not digits only when it has no digit units).
    /// </summary>
    public Task<List<string>> GetPostsWithInvalidQuantityAsync() => Task.FromResult(new List<string>());
    
    /// <summary>
    /// Checks if any post has non-zero unit price.
    /// </summary>
    public Task<bool> HasNonZeroPostPriceAsync() => Task.FromResult(false);
    
    /// <summary>
    /// Checks if any post in the budget has krav ID 0.
    /// </summary>
    public Task<bool> HasKrav0RequirementsAsync() => Task.FromResult(false);
}
