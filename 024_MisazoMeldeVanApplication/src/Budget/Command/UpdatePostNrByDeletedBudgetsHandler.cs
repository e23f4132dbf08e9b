/*
 * Renumbers the budgets left in each chapter after some budgets are deleted, then recalculates
 * their post numbers. For every chapter touched by a deleted budget, the surviving budgets are
 * sorted, grouped by their first sequence number, and given consecutive first and second sequence
 * numbers starting at 1. Post numbers come from one chapter tree fetched through the injected
 * handler, using the Swedish calculation when the product market is Sweden. All chapters are saved
 * together at the end.
 */
using MediatR;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;

namespace Misazo.MeldeVan.Application.Budget.Command;

public class UpdatePostNrByDeletedBudgetsHandler : BudgetBase, IRequestHandler<UpdatePostNrByDeletedBudgets, bool>
{
    private readonly IApplicationDbContext _db;
    private readonly IProduct _product;
    private readonly IRequestHandler<GetChapterTree, PostnrChapterTree> _chapterHandler;

    public UpdatePostNrByDeletedBudgetsHandler(IApplicationDbContext db, IProduct product,
        IRequestHandler<GetChapterTree, PostnrChapterTree> chapterHandler)
    {
        _db = db;
        _product = product;
        _chapterHandler = chapterHandler;
    }

    public async Task<bool> Handle(UpdatePostNrByDeletedBudgets request, CancellationToken cancel)
    {
        // Returns false without touching the database when nothing was deleted.
        if (request.DeleteBudgets.Count == 0)
            return false;

        var keys = request.DeleteBudgets.Select(p => p.Id).ToArray();

        var chapterKeys = request.DeleteBudgets.Select(p => p.PostnrChapterId).Distinct().ToArray();

        // The tree is fetched once, using the project and addition of the first deleted budget for
        // every chapter.
        var chapterTree = await _chapterHandler.Handle(new GetChapterTree(request.DeleteBudgets[0].ProjectId, request.DeleteBudgets[0].AdditionId), cancel)
            .ConfigureAwait(false);

        foreach (var chapterId in chapterKeys)
        {
            var budgets = request.AllBudgets.FindAll(p => p.PostnrChapterId == chapterId && !keys.Contains(p.Id));

            // Sorting first fixes the order of the groups below, since GroupBy keeps keys in the
            // order they first appear.
            budgets.Sort(new SequenceNrComparer());

            var seqNr1 = 1;
            // Budgets with an empty first sequence number, or marked as process, keep their
            // numbers but are still tracked below.
            foreach (var group in budgets.Where(p => !string.IsNullOrEmpty(p.SequenceNr1) && !p.IsProcess).GroupBy(p => p.SequenceNr1))
            {
                int seqNr2 = 1;
                foreach (var budget in group.ToArray())
                {
                    // Budgets carrying an XmlProjectId keep their numbers and post number
                    // unchanged.
                    if (string.IsNullOrEmpty(budget.XmlProjectId))
                    {
                        // Only numeric values are overwritten; a non-numeric sequence number is
                        // kept as it is.
                        if (int.TryParse(budget.SequenceNr1, out _))
                            budget.SequenceNr1 = seqNr1.ToString();

                        if (int.TryParse(budget.SequenceNr2, out _))
                            budget.SequenceNr2 = seqNr2.ToString();

                        if(_product.Market == ProductMarket.Sweden)
                            CalculatePostNrSwe(budget, chapterTree);
                        else
                            CalculatePostNr(budget, chapterTree);
                    }

                    // The counter moves on only when the budget now holds the current value: two
                    // numeric budgets "3" and "4" become "1" and "2", but an imported budget
                    // holding "5" leaves the counter at 1 for the next budget.
                    if (budget.SequenceNr2 == seqNr2.ToString())
                        seqNr2++;
                }

                // The first counter advances only when some member of the group ended up with the
                // current value.
                if (group.Any(p => p.SequenceNr1 == seqNr1.ToString()))
                    seqNr1++;
            }

            // Every surviving budget of the chapter is tracked, including ones left unchanged.
            _db.Track(budgets);
        }

        await _db.SaveChangesAsync(cancel)
                 .ConfigureAwait(false);

        return true;
    }
}
