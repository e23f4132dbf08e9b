/*
 * Adapts a set of optional delegates to IAccompanyLetterDocViewCommand, so a caller supplies only
 * the operations it needs. Each interface method forwards straight to its stored delegate. The
 * constructor replaces any delegate left null with the matching member of a private default
 * instance. The nested class declares no members, so those fallbacks are the interface's own
 * default implementations.
 */
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Documents.AccompanyLetter;

public class AccompanyLetterDocViewCommand : IAccompanyLetterDocViewCommand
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
    /// Field initializers run before the constructor body, so this instance already exists when the
    /// constructor reads its members as fallbacks.
    /// </summary>
    private readonly IAccompanyLetterDocViewCommand _impl = new DefaultImplementation();

    public AccompanyLetterDocViewCommand(
        Func<Task<List<Document>>> getDocumentsAsync = null,
        Func<Guid, Task<List<Document>>> getMeasurementDocumentsAsync = null,
        Func<List<Document>, Task> toggleMeasurementDocumentsAsync = null,
        Func<Guid, Task<DeleteDocumentResult>> deleteAsync = null,
        Func<Document, Task> saveAsync = null,
        Func<Guid, bool, Task<bool>> moveAsync = null,
        Func<Guid, Task<string>> getDocumentFileNameAsync = null,
        Func<string> getDirectory = null,
        Action<string> setDirectory = null)
    {
        // Binding the method group here fixes the target once. Later calls reach either the
        // supplied delegate or the default, never a null delegate.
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
    
    public Task<List<Document>> GetDocumentsAsync() => _getDocumentsAsync();
    public Task<List<Document>> GetMeasurementDocumentsAsync(Guid budgetId) => _getMeasurementDocumentsAsync(budgetId);
    public Task ToggleMeasurementDocumentsAsync(List<Document> docs) => _toggleMeasurementDocumentsAsync(docs);
    public Task<DeleteDocumentResult> DeleteAsync(Guid documentId) => _deleteAsync(documentId);
    public Task SaveAsync(Document document) => _saveAsync(document);
    public Task<bool> MoveAsync(Guid documentId, bool up) => _moveAsync(documentId, up);
    public Task<string> GetDocumentFileNameAsync(Guid documentId) => _getDocumentFileNameAsync(documentId);
    /// <summary>
    /// The directory getter and setter are separate delegates, so a caller may supply one and leave
    /// the other on its default.
    /// </summary>
    public string GetDirectory() => _getDirectory();
    public void SetDirectory(string dir) => _setDirectory(dir);

    /// <summary>
    /// Gives the interface's default members an instance to be called through.
    /// </summary>
    private class DefaultImplementation : IAccompanyLetterDocViewCommand
    {
    }
}
