/*
 * Builds a budget's PostNr from its chapter code and its two sequence numbers, in a dotted format
 * or a concatenated one.
 */
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Command;

public abstract class BudgetBase
{
    protected static void CalculatePostNr(Domain.Entities.Budget budget, PostnrChapterTree? tree = null)
    {
        budget.PostNr = tree != null ? tree.GetCodePath(budget.PostnrChapterId, ".") : string.Empty;

        if (!string.IsNullOrEmpty(budget.SequenceNr1))
            if (budget.PostNr != string.Empty)
                budget.PostNr = budget.PostNr + "." + budget.SequenceNr1;
            else
                budget.PostNr += budget.SequenceNr1;
        if (!string.IsNullOrEmpty(budget.SequenceNr2))
            budget.PostNr = budget.PostNr + "." + budget.SequenceNr2;
    }

    /// <summary>
    /// Joins the chapter's own code and the sequence numbers with no separator. For example, "23",
    /// "4" and "1" give "2341". A missing tree or chapter gives an empty start.
    /// </summary>
    protected static void CalculatePostNrSwe(Domain.Entities.Budget budget, PostnrChapterTree? tree = null)
    {
        budget.PostNr = tree?.FindById(budget.PostnrChapterId)?.Code ?? string.Empty;
        if (!string.IsNullOrEmpty(budget.SequenceNr1))
            budget.PostNr += budget.SequenceNr1;
        if (!string.IsNullOrEmpty(budget.SequenceNr2))
            budget.PostNr += budget.SequenceNr2;
    }
}
