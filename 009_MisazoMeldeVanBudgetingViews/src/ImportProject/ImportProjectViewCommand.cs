/*
 * Exposes the import-project view commands as four swappable delegates, so a caller or a test can
 * replace any single step. Each constructor argument left null falls back to the matching member
 * of a DefaultImplementation instance. Callers use IsFirstImportAsync, LoadXmlAsync, ImportAsync
 * and AcceptChangesAsync, each of which only forwards to its stored delegate.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Budgeting.Views.ImportProject.Models;
using Misazo.MeldeVan.Xml.Models;
using XmlImportInfo = Misazo.MeldeVan.Budgeting.Views.ImportProject.Models.XmlImportInfo;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Budgeting.Views.ImportProject;

public class ImportProjectViewCommand : IImportProjectViewCommand, ICommand
{
    /// <summary>
    /// It declares no members, so its behaviour comes from the default members of
    /// IImportProjectViewCommand.
    /// </summary>
    private class DefaultImplementation : IImportProjectViewCommand, ICommand
    {
    }

    private readonly Func<Task<bool>> _isFirstImportAsync;
    private readonly Func<Task<XmlImportInfo>> _loadXmlAsync;
    private readonly Func<bool, bool, bool, Func<bool>, Task<XmlImportResult>> _importAsync;
    private readonly Func<XmlImportResult, Task> _acceptChangesAsync;
    /// <summary>
    /// Field initializers run before the constructor body, so this instance already exists when the
    /// fallbacks below bind to it.
    /// </summary>
    private readonly IImportProjectViewCommand _impl = new DefaultImplementation();

    public ImportProjectViewCommand(
        Func<Task<bool>> isFirstImportAsync = null,
        Func<Task<XmlImportInfo>> loadXmlAsync = null,
        Func<bool, bool, bool, Func<bool>, Task<XmlImportResult>> importAsync = null,
        Func<XmlImportResult, Task> acceptChangesAsync = null)
    {
        _isFirstImportAsync = isFirstImportAsync ?? _impl.IsFirstImportAsync;
        _loadXmlAsync = loadXmlAsync ?? _impl.LoadXmlAsync;
        _importAsync = importAsync ?? _impl.ImportAsync;
        _acceptChangesAsync = acceptChangesAsync ?? _impl.AcceptChangesAsync;
    }

    public Task<bool> IsFirstImportAsync() => _isFirstImportAsync();
    public Task<XmlImportInfo> LoadXmlAsync() => _loadXmlAsync();
    public Task<XmlImportResult> ImportAsync(bool importDescriptions, bool importPrices, bool importNewPosts, Func<bool> renameProject) => _importAsync(importDescriptions, importPrices, importNewPosts, renameProject);
    public Task AcceptChangesAsync(XmlImportResult result) => _acceptChangesAsync(result);
}
