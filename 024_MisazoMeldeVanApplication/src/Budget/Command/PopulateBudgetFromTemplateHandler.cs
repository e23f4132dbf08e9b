/*
 * Fills a budget from a template and saves it; for process budgets it also recalculates the post
 * number using the project's chapter tree. Existing descriptions are loaded first if the budget
 * has none in memory, so the template works on the stored set. The post-number rule depends on the
 * product market. The changes are then saved in one transaction.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Common.Extensions;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Budget.Command;

public class PopulateBudgetFromTemplateHandler : BudgetBase, IRequestHandler<PopulateBudgetFromTemplate>
{
    private readonly IApplicationDbContext _db;
    private readonly IProduct _product;
    private readonly IRequestHandler<GetChapterTree, Domain.Custom.PostnrChapterTree> _getChapterTree;

    public PopulateBudgetFromTemplateHandler(IApplicationDbContext db, IProduct product, 
        IRequestHandler<GetChapterTree, Domain.Custom.PostnrChapterTree> getChapterTree)
    {
        _db = db;
        _product = product;
        _getChapterTree = getChapterTree;
    }

    public async Task Handle(PopulateBudgetFromTemplate request, CancellationToken cancel)
    {
        // An empty in-memory collection is treated as "not loaded", so descriptions are fetched by
        // budget id rather than left empty.
        if (!request.Budget.BudgetDescription.Any())
        {
            request.Budget.BudgetDescription = await _db.BudgetDescription.Where(c => c.BudgetId == request.Budget.Id).ToListAsync(cancel).ConfigureAwait(false);
            request.Budget.BudgetDescription.AcceptChanges();
        }

        request.Template.PopulateBudget(request.Budget);

        // Only process budgets get their post number recalculated here; other budgets keep what
        // the template set.
        if (request.Budget.IsProcess)
        {
            // The tree is fetched only when the budget already has a chapter, and it is loaded for
            // the whole project and addition; otherwise the calculation receives null.
            var chapterTree = request.Budget.PostnrChapterId != null ?
                    (await _getChapterTree.Handle(new GetChapterTree(request.Budget.ProjectId, request.Budget.AdditionId), cancel).ConfigureAwait(false))
                    : null;

            if (_product.Market == ProductMarket.Swe)
                CalculatePostNrSwe(request.Budget, chapterTree);
            else
                CalculatePostNr(request.Budget, chapterTree);
        }
        await _db.ExecuteInTransactionAsync(async () =>
        {
            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);

        }).ConfigureAwait(false);
    }
}
