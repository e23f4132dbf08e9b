/*
 * Attaches the Text row named by the budget's ExternalNoteTextId to the budget, changing the
 * request object instead of returning a value.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Budget.Query;

public class LoadExternalNoteHandler(IApplicationDbContext db) : IRequestHandler<LoadExternalNote>
{
    private IApplicationDbContext _db = db;

    public async Task Handle(LoadExternalNote request, CancellationToken cancel)
    {
        // Unlike the description handler, only a null text triggers loading, so an existing text
        // with an empty Id is kept.
        if (request.Budget.ExternalNoteText == null)
        {
            if (request.Budget.ExternalNoteTextId != null)
                request.Budget.ExternalNoteText = await _db.Text
                    .FirstOrDefaultAsync(p => p.Id == request.Budget.ExternalNoteTextId.Value, cancel)
                    .ConfigureAwait(false);
        }
    }
}
