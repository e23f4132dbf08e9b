using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

public class DeleteSmallProjectDocumentHandler : IRequestHandler<DeleteSmallProjectDocument>
{
    private IApplicationDbContext _db;

    public DeleteSmallProjectDocumentHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task Handle(DeleteSmallProjectDocument request, CancellationToken cancel)
	{
		return _db.ExecuteInTransactionAsync(async () => 
		{
			// Small project links are removed before the document. The shared transaction
			// means a failure leaves both the links and the document.
			await _db.SmallProjectDocument.RemoveDocument(request.DocumentId, cancel)
			    .ConfigureAwait(false);
			await _db.Document.RemoveDocument(request.DocumentId, cancel)
			    .ConfigureAwait(false);
			await _db.CommitAsync().ConfigureAwait(false);
		});
	}
}
