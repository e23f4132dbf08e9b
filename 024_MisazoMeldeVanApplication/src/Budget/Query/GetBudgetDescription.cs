/*
 * Fills in a budget's description rows and its work code, then returns both. The budget passed in
 * is changed in place: its BudgetDescription list may be replaced from the database. A work code
 * is looked up only when the caller supplied none. The result holds that same budget object and a
 * work code that can still be null.
 */
using System.ComponentModel.DataAnnotations;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetBudgetDescriptionResult(Domain.Entities.Budget Budget, WorkCode WorkCode);

public record GetBudgetDescription(
        Domain.Entities.Budget Budget,
        WorkCode WorkCode) : IRequest<GetBudgetDescriptionResult>;

public class GetBudgetDescriptionHandler : IRequestHandler<GetBudgetDescription, GetBudgetDescriptionResult>
{
    private readonly IApplicationDbContext _db;
    private readonly IJsonSerializer _jsonSerializer;

    public GetBudgetDescriptionHandler(IApplicationDbContext db, IJsonSerializer jsonSerializer)
    {
        _db = db;
        _jsonSerializer = jsonSerializer;
    }

    public async Task<GetBudgetDescriptionResult> Handle(GetBudgetDescription request, CancellationToken cancel)
    {
        var standard = Domain.Entities.Standard.Create(request.Budget.Standard);
        var wc = request.WorkCode;
        // Descriptions are loaded only for non-custom standards and only when the budget has none
        // yet, so a list the caller already filled is kept.
        if (!standard.IsCustom && request.Budget.BudgetDescription.Count == 0)
        {
            var budget = request.Budget;
            var budgetDescription = await _db.BudgetDescription.Where(c => c.BudgetId == request.Budget.Id)
                .ToListAsync(cancel).ConfigureAwait(false);
            budget.BudgetDescription = budgetDescription;
            request.Budget.BudgetDescription.AcceptChanges(false);
        }

        // The lookup needs both a source code and a standard. It matches the code together with
        // the standard's Type and Revision, and FirstOrDefaultAsync leaves wc null when nothing
        // matches.
        if (wc == null && !string.IsNullOrEmpty(request.Budget.SourceWorkCode) && !string.IsNullOrEmpty(request.Budget.Standard))
        {
            wc = await _db.WorkCode
                .Where(p => p.Code == request.Budget.SourceWorkCode
                            && p.Standard.Type == standard.Type && p.Standard.Revision == standard.Revision)
                .Include(p => p.Standard)
                .FirstOrDefaultAsync(cancel).ConfigureAwait(false);
            // The null-conditional check covers both a missing work code and empty Variables text.
            if (!string.IsNullOrEmpty(wc?.Variables))
            {
                wc.WorkCodeVariables = _jsonSerializer.Deserialize<List<WorkCodeVariable>>(wc.Variables);
            }
        }
        
        return new GetBudgetDescriptionResult(request.Budget, wc);
    }
}
