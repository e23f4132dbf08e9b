/*
 * Adapts up to nine optional delegates to IMeasurementDocViewCommand. The constructor stores, for
 * each operation, either the supplied delegate or the matching default member of the interface.
 * The default comes from the nested DefaultImplementation, which declares nothing itself. The
 * public methods then forward calls unchanged. A presenter can therefore override just the
 * measurement operations it handles and leave the rest to the defaults.
 */
#pragma warning disable CA1822

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Docs.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Documents.Measurement;

public class MeasurementDocViewCommand : IMeasurementDocViewCommand
{
    #region fields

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
    /// Field initializers run before the constructor body, so this instance is ready when the
    /// constructor reads its methods as fallbacks.
    /// </summary>
    private readonly IMeasurementDocViewCommand _impl = new DefaultImplementation();

    #endregion

    /// <summary>
    /// Passing null, or leaving out a parameter, selects the interface default for that operation;
    /// after this runs, no stored delegate is null.
    /// </summary>
    public MeasurementDocViewCommand(
        Func<Task<List<Document>>>? getDocumentsAsync = null
        , Func<Guid, Task<List<Document>>>? getMeasurementDocumentsAsync = null
        , Func<List<Document>, Task>? toggleMeasurementDocumentsAsync = null
        , Func<Guid, Task<DeleteDocumentResult>>? deleteAsync = null
        , Func<Document, Task>? saveAsync = null
        , Func<Guid, bool, Task<bool>>? moveAsync = null
        , Func<Guid, Task<string>>? getDocumentFileNameAsync = null
        , Func<string>? getDirectory = null
        , Action<string>? setDirectory = null
    )
    {
        _getDocumentsAsync = getDocumentsAsync 
            ?? _impl.GetDocumentsAsync;

        _getMeasurementDocumentsAsync 
            = getMeasurementDocumentsAsync ?? _impl.GetMeasurementDocumentsAsync;

        _toggleMeasurementDocumentsAsync 
            = toggleMeasurementDocumentsAsync ?? _impl.ToggleMeasurementDocumentsAsync;

        _deleteAsync 
            = deleteAsync ?? _impl.DeleteAsync;

        _saveAsync 
            = saveAsync ?? _impl.SaveAsync;

        _moveAsync 
            = moveAsync ?? _impl.MoveAsync;

        _getDocumentFileNameAsync
            = getDocumentFileNameAsync ?? _impl.GetDocumentFileNameAsync;

        _getDirectory 
            = getDirectory ?? _impl.GetDirectory;

        _setDirectory 
            = setDirectory ?? _impl.SetDirectory;
    }

    #region methods

    /// <summary>
    /// Forwarding happens through the stored delegate, so which implementation runs was settled in
    /// the constructor and cannot change later.
    /// </summary>
    public Task<List<Document>> GetDocumentsAsync() => _getDocumentsAsync();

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

    #endregion

    /// <summary>
    /// Declares no members. The interface's default bodies are the whole implementation, and they
    /// can only be reached through the interface-typed _impl reference.
    /// </summary>
    private class DefaultImplementation : IMeasurementDocViewCommand;
}
