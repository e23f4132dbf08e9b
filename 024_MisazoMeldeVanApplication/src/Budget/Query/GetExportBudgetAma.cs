/*
 * Projects the chosen budgets into BudgetAma export rows, ordered by post number. Each row carries
 * quantity, unit, prices and the RTF description.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query
{
    public record GetExportBudgetAma(Guid[] Ids) : IRequest<List<BudgetAma>>;

    public class GetExportBudgetAmaHandler : IRequestHandler<GetExportBudgetAma, List<BudgetAma>>
    {
        private IApplicationDbContext context;

        public GetExportBudgetAmaHandler(IApplicationDbContext db)
        {
            context = db;
        }

        public Task<List<BudgetAma>> Handle(GetExportBudgetAma request, CancellationToken cancel)
        {
            // A null Ids array becomes empty, so the query returns an empty list rather than
            // failing.
            var ids = request.Ids ?? [];
            // IsChapterPost is the inverse of CanBePriced. Sorting runs on the projected PostNr in
            // the database.
            return context.Budget.Where(p => ids.Contains(p.Id)).Select(p => new BudgetAma
            {
                PostNr = p.PostNr,
                Unit = p.UnitName,
                Quantity = p.Quantity,
                IsChapterPost = !(p.CanBePriced),
                PostPrice = p.PostPrice,
                UnitPrice = p.UnitPrice,
                Rtf = p.DescriptionText.Rtf
            }).OrderBy(p => p.PostNr).ToListAsync(cancel);
        }
    }
}
