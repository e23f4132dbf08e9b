/*
 * Fills a standard's WorkCode list from the database and links each work code to its parent by
 * path. The list is reloaded only when it is empty or the standard is custom. Custom standards get
 * full entities, while others get only id, standard id, name, unit name, code and path. A null
 * standard is ignored.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Standard.Query;

public record LoadStandard(Domain.Entities.Standard Standard) : IRequest
{

}

public class LoadStandardHandler : IRequestHandler<LoadStandard>
{
    private IApplicationDbContext _db;

    public LoadStandardHandler(IApplicationDbContext db)
    {
        _db = db;
    }
    public async Task Handle(LoadStandard request, CancellationToken cancel)
    {
        if (request.Standard is not null)
        {
            if (request.Standard.WorkCode.Count == 0 || request.Standard.IsCustom)
            {
                var query = _db.WorkCode.Where(c => c.StandardId == request.Standard.Id)
                               .OrderBy(p => p.Path)
                               .ThenBy(p => p.Code);
                // The projected work codes lack Description, UnderText, QuantityRule and
                // Variables, which LoadWorkCodeHandler fills later for non-custom standards.
                request.Standard.WorkCode =
                    request.Standard.IsCustom ? await query.ToListAsync(cancel).ConfigureAwait(false)
                                              : await query.Select(c => new WorkCode()
                                                            {
                                                                Id = c.Id,
                                                                StandardId = c.StandardId,
                                                                Name = c.Name,
                                                                UnitName = c.UnitName,
                                                                Code = c.Code,
                                                                Path = c.Path
                                                            })
                                                           .ToListAsync(cancel).ConfigureAwait(false);
                request.Standard.WorkCode.ForEach(p => p.Standard = request.Standard);

                // Maps PathWithCode to id in Path/Code order, so a parent is found only if it came
                // earlier in the list. TryAdd keeps the first id on duplicate keys, and no match
                // leaves ParentId unchanged.
                var workCodeIdsWithPaths = new Dictionary<string, Guid>();
                foreach (var wc in request.Standard.WorkCode)
                {
                    workCodeIdsWithPaths.TryAdd(wc.PathWithCode, wc.Id);
                    if (workCodeIdsWithPaths.TryGetValue(wc.Path, out var parentId))
                    {
                        wc.ParentId = parentId;
                    }
                }
            }
        }
    }
}
