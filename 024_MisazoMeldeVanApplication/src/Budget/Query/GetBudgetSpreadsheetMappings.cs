/*
 * A parameterless MediatR query returns every budget spreadsheet mapping from the injected
 * database context, sorted by template name.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetBudgetSpreadsheetMappings() : IRequest<List<BudgetSpreadsheetMapping>>;

public class GetBudgetSpreadsheetMappingsHandler : IRequestHandler<GetBudgetSpreadsheetMappings, List<BudgetSpreadsheetMapping>>
{
    private readonly IApplicationDbContext db;

    public GetBudgetSpreadsheetMappingsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }
    
    public Task<List<BudgetSpreadsheetMapping>> Handle(GetBudgetSpreadsheetMappings request, CancellationToken cancel)
    {
        // The sort runs inside the database query, and the list is loaded asynchronously under the
        // caller's cancellation token.
        return db.BudgetSpreadsheetMapping.OrderBy(c => c.TemplateName).ToListAsync(cancel);
    }
}
