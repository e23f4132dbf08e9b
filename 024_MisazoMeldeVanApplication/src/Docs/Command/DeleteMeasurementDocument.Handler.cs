/*
 * Removes one measurement item's link to a document and then the document record itself. Both
 * removals run inside a single transaction and are committed together, so a failure leaves the
 * link and the document in place.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

public class DeleteMeasurementDocumentHandler : IRequestHandler<DeleteMeasurementDocument>
{
    private IApplicationDbContext _db;

    public DeleteMeasurementDocumentHandler(IApplicationDbContext db)
    {
        _db = db;
    }

	public Task Handle(DeleteMeasurementDocument request, CancellationToken cancel)
	{
		return _db.ExecuteInTransactionAsync(async () => 
		{
			// The link lookup uses both the document id and the measurement item id.
			await _db.MeasurementItemDocument.RemoveDocument(request.DocumentId, request.MeasurementItemId, cancel)
			    .ConfigureAwait(false);
			await _db.Document.RemoveDocument(request.DocumentId, cancel)
			    .ConfigureAwait(false);
			await _db.CommitAsync().ConfigureAwait(false);
		});
	}
}
