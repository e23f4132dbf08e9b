/*
 * Looks up the unit name of a work code by its code string, returning null for a blank code
 * without querying the database.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Standard.Query;

public record GetWorkCodeUnitName(string WorkCode) : IRequest<string>
{
}


public class GetWorkCodeUnitNameHandler : IRequestHandler<GetWorkCodeUnitName, string>
{
    private IApplicationDbContext _db;

    public GetWorkCodeUnitNameHandler(IApplicationDbContext db)
    {
        _db = db;
    }
    public Task<string> Handle(GetWorkCodeUnitName request, CancellationToken cancel)
    {
        // Check for null or empty code
        if (String.IsNullOrWhiteSpace(request.WorkCode))
        {
            return Task.FromResult<string>(null);
        }
        // No match yields null; when several rows share the code, the first one in unordered
        // results is taken.
        return _db.WorkCode                    
                  .Where(c => c.Code == request.WorkCode)
                  .Select(c => c.UnitName)
                  .FirstOrDefaultAsync(cancel);
    }
}
