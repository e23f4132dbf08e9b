/*
 * Loads the current budget posts of one addition as report rows, sorted by the project's budget
 * comparer. The handler first asks the injected comparer handler for the project's comparer. It
 * then queries the addition's posts, mapping each to a report model that includes the rich-text
 * description and external note. Finally it zeroes price and VAT on alternative posts and sorts
 * the list in place.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using System.Collections.Generic;
using Misazo.MeldeVan.Abstractions.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Application.Budget.Query;

namespace Misazo.MeldeVan.Application.Reports.Query
{
    using Misazo.MeldeVan.Application.Reports.Models;
    /// <summary>
    /// ProjectId only selects the comparer, while AdditionId filters the posts.
    /// </summary>
    public record GetAdditionBudgets(Guid ProjectId, Guid AdditionId) : IRequest<List<Budget>>;

    public class GetAdditionBudgetsHandler : IRequestHandler<GetAdditionBudgets, List<Budget>>
    {
        private readonly IApplicationDbContext _db;
        /// <summary>
        /// This handler is called through its Handle method directly, not sent through a MediatR
        /// mediator.
        /// </summary>
        private readonly IRequestHandler<GetBudgetComparer, BudgetComparer> _budgetComparerHandler;


        public GetAdditionBudgetsHandler(IApplicationDbContext db, IRequestHandler<GetBudgetComparer, BudgetComparer> budgetComparerHandler)
        {
            _db = db;
            _budgetComparerHandler = budgetComparerHandler;
        }

        public async Task<List<Budget>> Handle(GetAdditionBudgets request, CancellationToken cancel)
        {
            // The comparer is resolved before the query and gets the same cancellation token.
            var comparer = await _budgetComparerHandler.Handle(new GetBudgetComparer(request.ProjectId), cancel).ConfigureAwait(false);

            var budgets = await _db.Budget
                .Where(c => c.AdditionId == request.AdditionId && c.ExpiredRevNr == null)
                .Select(p => new Budget
                {
                    IsAlternative = p.IsAlternative,
                    IsOptional = p.IsOptional,
                    PostNr = p.PostNr,
                    WorkCode = p.WorkCode,
                    UnitName = p.UnitName,
                    PostPrice = p.PostPrice,
                    VatAmount = p.VatAmount,
                    HasExternalNotes = p.HasExternalNotes,
                    ExternalNoteRtf = p.ExternalNoteText.Rtf,
                    DescriptionRtf = p.DescriptionText.Rtf,
                    Quantity = p.Quantity,
                    UnitPrice = p.UnitPrice,
                    ChapterPath = p.ChapterPath,
                    AdditionId = p.AdditionId,
                    SequenceNr1 = p.SequenceNr1,
                    SequenceNr2 = p.SequenceNr2
                })
                .ToListAsync(cancel).ConfigureAwait(false);

            budgets.ForEach((p) =>
            {
                // The mapped objects are new report models, so zeroing affects only the report;
                // for example, an alternative post priced 1000 with 250 VAT shows 0 and 0.
                if (p.IsAlternative)
                {
                    p.PostPrice = 0;
                    p.VatAmount = 0;
                }
            });
            
            // List.Sort is not stable, so posts the comparer ranks equal may come out in any
            // order.
            budgets.Sort(comparer);

            return budgets;
        }
    }
}
