/*
 * Returns the budget posts of every subproject linked to a master project, as a MediatR query and
 * its handler. The handler first reads the linked subproject ids, then loads the budget rows of
 * those subprojects and projects each one into a BudgetPost. If no subproject is linked, it
 * returns an empty list without querying budgets.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.MasterProject.Models;

namespace Misazo.MeldeVan.Application.MasterProject.Query;

public record GetBudgetPosts(Guid MasterProjectId) : IRequest<List<BudgetPost>>;

public class GetBudgetPostsHandler : IRequestHandler<GetBudgetPosts, List<BudgetPost>>
{
    private readonly IApplicationDbContext _db;

    public GetBudgetPostsHandler(IApplicationDbContext db) => _db = db;

    public async Task<List<BudgetPost>> Handle(GetBudgetPosts request, CancellationToken cancel)
    {
        // The ids are loaded into an array first so that the budget query can use them in a
        // Contains filter.
        var keys = await _db.LinkedProject.Where(p => p.MasterProjectId == request.MasterProjectId)
                            .Select(p => p.SubprojectId).ToArrayAsync(cancel).ConfigureAwait(false);

        // With no linked subprojects the budget query is skipped.
        if (keys.Length > 0)
        {
            // Only rows with no AdditionId and no ExpiredRevNr are kept. DescriptionPlainText is
            // read through the DescriptionText navigation inside the projection, so Entity
            // Framework fetches it in the same query.
            var query = _db.Budget
                           .Where(c => keys.Contains(c.ProjectId) && c.AdditionId == null && c.ExpiredRevNr == null)
                           .Select(c => new BudgetPost
                           {
                               PostnrChapterId = c.PostnrChapterId,
                               ProjectId = c.ProjectId,
                               AdditionId = c.AdditionId,
                               BudgetId = c.Id,
                               PostNr = c.PostNr,
                               SequenceNr1 = c.SequenceNr1,
                               SequenceNr2 = c.SequenceNr2,
                               ChapterPath = c.ChapterPath,
                               VatAmount = c.VatAmount,
                               MarkupPercent = c.MarkupPercent,
                               PostCost = c.PostCost,
                               PostPrice = c.PostPrice,
                               Quantity = c.Quantity,
                               UnitCost = c.UnitCost,
                               UnitPrice = c.UnitPrice,
                               UnitName = c.UnitName,
                               WorkCode = c.WorkCode,
                               IsAlternative = c.IsAlternative,
                               IsOptional = c.IsOptional,
                               Notes = c.Notes,
                               DescriptionId = c.DescriptionTextId,
                               ExtNotesId = c.ExternalNoteTextId,
                               Risk1Percent = c.Risk1Percent,
                               Risk2Percent = c.Risk2Percent,
                               DescriptionPlainText = c.DescriptionText.Plain
                           });

            return await query.ToListAsync(cancel).ConfigureAwait(false);
        }

        // Callers get an empty list rather than null.
        return new();
    }
}
