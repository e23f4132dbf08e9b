/*
 * Defines the operations a documents view calls on its command, each with a default body so an
 * implementer can override only some of them. The defaults return empty lists, completed tasks,
 * false, null, the system temp path, or a failed delete result.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Documents;

[DelegatingContractImplementation]
public interface IDocumentsViewCommand : ICommand
{
    Task<List<Document>> GetDocumentsAsync() => Task.FromResult(new List<Document>());
    Task<List<Document>> GetMeasurementDocumentsAsync(Guid budgetId) => Task.FromResult(new List<Document>());
    Task ToggleMeasurementDocumentsAsync(List<Document> docs) => Task.CompletedTask;

    /// <summary>
    /// By default a delete reports Success as false, with no error message.
    /// </summary>
    Task<DeleteDocumentResult> DeleteAsync(Guid documentId) => Task.FromResult(new DeleteDocumentResult(
        false));

    Task SaveAsync(Document document) => Task.CompletedTask;
    Task<bool> MoveAsync(Guid documentId, bool up) => Task.FromResult(false);
    Task<string> GetDocumentFileNameAsync(Guid documentId) => Task.FromResult(Path.GetTempPath());

    string GetDirectory() => null;
    void SetDirectory(string dir) { }
}

/// <summary>
/// Success defaults to true and ErrorMsg to null, so new DeleteDocumentResult(true) is a plain
/// success.
/// </summary>
public record DeleteDocumentResult(bool Success = true, string ErrorMsg = null);
