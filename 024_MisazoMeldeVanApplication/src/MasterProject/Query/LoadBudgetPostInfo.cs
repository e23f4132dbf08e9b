/*
 * Fills a BudgetPost's on-demand details in place. It reads the RTF of its description and
 * extended-notes texts, then loads all calculations of its budget. The post's quantity and risk
 * percents are stamped onto each calculation before LoadInfo stores everything.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.MasterProject.Models;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.MasterProject.Query;

public record LoadBudgetPostInfo(BudgetPost Post) : IRequest;

public class LoadBudgetPostInfoHandler(IApplicationDbContext db) : IRequestHandler<LoadBudgetPostInfo>
{
    public async Task Handle(LoadBudgetPostInfo request, CancellationToken cancel)
    {
        // An already loaded post causes no queries, so sending this repeatedly is cheap.
        if (!request.Post.InfoLoaded)
        {
            // A null id skips the query; an id with no Text row also gives null.
            var desc = request.Post.DescriptionId != null
                           ? await db.Text.Where(p => p.Id == request.Post.DescriptionId)
                               .Select(p => p.Rtf)
                               .FirstOrDefaultAsync(cancel).ConfigureAwait(false)
                           : null;

            var ext = request.Post.ExtNotesId != null
                          ? await db.Text.Where(p => p.Id == request.Post.ExtNotesId)
                              .Select(p => p.Rtf)
                              .FirstOrDefaultAsync(cancel).ConfigureAwait(false)
                          : null;

            // Matches on BudgetId, so every calculation of the post's budget is loaded.
            var calcs = await db.Calculation
                .Where(p => p.BudgetId == request.Post.BudgetId)
                .ToListAsync(cancel).ConfigureAwait(false);

            // Overwrites the loaded values with the post's quantity and both risk percents.
            foreach (var calc in calcs)
            {
                calc.BudgetQuantity = request.Post.Quantity;
                calc.Risk1Percent = request.Post.Risk1Percent;
                calc.Risk2Percent = request.Post.Risk2Percent;
            }

            request.Post.LoadInfo(desc, ext, calcs);
        }
    }
}
