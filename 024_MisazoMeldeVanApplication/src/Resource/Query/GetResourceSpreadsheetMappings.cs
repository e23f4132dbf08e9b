/*
 * Lists all resource spreadsheet mappings through MediatR, sorted by template name. The query
 * record carries no parameters, and its handler reads the mappings straight from the database
 * context.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using GetResourceSpreadsheetMappingsQuery =
    MediatR.IRequest<System.Collections.Generic.List<Misazo.MeldeVan.Domain.Entities.ResourceSpreadsheetMapping>>;

namespace Misazo.MeldeVan.Application.Resource.Query;

public record GetResourceSpreadsheetMappings : GetResourceSpreadsheetMappingsQuery;

public class GetResourceSpreadsheetMappingsHandler : IRequestHandler<GetResourceSpreadsheetMappings,
    List<ResourceSpreadsheetMapping>>
{
    private readonly IApplicationDbContext _db;

    public GetResourceSpreadsheetMappingsHandler(IApplicationDbContext db) => _db = db;

    /// <summary>
    /// The sorting is done by the database query. An empty table yields an empty list, not null.
    /// </summary>
    public Task<List<ResourceSpreadsheetMapping>> Handle(GetResourceSpreadsheetMappings request,
        CancellationToken cancel)
        => _db.ResourceSpreadsheetMapping.OrderBy(c => c.TemplateName).ToListAsync(cancel);
}
