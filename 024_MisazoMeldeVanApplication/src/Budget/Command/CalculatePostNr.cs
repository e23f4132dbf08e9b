/*
 * Sets PostNr on the passed budget in place. It loads the chapter tree for the budget's project
 * and addition, then picks the number format by product market. The handler saves nothing, so
 * persisting the value is left to the caller.
 */
using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Enums;
using Budget= Misazo.MeldeVan.Domain.Entities.Budget;

namespace Misazo.MeldeVan.Application.Budget.Command;

public record CalculatePostNr(Domain.Entities.Budget Budget) : IRequest;

public class CalculatePostNrHandler : BudgetBase, IRequestHandler<CalculatePostNr>
{
    private readonly IProduct product;
    private readonly IRequestHandler<GetChapterTree, Domain.Custom.PostnrChapterTree> chapterHandler;

    public CalculatePostNrHandler(IProduct product, IRequestHandler<GetChapterTree, Domain.Custom.PostnrChapterTree> chapterHandler)
    {
        this.product = product;
        this.chapterHandler = chapterHandler;
    }

    public async Task Handle(CalculatePostNr request, CancellationToken cancel)
    {
        var tree = await chapterHandler.Handle(new GetChapterTree(request.Budget.ProjectId, request.Budget.AdditionId), cancel);

        // The SVE market uses the concatenated code format; every other market uses dot-separated
        // paths.
        if (product.Market == ProductMarket.SVE)
            CalculatePostNrSwe(request.Budget, tree);
        else
            CalculatePostNr(request.Budget, tree);
    }
}
