/*
 * Returns every document template ordered by name. Each row is built by a projection that copies
 * each mapped column into a new DocumentTemplate, and the finished list goes through AcceptChanges
 * before it is returned. The query adds no filter of its own: IsDeleted is copied, not used to
 * exclude rows.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.CustomReport.Query;

public record GetAllDocumentTemplates : IRequest<List<DocumentTemplate>>;

public class GetAllDocumentTemplatesHandler : IRequestHandler<GetAllDocumentTemplates, List<DocumentTemplate>>
{
    private readonly IApplicationDbContext _db;

    public GetAllDocumentTemplatesHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<List<DocumentTemplate>> Handle(GetAllDocumentTemplates request, CancellationToken cancel)
    {
        // Projects every column with the template content: a row edited in the list is saved
        // whole, so a row listed without its content would be saved with none.
        var query = _db.DocumentTemplate.OrderBy(c => c.Name)
                       .Select(p => new DocumentTemplate
                        {
                            Id = p.Id,
                            Name = p.Name,
                            OutputFormat = p.OutputFormat,
                            Module = p.Module,
                            Document = p.Document,
                            Created = p.Created,
                            Modified = p.Modified,
                            RowVersion = p.RowVersion,
                            IsDeleted = p.IsDeleted
                        });

        // The continuation does not need the caller's synchronization context.
        var result = await query.ToListAsync(cancel).ConfigureAwait(continueOnCapturedContext: false);

        // Runs on the finished list, after the projection's initializer has set every property.
        result.AcceptChanges();

        return result;
    }
}
