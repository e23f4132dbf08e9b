/*
 * Implements the small-project document command as a set of replaceable callbacks: each supplied
 * constructor argument becomes the behaviour of the matching interface method, and each one left
 * null falls back to the interface's own default member, reached through an empty private
 * implementation. Every public method just invokes its stored delegate, so a caller such as a
 * presenter supplies only the operations it needs.
 */
namespace Misazo.MeldeVan.Module.Views.Documents.SmallProject;

public class SmallProjectDocViewCommand : ISmallProjectDocViewCommand
{
    /// <summary>
    /// Because DefaultImplementation declares no members, it compiles only if every interface
    /// member has a default body; typing the field as the interface is what lets those defaults be
    /// called.
    /// </summary>
    private readonly ISmallProjectDocViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task<List<Domain.Entities.Document>>> _getDocumentsAsync;
    private readonly Func<Guid, Task<List<Domain.Entities.Document>>> _getMeasurementDocumentsAsync;
    private readonly Func<List<Domain.Entities.Document>, Task> _toggleMeasurementDocumentsAsync;
    private readonly Func<Guid, Task<DeleteDocumentResult>> _deleteAsync;
    private readonly Func<Domain.Entities.Document, Task> _saveAsync;
    private readonly Func<Guid, bool, Task<bool>> _moveAsync;
    private readonly Func<Guid, Task<string>> _getDocumentFileNameAsync;
    private readonly Func<string> _getDirectory;
    private readonly Action<string> _setDirectory;

    public SmallProjectDocViewCommand
    (
        Func<Task<List<Domain.Entities.Document>>>? getDocumentsAsync = null,
        Func<Guid, Task<List<Domain.Entities.Document>>>? getMeasurementDocumentsAsync = null,
        Func<List<Domain.Entities.Document>, Task>? toggleMeasurementDocumentsAsync = null,
        Func<Guid, Task<DeleteDocumentResult>>? deleteAsync = null,
        Func<Domain.Entities.Document, Task>? saveAsync = null,
        Func<Guid, bool, Task<bool>>? moveAsync = null,
        Func<Guid, Task<string>>? getDocumentFileNameAsync = null,
        Func<string>? getDirectory = null,
        Action<string>? setDirectory = null
    )
    {
        // The fallback choice happens once here, so each field is non-null afterwards and the
        // public methods need no null checks; for example, passing null for moveAsync binds
        // _moveAsync to the default MoveAsync.
        _getDocumentsAsync = getDocumentsAsync
            ?? _impl.GetDocumentsAsync;

        _getMeasurementDocumentsAsync = getMeasurementDocumentsAsync
            ?? _impl.GetMeasurementDocumentsAsync;

        _toggleMeasurementDocumentsAsync = toggleMeasurementDocumentsAsync
            ?? _impl.ToggleMeasurementDocumentsAsync;

        _deleteAsync = deleteAsync
            ?? _impl.DeleteAsync;

        _saveAsync = saveAsync
            ?? _impl.SaveAsync;

        _moveAsync = moveAsync
            ?? _impl.MoveAsync;

        _getDocumentFileNameAsync = getDocumentFileNameAsync
            ?? _impl.GetDocumentFileNameAsync;

        // The directory pair is chosen independently, so supplying a getter without a setter pairs
        // a caller callback with a default.
        _getDirectory = getDirectory ?? _impl.GetDirectory;
        _setDirectory = setDirectory ?? _impl.SetDirectory;
    }

    public Task<List<Domain.Entities.Document>> GetDocumentsAsync()
    {
        return _getDocumentsAsync();
    }

    public Task<List<Domain.Entities.Document>> GetMeasurementDocumentsAsync(Guid budgetId)
    {
        return _getMeasurementDocumentsAsync(budgetId);
    }

    public Task ToggleMeasurementDocumentsAsync(List<Domain.Entities.Document> docs)
    {
        return _toggleMeasurementDocumentsAsync(docs);
    }

    public Task<DeleteDocumentResult> DeleteAsync(Guid documentId)
    {
        return _deleteAsync(documentId);
    }

    public Task SaveAsync(Domain.Entities.Document document)
    {
        return _saveAsync(document);
    }

    public Task<bool> MoveAsync(Guid documentId, bool up)
    {
        return _moveAsync(documentId, up);
    }

    public Task<string> GetDocumentFileNameAsync(Guid documentId)
    {
        return _getDocumentFileNameAsync(documentId);
    }

    public string GetDirectory()
    {
        return _getDirectory();
    }

    public void SetDirectory(string dir)
    {
        _setDirectory(dir);
    }

    /// <summary>
    /// Exists only to give access to the interface's default members, which a field of the
    /// interface type can call.
    /// </summary>
    private class DefaultImplementation : ISmallProjectDocViewCommand
    {
    }
}
