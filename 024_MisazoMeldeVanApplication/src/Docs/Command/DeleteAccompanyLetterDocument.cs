/*
 * Deletes one accompany-letter document through a MediatR command that carries only the document's
 * Guid. The handler removes its rows from three tables inside one database transaction.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// Delete document
/// </summary>
/// <param name="DocumentId"></param>
public record DeleteAccompanyLetterDocument(Guid DocumentId) : IRequest;

/// <summary>
/// Delete Accompany Letter Document Request Handler
/// </summary>
public class DeleteAccompanyLetterDocumentHandler : IRequestHandler<DeleteAccompanyLetterDocument>
{
    private IApplicationDbContext _db;
    public DeleteAccompanyLetterDocumentHandler(IApplicationDbContext db) { _db = db; }

    /// <summary>Handler</summary>
    /// <returns>Empty</returns>
    public Task Handle(DeleteAccompanyLetterDocument request, CancellationToken cancel)
    {
        // All three deletes run inside ExecuteInTransactionAsync, so they are applied as one unit
        // of work.
        return _db.ExecuteInTransactionAsync(async () =>
        {
            // The link rows are deleted before the Document row they point to. An id with no
            // matching rows deletes nothing and raises no error.
            await _db.Execute("DELETE FROM AccompanyLetterDocument WHERE DocumentId = {0}", request.DocumentId).ConfigureAwait(true);
            await _db.Execute("DELETE FROM BusinessPartnerDocument WHERE BusinessPartnerDocumentId = {0}", request.DocumentId).ConfigureAwait(true);
            await _db.Execute("DELETE FROM Document WHERE Id = {0}", request.DocumentId).ConfigureAwait(true);
        });
    }
}
