/*
 * Wraps optional delegates as an IProjectDocViewCommand in the same way as the outgoing-invoice
 * command. Null arguments fall back to the methods of a nested default implementation, and each
 * public member forwards to its stored delegate. Named arguments let a caller pass only some
 * operations and leave the rest to the defaults.
 */
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Documents.Project;

public class ProjectDocViewCommand : IProjectDocViewCommand
{
    private readonly Func<Task<List<Document>>> _getDocumentsAsync;
    private readonly Func<Guid, Task<List<Document>>> _getMeasurementDocumentsAsync;
    private readonly Func<List<Document>, Task> _toggleMeasurementDocumentsAsync;
    private readonly Func<Guid, Task<DeleteDocumentResult>> _deleteAsync;
    private readonly Func<Document, Task> _saveAsync;
    private readonly Func<Guid, bool, Task<bool>> _moveAsync;
    private readonly Func<Guid, Task<string>> _getDocumentFileNameAsync;
    private readonly Func<string> _getDirectory;
    private readonly Action<string> _setDirectory;
    /// <summary>
    /// The nested class has no members, so its behaviour comes entirely from default bodies
    /// declared on IProjectDocViewCommand. Because it is a field initializer, it exists before the
    /// constructor reads it.
    /// </summary>
    private readonly IProjectDocViewCommand _impl = new DefaultImplementation();

    public ProjectDocViewCommand(
        Func<Task<List<Document>>>? getDocumentsAsync = null,
        Func<Guid, Task<List<Document>>>? getMeasurementDocumentsAsync = null,
        Func<List<Document>, Task>? toggleMeasurementDocumentsAsync = null,
        Func<Guid, Task<DeleteDocumentResult>>? deleteAsync = null,
        Func<Document, Task>? saveAsync = null,
        Func<Guid, bool, Task<bool>>? moveAsync = null,
        Func<Guid, Task<string>>? getDocumentFileNameAsync = null,
        Func<string>? getDirectory = null,
        Action<string>? setDirectory = null)
    {
        // Null arguments are replaced here. For example, ProjectDocViewCommand() with no arguments
        // routes all nine operations to the default bodies.
        _getDocumentsAsync = getDocumentsAsync ?? _impl.GetDocumentsAsync;
        _getMeasurementDocumentsAsync = getMeasurementDocumentsAsync ?? _impl.GetMeasurementDocumentsAsync;
        _toggleMeasurementDocumentsAsync = toggleMeasurementDocumentsAsync ?? _impl.ToggleMeasurementDocumentsAsync;
        _deleteAsync = deleteAsync ?? _impl.DeleteAsync;
        _saveAsync = saveAsync ?? _impl.SaveAsync;
        _moveAsync = moveAsync ?? _impl.MoveAsync;
        _getDocumentFileNameAsync = getDocumentFileNameAsync ?? _impl.GetDocumentFileNameAsync;
        _getDirectory = getDirectory ?? _impl.GetDirectory;
        _setDirectory = setDirectory ?? _impl.SetDirectory;
    }

    /// <summary>
    /// Each forwarder invokes its delegate without a null check, which holds because every field is
    /// assigned a non-null delegate above.
    /// </summary>
    public Task<List<Document>> GetDocumentsAsync() => _getDocumentsAsync();
    public Task<List<Document>> GetMeasurementDocumentsAsync(Guid budgetId) => _getMeasurementDocumentsAsync(budgetId);
    public Task ToggleMeasurementDocumentsAsync(List<Document> docs) => _toggleMeasurementDocumentsAsync(docs);
    public Task<DeleteDocumentResult> DeleteAsync(Guid documentId) => _deleteAsync(documentId);
    public Task SaveAsync(Document document) => _saveAsync(document);
    public Task<bool> MoveAsync(Guid documentId, bool up) => _moveAsync(documentId, up);
    public Task<string> GetDocumentFileNameAsync(Guid documentId) => _getDocumentFileNameAsync(documentId);
    /// <summary>
    /// Directory access stays synchronous; the stored setter decides whether the value is
    /// persisted.
    /// </summary>
    public string GetDirectory() => _getDirectory();
    public void SetDirectory(string dir) => _setDirectory(dir);

    private class DefaultImplementation : IProjectDocViewCommand
    {
    }
}
