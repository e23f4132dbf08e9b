/*
 * Turns a set of optional delegates into an IIncomingInvoiceDocViewCommand. Each interface method
 * forwards to the delegate given to the constructor. If no delegate was given, it forwards to the
 * interface's own default member, reached through the empty nested DefaultImplementation. A caller
 * therefore supplies only the operations it needs. For example, the invoice presenter passes five
 * delegates, and measurement lookup, toggling and moving fall back to the defaults.
 */
#pragma warning disable CA1822

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Docs.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Documents.IncomingInvoice;

public class IncomingInvoiceDocViewCommand : IIncomingInvoiceDocViewCommand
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
    /// This field initializer runs before the constructor body, so _impl already exists when the
    /// body binds fallbacks to its methods.
    /// </summary>
    private readonly IIncomingInvoiceDocViewCommand _impl = new DefaultImplementation();

    #endregion

    /// <summary>
    /// Each null argument is replaced once here by the matching default, so no field is null after
    /// construction and the forwarding methods need no checks.
    /// </summary>
    public IncomingInvoiceDocViewCommand(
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
    /// Every member below only invokes the delegate chosen at construction; behaviour cannot change
    /// after the object is built.
    /// </summary>
    public Task<List<Document>> GetDocumentsAsync() => _getDocumentsAsync();

    public Task<List<Document>> GetMeasurementDocumentsAsync(Guid budgetId)
        => _getMeasurementDocumentsAsync(budgetId);

    public Task ToggleMeasurementDocumentsAsync(List<Document> docs)
        => _toggleMeasurementDocumentsAsync(docs);

    public Task<DeleteDocumentResult> DeleteAsync(Guid documentId) => _deleteAsync(documentId);

    public Task SaveAsync(Document document) => _saveAsync(document);

    public Task<bool> MoveAsync(Guid documentId, bool up) => _moveAsync(documentId, up);

    public Task<string> GetDocumentFileNameAsync(Guid documentId) => _getDocumentFileNameAsync(documentId);

    public string GetDirectory() => _getDirectory();

    public void SetDirectory(string dir) => _setDirectory(dir);

    #endregion

    /// <summary>
    /// The class has no body. Default interface members can only be called through a reference of
    /// the interface type, which is why _impl is typed as the interface.
    /// </summary>
    private class DefaultImplementation : IIncomingInvoiceDocViewCommand;
}
