/*
 * Adapts optional delegates into an IAdditionDocViewCommand. Each constructor argument left null
 * is replaced by the matching member of an internal default instance, and every public method
 * simply invokes its stored delegate. The defaults come from the interfaces' default method
 * bodies, because DefaultImplementation declares nothing itself. Callers such as the addition
 * presenter can therefore supply only the operations they handle, and the remaining ones still
 * behave as the interface defines.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Documents.Addition;

public interface IAdditionDocViewCommand : IDocumentsViewCommand, ICommand;

public class AdditionDocViewCommand : IAdditionDocViewCommand
{
    /// <summary>
    /// As a field initializer, this runs before the constructor body, which is what lets the null
    /// fallbacks bind to its methods.
    /// </summary>
    private readonly IAdditionDocViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task<List<Document>>> _getDocumentsAsync;
    private readonly Func<Guid, Task<List<Document>>> _getMeasurementDocumentsAsync;
    private readonly Func<List<Document>, Task> _toggleMeasurementDocumentsAsync;
    private readonly Func<Guid, Task<DeleteDocumentResult>> _deleteAsync;
    private readonly Func<Document, Task> _saveAsync;
    private readonly Func<Guid, bool, Task<bool>> _moveAsync;
    private readonly Func<Guid, Task<String>> _getDocumentFileNameAsync;
    private readonly Func<String> _getDirectory;
    private readonly Action<String> _setDirectory;

    public AdditionDocViewCommand(Func<Task<List<Document>>>? getDocumentsAsync = null,
        Func<Guid, Task<List<Document>>>? getMeasurementDocumentsAsync = null,
        Func<List<Document>, Task>? toggleMeasurementDocumentsAsync = null,
        Func<Guid, Task<DeleteDocumentResult>>? deleteAsync = null,
        Func<Document, Task>? saveAsync = null,
        Func<Guid, bool, Task<bool>>? moveAsync = null,
        Func<Guid, Task<String>>? getDocumentFileNameAsync = null,
        Func<String>? getDirectory = null,
        Action<String>? setDirectory = null)
    {
        // A method group on the interface-typed _impl binds to the interface's default
        // implementation; for example, passing only getDocumentsAsync leaves the other eight
        // fields pointing at defaults.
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

    public Task<List<Document>> GetDocumentsAsync()
    {
        return _getDocumentsAsync();
    }

    public Task<List<Document>> GetMeasurementDocumentsAsync(Guid budgetId)
    {
        return _getMeasurementDocumentsAsync(budgetId);
    }

    public Task ToggleMeasurementDocumentsAsync(List<Document> docs)
    {
        return _toggleMeasurementDocumentsAsync(docs);
    }

    public Task<DeleteDocumentResult> DeleteAsync(Guid documentId)
    {
        return _deleteAsync(documentId);
    }

    public Task SaveAsync(Document document)
    {
        return _saveAsync(document);
    }

    public Task<bool> MoveAsync(Guid documentId, bool up)
    {
        return _moveAsync(documentId, up);
    }

    public Task<String> GetDocumentFileNameAsync(Guid documentId)
    {
        return _getDocumentFileNameAsync(documentId);
    }

    public String GetDirectory()
    {
        return _getDirectory();
    }

    public void SetDirectory(String dir)
    {
        _setDirectory(dir);
    }

    /// <summary>
    /// Declares no members, so it compiles only because every interface member has a default body;
    /// those bodies are the fallbacks used in the constructor.
    /// </summary>
    private class DefaultImplementation : IAdditionDocViewCommand;
}
