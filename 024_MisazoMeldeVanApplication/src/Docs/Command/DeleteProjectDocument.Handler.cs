using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

public class DeleteProjectDocumentHandler : IRequestHandler<DeleteProjectDocument>
{
    private IApplicationDbContext _db;

    public DeleteProjectDocumentHandler(IApplicationDbContext db)
    {
        _db = db;
    }

	public Task Handle(DeleteProjectDocument request, CancellationToken cancel)
	{
		return _db.ExecuteInTransactionAsync(async () => 
		{
			// Removes the project links to the document, then the document itself. Both changes are
			// committed together or not at all.
			await _db.ProjectDocument.RemoveDocument(request.DocumentId, cancel)
			    .ConfigureAwait(false);
			await _db.Document.RemoveDocument(request.DocumentId, cancel)
			    .ConfigureAwait(false);
			await _db.CommitAsync().ConfigureAwait(false);
		});
	}
}
