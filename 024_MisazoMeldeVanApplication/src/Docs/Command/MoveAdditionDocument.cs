/*
 * Swaps a document with its neighbour in an addition's document list, ordered by SequenceNr, then
 * renumbers and saves the list.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

public record MoveAdditionDocument(Guid AdditionId, Guid DocumentId, bool Up) : IRequest<bool>;

public class MoveAdditionDocumentHandler(IApplicationDbContext db) : IRequestHandler<MoveAdditionDocument, bool>
{
    private IApplicationDbContext context = db;

    public async Task<bool> Handle(MoveAdditionDocument request, CancellationToken cancel)
    {
        var list = await context.AdditionDocument.Where(p => p.AdditionId == request.AdditionId).OrderBy(p => p.SequenceNr).ToListAsync(cancel).ConfigureAwait(false);
        // Up moves the start of the swapped pair one place earlier; an unknown id gives -1 or -2.
        var index = list.FindIndex(p => p.DocumentId == request.DocumentId) - (request.Up ? 1 : 0);
        // For example, with three documents, moving index 2 up gives 1 and swaps entries 1 and 2;
        // moving the first up or the last down returns false.
        if (index >= 0 && index + 1 < list.Count)
        {
            list.Reverse(index, 2);
            for (var i = 0; i < list.Count; i++)
            {
                list[i].SequenceNr = i + 1;
            }

            context.Track(list);
            return await context.SaveChangesAsync(cancel).ConfigureAwait(false) > 0;
        }

        return false;
    }
}
