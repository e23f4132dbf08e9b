/*
 * Adapts optional delegates into an IDocumentTemplatesViewCommand, so a presenter supplies only
 * the operations it handles. Each public member forwards to its stored delegate. Any delegate
 * passed as null falls back to the interface's default method. The fallback is reached through a
 * nested class that adds no members of its own.
 */
using DevExpress.DataAccess.ConnectionParameters;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.DocumentTemplates;

public class DocumentTemplatesViewCommand : IDocumentTemplatesViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<DocumentTemplate, Task> _loadTemplateAsync;
    private readonly Func<DocumentTemplate, Task> _saveAsync;
    private readonly Func<DocumentTemplate, Task> _deleteAsync;
    private readonly Func<IWorkspace> _getWorkspace;
    private readonly Func<DataConnectionParametersBase> _getConnectionParameters;
    private readonly Func<string, bool, Task<DocumentTemplate>> _createXtraReportAsync;
    private readonly Func<string, string, Task<DocumentTemplate>> _createFromFileAsync;

    /// <summary>
    /// Field initializers run before the constructor body, so this instance already exists when the
    /// fallbacks are chosen. It is typed as the interface because default interface methods can
    /// only be called through an interface reference.
    /// </summary>
    private readonly IDocumentTemplatesViewCommand _impl = new DefaultImplementation();

    public DocumentTemplatesViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<DocumentTemplate, Task>? loadTemplateAsync = null,
        Func<DocumentTemplate, Task>? saveAsync = null,
        Func<DocumentTemplate, Task>? deleteAsync = null,
        Func<IWorkspace>? getWorkspace = null,
        Func<DataConnectionParametersBase>? getConnectionParameters = null,
        Func<string, bool, Task<DocumentTemplate>>? createXtraReportAsync = null,
        Func<string, string, Task<DocumentTemplate>>? createFromFileAsync = null)
    {
        // The method group binds to the default body in the interface. An omitted viewReadyAsync
        // therefore yields an already-completed task.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _loadTemplateAsync = loadTemplateAsync ?? _impl.LoadTemplateAsync;
        _saveAsync = saveAsync ?? _impl.SaveAsync;
        _deleteAsync = deleteAsync ?? _impl.DeleteAsync;
        _getWorkspace = getWorkspace ?? _impl.GetWorkspace;
        _getConnectionParameters = getConnectionParameters ?? _impl.GetConnectionParameters;
        _createXtraReportAsync = createXtraReportAsync ?? _impl.CreateXtraReportAsync;
        _createFromFileAsync = createFromFileAsync ?? _impl.CreateFromFileAsync;
    }

    /// <summary>
    /// Delegates are fixed at construction, so every call forwards to the same target for the
    /// object's lifetime.
    /// </summary>
    public Task ViewReadyAsync() => _viewReadyAsync();

    public Task LoadTemplateAsync(DocumentTemplate template) => _loadTemplateAsync(template);

    public Task SaveAsync(DocumentTemplate template) => _saveAsync(template);

    public Task DeleteAsync(DocumentTemplate template) => _deleteAsync(template);

    public IWorkspace GetWorkspace() => _getWorkspace();

    public DataConnectionParametersBase GetConnectionParameters() => _getConnectionParameters();

    public Task<DocumentTemplate> CreateXtraReportAsync(string name, bool demo) => _createXtraReportAsync(name, demo);

    public Task<DocumentTemplate> CreateFromFileAsync(string name, string fileName) => _createFromFileAsync(name, fileName);

    /// <summary>
    /// Gives the default interface members a concrete type that can be instantiated; it overrides
    /// nothing.
    /// </summary>
    private class DefaultImplementation : IDocumentTemplatesViewCommand
    {
    }
}
