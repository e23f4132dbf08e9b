/*
 * Attaches the Text row named by the budget's DescriptionTextId to the budget, changing the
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

public class LoadDescriptionHandler(IApplicationDbContext db) : IRequestHandler<LoadDescription>
{
    private IApplicationDbContext _db = db;

    public async Task Handle(LoadDescription request, CancellationToken cancel)
    {
        // A text object whose Id is Guid.Empty counts as not loaded and is replaced.
        if (request.Budget.DescriptionText == null || request.Budget.DescriptionText.Id == Guid.Empty)
        {
            // With no id nothing changes; if no row matches, DescriptionText becomes null.
            if (request.Budget.DescriptionTextId != null)
                request.Budget.DescriptionText = await _db.Text
                    .FirstOrDefaultAsync(p => p.Id == request.Budget.DescriptionTextId.Value, cancel)
                    .ConfigureAwait(false);
        }
    }
}
