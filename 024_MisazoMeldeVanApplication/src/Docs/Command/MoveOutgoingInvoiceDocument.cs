/*
 * Moves a document one place up or down among an outgoing invoice's documents, ordered by
 * SequenceNr, and saves the renumbered list.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

public record MoveOutgoingInvoiceDocument(Guid OutgoingInvoiceId, Guid DocumentId, bool Up) : IRequest<bool>;

public class MoveOutgoingInvoiceDocumentHandler(IApplicationDbContext db) : IRequestHandler<MoveOutgoingInvoiceDocument, bool>
{
    private IApplicationDbContext context = db;

    public async Task<bool> Handle(MoveOutgoingInvoiceDocument request, CancellationToken cancel)
    {
        var list = await context.OutgoingInvoiceDocument.Where(p => p.OutgoingInvoiceId == request.OutgoingInvoiceId).OrderBy(p => p.SequenceNr).ToListAsync(cancel).ConfigureAwait(false);
        var index = list.FindIndex(p => p.DocumentId == request.DocumentId) - (request.Up ? 1 : 0);
        // Both the pair start and its successor must exist: moving the first document up gives -1,
        // and moving the last down gives Count-1, whose successor would be Count, so both are
        // refused.
        if (index >= 0 && index + 1 < list.Count)
        {
            list.Reverse(index, 2);
            for (var i = 0; i < list.Count; i++)
            {
                list[i].SequenceNr = i + 1;
            }

            context.Track(list);
            // Returns true only when the save reports at least one changed row.
            return await context.SaveChangesAsync(cancel).ConfigureAwait(false) > 0;
        }

        return false;
    }
}
