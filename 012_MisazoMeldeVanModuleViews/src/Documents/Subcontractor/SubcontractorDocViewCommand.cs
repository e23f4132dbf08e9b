/*
 * Adapts optional delegates to the subcontractor documents command contract. The constructor keeps
 * each supplied delegate, or when it is null uses the same-named member of a private fallback
 * object. Every public method just invokes the delegate it stored. The fallback class declares no
 * members, so each fallback is whatever the subcontractor interface itself supplies.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Documents.Subcontractor;

public class SubcontractorDocViewCommand : ISubcontractorDocViewCommand
{

    #region Constructors

    /// <summary>
    /// All parameters default to null. The subcontractor presenter passes null for the measurement
    /// and move operations, so those use the fallbacks.
    /// </summary>
    public SubcontractorDocViewCommand(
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
        // _impl comes from a field initializer that runs before this body, so these method-group
        // conversions always have an instance.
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
    /// The forwarding members validate nothing; exceptions and faulted tasks from the stored
    /// delegates pass straight through to the caller.
    /// </summary>
    public Task<List<Document>> GetDocumentsAsync()
        => _getDocumentsAsync();

    public Task<List<Document>> GetMeasurementDocumentsAsync(Guid budgetId)
        => _getMeasurementDocumentsAsync(budgetId);

    public Task ToggleMeasurementDocumentsAsync(List<Document> docs)
        => _toggleMeasurementDocumentsAsync(docs);

    public Task<DeleteDocumentResult> DeleteAsync(Guid documentId)
        => _deleteAsync(documentId);

    public Task SaveAsync(Document document)
        => _saveAsync(document);

    public Task<bool> MoveAsync(Guid documentId, bool up)
        => _moveAsync(documentId, up);

    public Task<string> GetDocumentFileNameAsync(Guid documentId)
        => _getDocumentFileNameAsync(documentId);

    public string GetDirectory()
        => _getDirectory();

    public void SetDirectory(string dir)
        => _setDirectory(dir);

    #endregion Constructors

    #region Stubs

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
    /// This is an interface-typed reference so that default interface members are callable through
    /// it; they cannot be reached through a class-typed reference.
    /// </summary>
    private readonly ISubcontractorDocViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// It has an empty body, so calls through _impl resolve to the interface's own default members.
    /// </summary>
    private class DefaultImplementation : ISubcontractorDocViewCommand
    {
    }

    #endregion Stubs
}
