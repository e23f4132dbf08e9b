/*
 * Deletes an addition document through a MediatR command keyed by the document's Guid. The handler
 * clears the type-specific link row, the business-partner link and the Document row, in one
 * transaction.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// Delete document
/// </summary>
/// <param name="DocumentId"></param>
public record DeleteAdditionDocument(Guid DocumentId) : IRequest;

/// <summary>
/// Delete AdditionOrder Document Request Handler
/// </summary>
public class DeleteAdditionDocumentHandler : IRequestHandler<DeleteAdditionDocument>
{
    private IApplicationDbContext _db;
    public DeleteAdditionDocumentHandler(IApplicationDbContext db) { _db = db; }

    /// <summary>Handler</summary>
    /// <returns>Empty</returns>
    public Task Handle(DeleteAdditionDocument request, CancellationToken cancel)
    {
        // All three deletes run in a single ExecuteInTransactionAsync call, so they form one unit
        // of work.
        return _db.ExecuteInTransactionAsync(async () =>
        {
            // The AdditionDocument and BusinessPartnerDocument rows go before the Document row
            // they refer to.
            await _db.Execute("DELETE FROM AdditionDocument WHERE DocumentId = {0}", request.DocumentId).ConfigureAwait(true);
            await _db.Execute("DELETE FROM BusinessPartnerDocument WHERE BusinessPartnerDocumentId = {0}", request.DocumentId).ConfigureAwait(true);
            await _db.Execute("DELETE FROM Document WHERE Id = {0}", request.DocumentId).ConfigureAwait(true);
        });
    }
}
