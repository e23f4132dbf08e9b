/*
 * Implements the export view's command contract by forwarding every member to a delegate stored in
 * a readonly field. Each delegate comes from an optional constructor argument; when that argument
 * is null, the field binds to the matching member of a private fallback object, which runs the
 * interface's default body. Callers can therefore replace any subset of the behaviors, such as
 * only the export step, and keep the defaults for the rest. The delegates are fixed at
 * construction, and each public member simply invokes its field.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Views.ExportBudgetToXml.Models;

namespace Misazo.MeldeVan.Module.Views.ExportBudgetToXml;

/// <summary>
/// Default view behavior for ExportBudgetToXmlView.
/// </summary>
public class ExportBudgetToXmlViewCommand : IExportBudgetToXmlViewCommand
{
    /// <summary>
    /// Every behavior field is assigned exactly once in the constructor and is never null
    /// afterwards, because each assignment falls back to a method group bound to _impl.
    /// </summary>
    private readonly Func<Task<bool>> _hasWriteAccessAsync;
    private readonly Func<Task<List<ListItem>>> _getProjectTypesAsync;
    private readonly Func<Task<ProjectType>> _getCurrentProjectTypeAsync;
    private readonly Func<Task<List<ListItem>>> _getXmlSchemaVersionsAsync;
    private readonly Func<Task<Ns3459Version>> _getCurrentXmlSchemaVersionAsync;
    private readonly Func<Task<int>> _getXmlExportFilesCountAsync;
    private readonly Func<Task<string>> _getXmlExportPathAsync;
    /// <summary>
    /// Receives the caller's ExportOptions unchanged; the fallback returns a new ExportResult
    /// without checking the options.
    /// </summary>
    private readonly Func<ExportOptions, Task<ExportResult>> _exportAsync;
    /// <summary>
    /// This is the only synchronous behavior, so the forwarding SaveXmlExportPath member returns
    /// void instead of a Task.
    /// </summary>
    private readonly Action<string> _saveXmlExportPath;
    private readonly Func<Task<List<string>>> _getPostsWithInvalidQuantityAsync;
    private readonly Func<Task<bool>> _hasNonZeroPostPriceAsync;
    private readonly Func<Task<bool>> _hasKrav0RequirementsAsync;
    
    /// <summary>
    /// The field initializer runs before the constructor body, so _impl already exists when the
    /// fallbacks below bind to its members.
    /// </summary>
    private readonly IExportBudgetToXmlViewCommand _impl = new DefaultImplementation();
    
    public ExportBudgetToXmlViewCommand(
        Func<Task<bool>>? hasWriteAccessAsync = null,
        Func<Task<List<ListItem>>>? getProjectTypesAsync = null,
        Func<Task<ProjectType>>? getCurrentProjectTypeAsync = null,
        Func<Task<List<ListItem>>>? getXmlSchemaVersionsAsync = null,
        Func<Task<Ns3459Version>>? getCurrentXmlSchemaVersionAsync = null,
        Func<Task<int>>? getXmlExportFilesCountAsync = null,
        Func<Task<string>>? getXmlExportPathAsync = null,
        Func<ExportOptions, Task<ExportResult>>? exportAsync = null,
        Action<string>? saveXmlExportPath = null,
        Func<Task<List<string>>>? getPostsWithInvalidQuantityAsync = null,
        Func<Task<bool>>? hasNonZeroPostPriceAsync = null,
        Func<Task<bool>>? hasKrav0RequirementsAsync = null)
    {
        // If a delegate is passed, it is used as is; null binds the interface default instead. For
        // example, with no arguments HasWriteAccessAsync yields false, GetXmlExportFilesCountAsync
        // yields 0 and GetXmlExportPathAsync yields an empty string.
        _hasWriteAccessAsync = hasWriteAccessAsync ?? _impl.HasWriteAccessAsync;
        _getProjectTypesAsync = getProjectTypesAsync ?? _impl.GetProjectTypesAsync;
        _getCurrentProjectTypeAsync = getCurrentProjectTypeAsync ?? _impl.GetCurrentProjectTypeAsync;
        _getXmlSchemaVersionsAsync = getXmlSchemaVersionsAsync ?? _impl.GetXmlSchemaVersionsAsync;
        _getCurrentXmlSchemaVersionAsync = getCurrentXmlSchemaVersionAsync ?? _impl.GetCurrentXmlSchemaVersionAsync;
        _getXmlExportFilesCountAsync = getXmlExportFilesCountAsync ?? _impl.GetXmlExportFilesCountAsync;
        _getXmlExportPathAsync = getXmlExportPathAsync ?? _impl.GetXmlExportPathAsync;
        // Passing only exportAsync replaces the export itself, while the checks such as
        // HasKrav0RequirementsAsync still return the default false.
        _exportAsync = exportAsync ?? _impl.ExportAsync;
        // The default SaveXmlExportPath does nothing, so without a delegate a chosen path is not
        // stored.
        _saveXmlExportPath = saveXmlExportPath ?? _impl.SaveXmlExportPath;
        _getPostsWithInvalidQuantityAsync = getPostsWithInvalidQuantityAsync ?? _impl.GetPostsWithInvalidQuantityAsync;
        _hasNonZeroPostPriceAsync = hasNonZeroPostPriceAsync ?? _impl.HasNonZeroPostPriceAsync;
        _hasKrav0RequirementsAsync = hasKrav0RequirementsAsync ?? _impl.HasKrav0RequirementsAsync;
    }
    
    /// <inheritdoc />
    public Task<bool> HasWriteAccessAsync() => _hasWriteAccessAsync();

    /// <inheritdoc />
    public Task<List<ListItem>> GetProjectTypesAsync() => _getProjectTypesAsync();

    /// <inheritdoc />
    public Task<ProjectType> GetCurrentProjectTypeAsync() => _getCurrentProjectTypeAsync();

    /// <inheritdoc />
    public Task<List<ListItem>> GetXmlSchemaVersionsAsync() => _getXmlSchemaVersionsAsync();

    /// <inheritdoc />
    public Task<Ns3459Version> GetCurrentXmlSchemaVersionAsync() => _getCurrentXmlSchemaVersionAsync();

    /// <inheritdoc />
    public Task<int> GetXmlExportFilesCountAsync() => _getXmlExportFilesCountAsync();

    /// <inheritdoc />
    public Task<string> GetXmlExportPathAsync() => _getXmlExportPathAsync();

    /// <inheritdoc />
    public Task<ExportResult> ExportAsync(ExportOptions options) =>
        _exportAsync(options);
    
    /// <inheritdoc />
    public void SaveXmlExportPath(string path) => _saveXmlExportPath(path);

    /// <inheritdoc />
    public Task<List<string>> GetPostsWithInvalidQuantityAsync() => _getPostsWithInvalidQuantityAsync();

    /// <inheritdoc />
    public Task<bool> HasNonZeroPostPriceAsync() => _hasNonZeroPostPriceAsync();

    /// <inheritdoc />
    public Task<bool> HasKrav0RequirementsAsync() => _hasKrav0RequirementsAsync();

    #region Default internal implementation

    /// <summary>
    /// Declares no members, so every call through _impl runs the default method body written in
    /// IExportBudgetToXmlViewCommand.
    /// </summary>
    private class DefaultImplementation : IExportBudgetToXmlViewCommand
    {
    }

    #endregion
}
